using System.Data.Common;
using System.Data.OleDb;

namespace Dictionary
{	
    public partial class ALTADORTable : IsALTADORTable
	{

	}

}
