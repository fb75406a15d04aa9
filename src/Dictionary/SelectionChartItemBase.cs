using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;

namespace Dictionary
{
    public partial class SelectionChartItemBase
    {        

    }
}
