using ADODB;

using System;
using System.Data;
using System.Runtime.InteropServices;

namespace ALTADOR
{
	/// <summary>
	/// Interface supported by ucALTADOR; required for exposing properties/methods through COM.
	/// </summary>
	[Guid("CBA0D3FC-3DC0-4A28-988C-3F63DCE76289"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IucALTADOR
	{
		/// <summary>
		/// The interface is dual with a fixed Guid, so COM clients bind to its members by slot
		/// order and dispatch ID; reordering, inserting or removing members breaks clients built
		/// against it. The GetOptions overloads differ only by enum type, and COM has no
		/// overloading, so clients see them under separate exported names. GetVFDataValSpeQ takes
		/// its own connection string and hands back a second result through a ref string.
		/// </summary>
		bool OpenConnection(string sConnection);

		/// <summary>
		/// Closes database connection (*no* recordset).
		/// </summary>
		bool CloseConnection();

		/// <summary>
		/// Retrieves current state of database connection.
		/// </summary>
		ConnectionState State();

		/// <summary>
		/// Retrieves solution set via specified configuration.
		/// </summary>
		Recordset GetSolutions(IConfiguration Configuration);

		/// <summary>
		/// Returns valid options for Sizing-group attributes chosen by <see cref="Sizing">Sizing option</see>.
		/// </summary>
		Recordset GetOptions(IConfiguration Configuration, Sizing eRequested);

		/// <summary>
		/// Returns valid options for Material-group attributes chosen by <see cref="Materials">Material option</see>.
		/// </summary>
		Recordset GetOptions(IConfiguration Configuration, Materials eRequested);

		/// <summary>
		/// Returns valid options for Actuation-group attributes chosen by <see cref="Actuation">Actuator option</see>.
		/// </summary>
		Recordset GetOptions(IConfiguration Configuration, Actuation eRequested);

		/// <summary>
		/// Returns valid options for Positioner-group attributes chosen by <see cref="Positioner">Positioner option</see>.
		/// </summary>
		Recordset GetOptions(IConfiguration Configuration, Positioner eRequested);

		/// <summary>
		/// Get messages from the SiglePointSizing Calculation
		/// </summary>
		Recordset GetSizingMessageSeverity(int MessageNumber);

		/// <summary>
		/// Returns valid options for Positioner-group attributes chosen by <see cref="GSPositioner">Positioner option</see>.
		/// </summary>
		Recordset GetOptions(IConfiguration Configuration, GSPositioner eRequested);

		/// <summary>
		/// Returns valid options for Tubing Accessory-group attributes chosen by <see cref="Tubing">Tubing Accessory option</see>.
		/// </summary>
		Recordset GetOptions(IConfiguration Configuration, Tubing eRequested);

		/// <summary>
		/// Get boolean value depending on whether selected valve is deemed Valv.Fast or not.
		/// </summary>
		bool IsSolutionValvFast(IConfiguration Configuration);

		/// <summary>
		/// Returns bonnet travel info for custom actuator sizing programs.
		/// </summary>
		Recordset GetActuatorSizingData(IConfiguration Configuration);

		/// <summary>
		/// Create strings for the ValvFast search filters (e.g. "1/2 in",etc).
		/// </summary>
		int[] GetVFDataValSpeQ(string asTargetField,
			IConfiguration aoQueryInput, string asConnString, ref string asIDArrayString);
	}
}
