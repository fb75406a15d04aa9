/*
 * Serves valve-configuration option lists to COM callers as ADODB Recordsets, reading the SQL text
 * of every query from a STOREDQUERIES table over one static OLE DB connection. OpenConnection must
 * run first, because it fills the key-to-SQL dictionary that every later query depends on. Each
 * GetOptions overload turns a requested option into a query key plus an ordered list of
 * IConfiguration field names, binds those fields by reflection as positional parameters, then
 * either runs the query directly or, when bIsValvFast is set, filters the rows through the VF
 * path. That path maps configuration values through SYS_VF_ORACLE_L, intersects the required VF
 * tables, adds the optional ones and translates the surviving references back to IDs.
 * GetActuatorSizingData chains many GetOptions calls to list every combination of part materials.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using ADODB;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using System.Reflection;
using Dictionary;

namespace ALTADOR
{
    /// <summary>
    /// This is the main communcation class for the ALTADOR Project
    /// </summary>
    [GuidAttribute("81887772-EB57-4023-9697-EBCCB7A4DA23")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ALTADOR")]

    public class ucALTADOR : IucALTADOR
    {

        /// <summary>
        /// dt holds the unfiltered rows of the last base query run by FilterForValvFast, and dtVF
        /// the IDs that passed its VF check; both are overwritten on every ValvFast call, so they
        /// describe only the most recent request.
        /// </summary>
        private DataTable dt, dtVF;
        /// <summary>
        /// Rows picked by FilterForValvFast, handed straight to ConvertToRecordset by the
        /// GetOptions overload that asked for them.
        /// </summary>
        DataRow[] arrDr;
        static DataTable factories = DbProviderFactories.GetFactoryClasses();
        /// <summary>
        /// Every command in this class goes through the OLE DB provider, which binds parameters by
        /// their position in the collection rather than by name, so the order in which fields are
        /// added decides which ? marker each value fills.
        /// </summary>
        static DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.OleDb");
        /// <summary>
        /// Static, so one connection is shared by all instances: opening or closing it through any
        /// ucALTADOR affects every other one, and a new connection string is only taken while it is
        /// closed.
        /// </summary>
        static DbConnection mnssConn = factory.CreateConnection();
        /// <summary>
        /// Per-instance command bound to the shared connection. GetOptions, IsStarModel,
        /// ToRecordset, ToDataTable and FilterForValvFast all rewrite its CommandText, CommandType
        /// and Parameters, so calls on one instance must not overlap.
        /// </summary>
        DbCommand dbComm = mnssConn.CreateCommand();
        /// <summary>
        /// Maps a query key (column 0 of STOREDQUERIES) to its SQL text (column 1). Commands are
        /// built with the key and swapped for the text just before they run, so any key not loaded
        /// here makes the lookup throw KeyNotFoundException.
        /// </summary>
        IDictionary<string, string> dict = new Dictionary<string, string>();
        /// <summary>
        /// Scratch list of configuration field names, reused by every GetOptions call and by
        /// FilterForValvFast; its order becomes the order of the positional parameters.
        /// </summary>
        List<string> strList = new List<string>();
        /// <summary>
        /// Holds whichever reader was opened last; OpenConnection, IsStarModel, ToRecordset and
        /// ToDataTable all reassign it.
        /// </summary>
        DbDataReader dbReader;
        /// <summary>
        /// Last Recordset built by a GetOptions overload, or by the default branch of
        /// FilterForValvFast when it looks up a target field.
        /// </summary>
        ADODB.Recordset rs;
        /// <summary>
        /// Set once STOREDQUERIES has been read completely; nothing in this class clears it or the
        /// dictionary, so later OpenConnection calls on this instance never reload the queries.
        /// </summary>
        bool dictIsFull = false;


        /*******
         * Function to return the state of the sql connection.
         *******/

        public ConnectionState State() { return mnssConn.State; }
        /// <summary>
        /// Opens the shared connection if needed and loads this instance's query dictionary once,
        /// returning true or throwing. Example: a second instance created after the first one
        /// opened the connection finds it open but its own dict empty, so it skips Open, ignores
        /// sConnection and reads STOREDQUERIES over the existing connection.
        /// </summary>
        public bool OpenConnection(string sConnection)
        {
            bool wasOpen = mnssConn.State == ConnectionState.Open;
            // The early return needs both conditions: an open connection alone is not enough,
            // because this instance may still have an empty dictionary.
            if(wasOpen && dictIsFull)
            {
                return true;
            }
            // The connection string can only be replaced while the connection is closed, so an
            // already open connection keeps the string it was opened with.
            if (!wasOpen) mnssConn.ConnectionString = sConnection;
            // TableDirect makes the provider return every row of the table named in CommandText,
            // here the whole list of stored queries.
            dbComm.CommandType = CommandType.TableDirect;
            dbComm.CommandText = "STOREDQUERIES";

            try
            {
                if (!wasOpen) mnssConn.Open();

                if (dictIsFull == false)
                {
                    // The reader is kept in the shared dbReader field; the using block disposes it
                    // even if reading throws.
                    dbReader = dbComm.ExecuteReader();
                    using (dbReader)
                    {
                        while (dbReader.Read())
                        {
                            // Column 0 is the key later placed in CommandText by the option
                            // methods; column 1 is the SQL text that replaces it.
                            var key = dbReader.GetValue(0).ToString();
                            var value = dbReader.GetValue(1).ToString();

                            // If a key appears twice, the first row read wins and later duplicates
                            // are skipped instead of throwing ArgumentException.
                            if (!dict.ContainsKey(key))
                                dict.Add(key, value);
                        }
                        // Set only after the whole table was read: an exception mid-read leaves it
                        // false, so the next call reads again, skipping keys already added.
                        dictIsFull = true;
                    }
                }
                return true;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /*******
         * Function to close the sql connection
         *******/
        public bool CloseConnection()
        {
            try
            {
                // Closing an already closed connection counts as success. Because the connection
                // is static, closing it here closes it for every instance, while their
                // dictionaries stay loaded and dictIsFull stays true.
                if (mnssConn.State == ConnectionState.Closed)
                {
                    return true;
                }
                mnssConn.Close();
                return true;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns true only if every one of the ten fields below yields at least one VF-passing ID
        /// for the configuration, and stops at the first field that yields none. Each field check
        /// opens its own connection from the shared connection's string, so OpenConnection must
        /// have set that string first.
        /// </summary>
        public bool IsSolutionValvFast(IConfiguration Configuration)
        {
            bool result = false;
            // The order affects only how early a failing field is found, not the result, since all
            // ten must pass.
            List<string> itemList = new List<string>();
            itemList.Add("BodyStyle");
            itemList.Add("ValveSeries");
            itemList.Add("ValveBodySize");
            itemList.Add("ValveBodyRating");
            itemList.Add("ValveBodyMaterial");
            itemList.Add("EndConProfileFlowToCloseSide");
            itemList.Add("EndConProfileFlowToOpenSide");
            itemList.Add("TrimType");
            itemList.Add("FlowDirection");
            itemList.Add("Cv");

            foreach (string item in itemList)
            {
                // ret_string receives the comma-separated debug list of IDs and is not used
                // afterwards.
                int[] result_array = new int[0];
                string ret_string = "";
                // Passes the shared connection's string so GetVFDataValSpeQ can open a separate
                // connection to the same database.
                result_array = GetVFDataValSpeQ(item, Configuration, mnssConn.ConnectionString, ref ret_string);
                if (result_array.GetLength(0) > 0)
                    result = true;
                else
                {
                    // Example: if BodyStyle and ValveSeries return IDs but ValveBodySize returns
                    // none, result becomes false here and the remaining seven fields are never
                    // queried.
                    result = false;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Runs the query keyed ALTADOR_GS_InitialSolutions_Rev1 with seventeen configuration
        /// fields as positional parameters and returns its rows as a Recordset, or null when it
        /// returns none. This method skips the ValvFast filter whatever bIsValvFast holds.
        /// </summary>
        public Recordset GetSolutions(IConfiguration Configuration)
        {

            dbComm.CommandType = CommandType.StoredProcedure;
            dbComm.CommandText = "ALTADOR_GS_InitialSolutions_Rev1";
            // Only the key matters: ToRecordset swaps it for the stored SQL text and sets
            // CommandType.Text itself, so the command type chosen here has no effect on how the
            // query runs.
            dbComm.CommandType = CommandType.Text;
            // Parameters are not cleared in this method; AddtoParamCollection clears them because
            // this list is non-empty.
            strList.Clear();
            strList.Add("iFluidTypeID");
            strList.Add("dMaxDPbar");
            strList.Add("iTrimTypeID");
            strList.Add("iValveTypeID");
            strList.Add("iRatingID");
            strList.Add("iInletPipeSizeID");
            strList.Add("iPipeSizeOp");
            strList.Add("iGSLeakageClassPrefID");
            strList.Add("iActuatorFailPositionID");
            strList.Add("dMinReqdCv");
            strList.Add("dMaxCvFactor");
            strList.Add("iGenBodyMatlID");
            strList.Add("iGSGenEndConnID");
            strList.Add("dMinTempF");
            strList.Add("dMaxTempF");
            strList.Add("bIsNace");
            strList.Add("iLanguageID");
            // The seventeen names are bound in the order listed, so the stored SQL's ? markers
            // must follow the same order; a name missing from the configuration type is skipped
            // and shifts every later value one place.
            AddtoParamCollection(dbComm.Parameters, Configuration, strList);
            return ToRecordset(dbComm);
        }


        /// <summary>
        /// Chooses a stored query key and an ordered list of configuration fields for the requested
        /// sizing option, binds the fields as positional parameters and returns the rows. With
        /// bIsValvFast set the rows first pass FilterForValvFast; otherwise ToRecordset runs the
        /// query. An option the switch does not handle leaves CommandText empty, and the
        /// non-ValvFast path then returns an empty Recordset that was never opened.
        /// </summary>
        public Recordset GetOptions(IConfiguration Configuration, Sizing RequestedOption)
        {
            // Every per-call piece of the shared command and list is reset here, because the
            // previous call left SQL text, not a key, in CommandText and may have left parameters
            // bound.
            dbComm.CommandType = CommandType.StoredProcedure;
            strList.Clear();
            dbComm.CommandText = "";
            dbComm.Parameters.Clear();
            switch (RequestedOption)
            {
                // Nine fields in this order; the stored SQL behind ALTADOR_AdjustedCv receives
                // them as its ? markers in exactly this order.
                case Sizing.ADJUSTED_CV:
                    dbComm.CommandText = "ALTADOR_AdjustedCv";
                    strList.Add("iValveTypeID");
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iRatingID");
                    strList.Add("iTrimTypeID");
                    strList.Add("iPlugTypeID");
                    strList.Add("iLeakageClassID");
                    strList.Add("iFlowDirectionID");
                    strList.Add("iRatedCvID");
                    break;
                case Sizing.APPLICATION:
                    // Only the language is bound, so the application list depends on nothing else
                    // in the configuration.
                    dbComm.CommandText = "ALTADOR_Application";
                    strList.Add("iLanguageID");
                    break;
                case Sizing.CONSTRUCTION:
                    // The model and size fields lead both queries; the rest depends on the valve
                    // type. Example: iValveTypeID 9 gives ALTADOR_CustomConstruction bound with
                    // iValveModelID, iValveSizeID, iLanguageID; type 3 gives ALTADOR_Construction
                    // with dMinTempF and dMaxTempF placed before iLanguageID.
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    // Valve types 9 and 10 select the Custom query in this and several later
                    // options, the Custom variants never binding the temperature range.
                    if (Configuration.iValveTypeID == 9 || Configuration.iValveTypeID == 10)
                    {
                        dbComm.CommandText = "ALTADOR_CustomConstruction";
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_Construction";
                        strList.Add("dMinTempF");
                        strList.Add("dMaxTempF");
                        strList.Add("iLanguageID");
                    }
                    break;
                case Sizing.FLOW_DIRECTION:
                    dbComm.CommandText = "ALTADOR_FlowDirection";
                    strList.Add("iValveTypeID");
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iRatingID");
                    strList.Add("iTrimTypeID");
                    strList.Add("iPlugTypeID");
                    strList.Add("iFluidTypeID");
                    strList.Add("iLanguageID");
                    break;
                case Sizing.FLOW_STATE_DESCRIPTION:
                    dbComm.CommandText = "ALTADOR_FlowStateDescription";
                    strList.Add("iFlowStateID");
                    strList.Add("iLanguageID");
                    break;
                case Sizing.FLUID_LIST_TYPE:
                    dbComm.CommandText = "ALTADOR_FluidListType";
                    strList.Add("iLanguageID");
                    break;
                case Sizing.FLUID_STATE:
                    dbComm.CommandText = "ALTADOR_FluidState";
                    strList.Add("iLanguageID");
                    // Model IDs 60 and 46 switch to ALTADOR_VLogFluid and bind only iLanguageID;
                    // any other model keeps ALTADOR_FluidState and binds iApplicationTypeID after
                    // the language.
                    if (Configuration.iValveModelID == 60 || Configuration.iValveModelID == 46)
                        dbComm.CommandText = "ALTADOR_VLogFluid";
                    else
                        strList.Add("iApplicationTypeID");
                    break;
                case Sizing.FLUID_NAMES:
                    dbComm.CommandText = "ALTADOR_FluidNames";
                    strList.Add("iLanguageID");
                    strList.Add("iFluidTypeID");
                    break;
                case Sizing.NACE_BODIES:
                    // bIsNace is bound as @bIsNace, because AddtoParamCollection trims only
                    // leading d and i characters from the name.
                    dbComm.CommandText = "ALTADOR_GS_NaceBodyMatl";
                    strList.Add("iLanguageID");
                    strList.Add("bIsNace");
                    break;
                case Sizing.GS_2_PHASE_FLOW_RATE:
                case Sizing.GS_STEAM_FLOW_RATE:
                    // The unit-of-measure query takes one parameter, the quantity name. It is
                    // added directly instead of through strList; since strList stays empty,
                    // AddtoParamCollection leaves this parameter in place rather than clearing the
                    // collection.
                    dbComm.CommandText = "ALTADOR_GS_UOM";
                    // The parameter gets no name and no DbType, so the provider infers its type
                    // from the string value and binds it by position.
                    DbParameter gasFlowMassParam = dbComm.CreateParameter();
                    gasFlowMassParam.Value = "Gas Flow Mass";
                    dbComm.Parameters.Add(gasFlowMassParam);
                    break;
                case Sizing.GS_ACTUATOR_ACTION:
                    dbComm.CommandText = "ALTADOR_GS_ActuatorAction";
                    strList.Add("iLanguageID");
                    break;
                case Sizing.GS_BODY_MATL_PREF:
                    dbComm.CommandText = "ALTADOR_GS_BodyMatlPref";
                    strList.Add("dMinTempF");
                    strList.Add("dMaxTempF");
                    strList.Add("iLanguageID");
                    break;
                case Sizing.GS_CALIBRATION:
                // Calibration and pressure both ask the unit-of-measure query for the same
                // quantity, so they return the same list.
                case Sizing.GS_PRESSURE:
                    dbComm.CommandText = "ALTADOR_GS_UOM";
                    DbParameter pressureParam = dbComm.CreateParameter();
                    pressureParam.Value = "Pressure";
                    dbComm.Parameters.Add(pressureParam);
                    break;
                case Sizing.GS_FAIL_POSITION:
                    dbComm.CommandText = "ALTADOR_GS_FailPosition";
                    strList.Add("iValveTypeID");
                    strList.Add("iFluidTypeID");
                    strList.Add("iLanguageID");
                    break;
                case Sizing.GS_GAS_DENSITY:
                    dbComm.CommandText = "ALTADOR_GS_UOM";
                    DbParameter densityParam = dbComm.CreateParameter();
                    densityParam.Value = "Density";
                    dbComm.Parameters.Add(densityParam);
                    break;
                case Sizing.GS_GAS_FLOW_RATE:
                    dbComm.CommandText = "ALTADOR_GS_UOM";
                    DbParameter gasFlowParam = dbComm.CreateParameter();
                    gasFlowParam.Value = "Gas Flow";
                    dbComm.Parameters.Add(gasFlowParam);
                    break;
                case Sizing.GS_LEAKAGE_CLASS:
                    // No configuration fields are bound for this query; the collection was already
                    // emptied at the top of the method.
                    dbComm.CommandText = "ALTADOR_GS_LeakageClass";
                    break;
                case Sizing.GS_LENGTH:
                    dbComm.CommandText = "ALTADOR_GS_UOM";
                    DbParameter lengthParam = dbComm.CreateParameter();
                    lengthParam.Value = "Length";
                    dbComm.Parameters.Add(lengthParam);
                    break;
                case Sizing.GS_LIQUID_FLOW_RATE:
                    dbComm.CommandText = "ALTADOR_GS_UOM";
                    DbParameter liquidFlowParam = dbComm.CreateParameter();
                    liquidFlowParam.Value = "Liquid Flow";
                    dbComm.Parameters.Add(liquidFlowParam);
                    break;
                case Sizing.GS_LIQUID_VELOCITY:
                    dbComm.CommandText = "ALTADOR_GS_UOM";
                    DbParameter velocityParam = dbComm.CreateParameter();
                    velocityParam.Value = "Velocity";
                    dbComm.Parameters.Add(velocityParam);
                    break;
                case Sizing.GS_MAX_CV:
                    // Only the inlet pipe size is passed, so the maximum Cv list follows the pipe
                    // size alone.
                    dbComm.CommandText = "ALTADOR_GS_MaxCv";
                    strList.Add("iInletPipeSizeID");
                    break;
                case Sizing.GS_PACKING_MATERIAL:
                    dbComm.CommandText = "ALTADOR_GS_PackingMatl";
                    // Nine fields, starting with iPackingGroupID, which the non-GS packing queries
                    // further down do not bind.
                    strList.Add("iPackingGroupID");
                    strList.Add("iLanguageID");
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("dMinTempF");
                    strList.Add("dMaxTempF");
                    strList.Add("iConstructionID");
                    strList.Add("iRatingID");
                    strList.Add("iBonnetTypeID");
                    break;
                case Sizing.GS_PACKING_OPTIONS:
                    dbComm.CommandText = "ALTADOR_GS_PackingOptions";
                    strList.Add("iLanguageID");
                    break;
                case Sizing.GS_RATING_SYSTEM:
                    dbComm.CommandText = "ALTADOR_GS_RatingSystem";
                    break;
                case Sizing.GS_SOLUTION_LEAKAGE_CLASS:
                    dbComm.CommandText = "ALTADOR_GS_SolutionLeakageClass";
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iRatingID");
                    strList.Add("iConstructionID");
                    strList.Add("iTrimTypeID");
                    strList.Add("iPlugTypeID");
                    strList.Add("iFlowDirectionID");
                    strList.Add("iGSLeakageClassPrefID");
                    break;
                case Sizing.GS_TEMPERATURE:
                    dbComm.CommandText = "ALTADOR_GS_UOM";
                    DbParameter temperatureParam = dbComm.CreateParameter();
                    temperatureParam.Value = "Temperature";
                    dbComm.Parameters.Add(temperatureParam);
                    break;
                case Sizing.GS_VALVE_END_CONNNECTION:
                    dbComm.CommandText = "ALTADOR_GS_ValveEndConnection";
                    // Both the end connection and the rating queries take iRatingSystemID, so they
                    // are narrowed by whichever rating system the configuration already holds.
                    strList.Add("iRatingSystemID");
                    strList.Add("iLanguageID");
                    break;
                case Sizing.GS_VALVE_RATING:
                    dbComm.CommandText = "ALTADOR_GS_Rating";
                    // dRating is bound as @Rating once its leading d is trimmed; its DbType comes
                    // from the field's own type.
                    strList.Add("dRating");
                    strList.Add("iRatingSystemID");
                    break;
                case Sizing.GS_VALVE_TYPE:
                    dbComm.CommandText = "ALTADOR_GS_ValveType";
                    strList.Add("iLanguageID");
                    strList.Add("iApplicationTypeID");
                    break;
                case Sizing.GS_GEN_BODY_MATL:
                    dbComm.CommandText = "ALTADOR_GS_GeneralBodyMatl";
                    strList.Add("iValveBodyMatlID");
                    break;
                case Sizing.GS_GENERIC_PACKING:
                    dbComm.CommandText = "ALTADOR_GS_GenericPacking";
                    strList.Add("iPackingMatlID");
                    break;
                case Sizing.GS_THREEWAY_SERVICE:
                    dbComm.CommandText = "ALTADOR_GS_ThreewayService";
                    break;
                case Sizing.INLET_PIPE_OD:
                    // Inlet and outlet pipe options share ALTADOR_PipeOD, ALTADOR_PipeSchedule,
                    // ALTADOR_PipeSizes and ALTADOR_PipeWallThickness; only the configuration
                    // fields bound to them differ.
                    dbComm.CommandText = "ALTADOR_PipeOD";
                    strList.Add("iInletPipeSizeID");
                    strList.Add("iInletPipeScheduleID");
                    break;
                case Sizing.INLET_PIPE_SCHEDULE:
                    dbComm.CommandText = "ALTADOR_PipeSchedule";
                    strList.Add("iInletPipeSizeID");
                    break;
                case Sizing.INLET_PIPE_SIZE:
                    // Pipe sizes take no parameters, so the inlet and outlet size lists come from
                    // the same unparameterised query.
                    dbComm.CommandText = "ALTADOR_PipeSizes";
                    break;
                case Sizing.INLET_PIPE_WALL_THICKNESS:
                    dbComm.CommandText = "ALTADOR_PipeWallThickness";
                    strList.Add("iInletPipeSizeID");
                    strList.Add("iInletPipeScheduleID");
                    break;
                case Sizing.LEAKAGE_CLASS:
                    dbComm.CommandText = "ALTADOR_LeakageClass";
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iRatingID");
                    strList.Add("iConstructionID");
                    strList.Add("iTrimTypeID");
                    strList.Add("iPlugTypeID");
                    strList.Add("iFlowDirectionID");
                    break;
                case Sizing.LUBE_HOLE:
                    dbComm.CommandText = "ALTADOR_LubeHole";
                    strList.Add("iLanguageID");
                    break;
                case Sizing.LUBE_GREASE:
                    dbComm.CommandText = "ALTADOR_LubeGrease";
                    strList.Add("iLanguageID");
                    break;
                case Sizing.MOLECULAR_WEIGHT:
                    dbComm.CommandText = "ALTADOR_MW";
                    // Flow-rate unit and fluid list type are passed together; the molecular weight
                    // list depends only on these two.
                    strList.Add("iUOMFlowRateID");
                    strList.Add("iFluidListTypeID");
                    break;
                case Sizing.NUM_OF_STAGES:
                    dbComm.CommandText = "ALTADOR_NumOfStages";
                    strList.Add("iTrimTypeID");
                    break;
                case Sizing.OUTLET_PIPE_OD:
                    dbComm.CommandText = "ALTADOR_PipeOD";
                    strList.Add("iOutletPipeSizeID");
                    strList.Add("iOutletPipeScheduleID");
                    break;
                case Sizing.OUTLET_PIPE_SCHEDULE:
                    dbComm.CommandText = "ALTADOR_PipeSchedule";
                    strList.Add("iOutletPipeSizeID");
                    break;
                case Sizing.OUTLET_PIPE_SIZE:
                    dbComm.CommandText = "ALTADOR_PipeSizes";
                    break;
                case Sizing.OUTLET_PIPE_WALL_THICKNESS:
                    dbComm.CommandText = "ALTADOR_PipeWallThickness";
                    strList.Add("iOutletPipeSizeID");
                    strList.Add("iOutletPipeScheduleID");
                    break;
                case Sizing.PACKING_MATERIAL:
                    // First of the three-way splits: IsStarModel is asked first, then valve types
                    // 9 and 10 select the Custom query, and any other type the standard one.
                    // IsStarModel runs its own query on dbComm, overwriting CommandText and
                    // CommandType and clearing Parameters, so the key is assigned only after it
                    // returns; assigning it earlier would leave the star-list SQL in CommandText.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarPackingMatl";
                        strList.Add("iLanguageID");
                    }
                    else if (Configuration.iValveTypeID == 9 || Configuration.iValveTypeID == 10)
                    {
                        dbComm.CommandText = "ALTADOR_CustomPackingMatl";
                        strList.Add("iLanguageID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iConstructionID");
                        strList.Add("iRatingID");
                        strList.Add("iBonnetTypeID"); 
                    }
                    else
                    {
                        // The standard packing query adds the temperature range to the fields the
                        // Custom query binds, in the same positions relative to the others.
                        dbComm.CommandText = "ALTADOR_PackingMatl";
                        strList.Add("iLanguageID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("dMinTempF");
                        strList.Add("dMaxTempF");
                        strList.Add("iConstructionID");
                        strList.Add("iRatingID");
                        strList.Add("iBonnetTypeID");
                    }
                    break;
                case Sizing.PLUG_MATERIAL:
                    // Same star, custom and standard split. Example: a star model binds three
                    // fields; type 10 binds nine, from iLanguageID to iStemMatlID; any other type
                    // binds twelve, adding the temperature range and iFlowDirectionID.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarPlugMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iLanguageID");
                    }
                    else if (Configuration.iValveTypeID == 9 || Configuration.iValveTypeID == 10)
                    {
                        dbComm.CommandText = "ALTADOR_CustomPlugMatl";
                        strList.Add("iLanguageID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iConstructionID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iTrimTypeID");
                        strList.Add("iPlugTypeID");
                        strList.Add("iLeakageClassID");
                        strList.Add("iStemMatlID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_PlugMatl";
                        strList.Add("iLanguageID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("dMinTempF");
                        strList.Add("dMaxTempF");
                        strList.Add("iConstructionID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iTrimTypeID");
                        strList.Add("iPlugTypeID");
                        strList.Add("iLeakageClassID");
                        strList.Add("iFlowDirectionID");
                        strList.Add("iStemMatlID");
                    }
                    break;
                case Sizing.PLUG_TYPE:
                    // The field order differs per query: the star and standard queries take
                    // iLanguageID after the model fields, the Custom one before them, and each
                    // stored query's ? markers are bound in the order listed here.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarPlugType";
                        strList.Add("iValveTypeID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iRatingID");
                        strList.Add("iTrimTypeID");
                        strList.Add("iLanguageID");
                    }
                    else if (Configuration.iValveTypeID == 9 || Configuration.iValveTypeID == 10)
                    {
                        dbComm.CommandText = "ALTADOR_CustomPlugType";
                        strList.Add("iLanguageID");
                        strList.Add("iValveTypeID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iRatingID");
                        strList.Add("iTrimTypeID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_PlugType";
                        strList.Add("iValveTypeID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iRatingID");
                        strList.Add("iTrimTypeID");
                        strList.Add("iLanguageID");
                        strList.Add("dMinTempF");
                        strList.Add("dMaxTempF");
                    }
                    break;
                case Sizing.RATED_CV:
                    // Eight fields shared by all three Cv queries are added first. Model IDs 3 and
                    // 14 pick ALTADOR_RatedCv_30k_28k; 4, 60, 73 and 74 append the inlet and
                    // outlet size IDs as parameters nine and ten and pick
                    // ALTADOR_RatedCv_41k_49k_84k_84kG; every other model uses ALTADOR_RatedCv.
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iRatingID");
                    strList.Add("iTrimTypeID");
                    strList.Add("iPlugTypeID");
                    strList.Add("iFlowDirectionID");
                    strList.Add("iLeakageClassID");
                    strList.Add("iSeatRingTypeID");
                    if (Configuration.iValveModelID == 3 || Configuration.iValveModelID == 14)
                        dbComm.CommandText = "ALTADOR_RatedCv_30k_28k";
                    else if (Configuration.iValveModelID == 4 || Configuration.iValveModelID == 60 ||
                        Configuration.iValveModelID == 73 || Configuration.iValveModelID == 74)
                    {
                        strList.Add("iValveInletSizeID");
                        strList.Add("iValveOutletSizeID");
                        dbComm.CommandText = "ALTADOR_RatedCv_41k_49k_84k_84kG";
                    }
                    else dbComm.CommandText = "ALTADOR_RatedCv";
                    break;
                case Sizing.RATING_SYSTEM:
                    // Unlike most option queries this one binds no language ID, only type, model,
                    // size and construction.
                    dbComm.CommandText = "ALTADOR_RatingSystem";
                    strList.Add("iValveTypeID");
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iConstructionID");
                    break;
                case Sizing.SEAT_MATERIAL:
                    // Star models bind only construction and language; the Custom and standard
                    // queries both depend on the plug material and seat ring type already held in
                    // the configuration.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarSeatMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else if (Configuration.iValveTypeID == 9 || Configuration.iValveTypeID == 10)
                    {
                        dbComm.CommandText = "ALTADOR_CustomSeatMatl";
                        strList.Add("iLanguageID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iConstructionID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iTrimTypeID");
                        strList.Add("iPlugTypeID");
                        strList.Add("iLeakageClassID");
                        strList.Add("iPlugMatlID");
                        strList.Add("iSeatRingTypeID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_SeatMatl";
                        strList.Add("iLanguageID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iRatingID");
                        strList.Add("dMinTempF");
                        strList.Add("dMaxTempF");
                        strList.Add("iConstructionID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iTrimTypeID");
                        strList.Add("iPlugTypeID");
                        strList.Add("iLeakageClassID");
                        strList.Add("iPlugMatlID");
                        strList.Add("iSeatRingTypeID");
                    }
                    break;
                case Sizing.SEAT_RING_TYPE:
                    dbComm.CommandText = "ALTADOR_SeatRingType";
                    strList.Add("iLanguageID");
                    strList.Add("iValveTypeID");
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iRatingID");
                    strList.Add("iTrimTypeID");
                    strList.Add("iPlugTypeID");
                    strList.Add("iFlowDirectionID");
                    strList.Add("iLeakageClassID");
                    break;

                case Sizing.STEM_MATERIAL:
                    // Same split again; the star stem query binds two fields, the Custom one nine
                    // and the standard one twelve, all ending with iBellowsMatlID.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarStemMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else if (Configuration.iValveTypeID == 9 || Configuration.iValveTypeID == 10)
                    {
                        dbComm.CommandText = "ALTADOR_CustomStemMatl";
                        strList.Add("iLanguageID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iConstructionID");
                        strList.Add("iRatingID");
                        strList.Add("iBonnetTypeID");
                        strList.Add("iTrimTypeID");
                        strList.Add("iPlugTypeID");
                        strList.Add("iBellowsMatlID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_StemMatl";
                        strList.Add("iLanguageID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("dMinTempF");
                        strList.Add("dMaxTempF");
                        strList.Add("iConstructionID");
                        strList.Add("iRatingID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iBonnetTypeID");
                        strList.Add("iTrimTypeID");
                        strList.Add("iPlugTypeID");
                        strList.Add("iBellowsMatlID");
                    }
                    break;
                case Sizing.TRIM_CHARACTERISTIC:
                    // The GS trim characteristic query is filtered by the temperature range and
                    // language only.
                    dbComm.CommandText = "ALTADOR_GS_TrimCharacteristic";
                    strList.Add("dMinTempF");
                    strList.Add("dMaxTempF");
                    strList.Add("iLanguageID");
                    break;
                case Sizing.TRIM_TYPE:
                    // Six fields are added before the branch, so they lead the parameter list of
                    // all three queries; IsStarModel does not touch strList, so adding them before
                    // it runs is harmless. The branches then append iLanguageID, plus
                    // iBonnetTypeID for Custom and standard, and the temperature range for
                    // standard.
                    strList.Add("iValveTypeID");
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iRatingID");
                    strList.Add("iEndConnID");
                    strList.Add("iConstructionID");
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarTrimType";
                        strList.Add("iLanguageID");
                    }
                    else if (Configuration.iValveTypeID == 9 || Configuration.iValveTypeID == 10)
                    {
                        dbComm.CommandText = "ALTADOR_CustomTrimType";
                        strList.Add("iBonnetTypeID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_TrimType";
                        strList.Add("iBonnetTypeID");
                        strList.Add("iLanguageID");
                        strList.Add("dMinTempF");
                        strList.Add("dMaxTempF");
                    }
                    break;
                case Sizing.VALVE_BODY_MATERIAL:
                    // Two independent tests give four body material queries: star model or not,
                    // then valve type 9 or 10 or not. Example: a star model of type 9 uses
                    // ALTADOR_CustomStarBodyMatl with iConstructionID and iLanguageID.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        strList.Add("iConstructionID");
                        if (Configuration.iValveTypeID == 9 || Configuration.iValveTypeID == 10)
                        {
                            dbComm.CommandText = "ALTADOR_CustomStarBodyMatl";
                            strList.Add("iLanguageID");
                        }
                        else
                        {
                            dbComm.CommandText = "ALTADOR_StarBodyMatl";
                            strList.Add("dMinTempF");
                            strList.Add("dMaxTempF");
                            strList.Add("iLanguageID");
                        }

                    }
                    else
                    {
                        if (Configuration.iValveTypeID == 9 || Configuration.iValveTypeID == 10)
                        {
                            dbComm.CommandText = "ALTADOR_CustomBodyMatl";
                            strList.Add("iLanguageID");
                            strList.Add("iValveModelID");
                            strList.Add("iConstructionID");
                            strList.Add("iRatingID");
                            strList.Add("iValveSizeID");
                        }
                        else
                        {
                            dbComm.CommandText = "ALTADOR_BodyMatl";
                            strList.Add("iLanguageID");
                            strList.Add("iValveModelID");
                            strList.Add("iConstructionID");
                            strList.Add("iRatingID");
                            strList.Add("dMinTempF");
                            strList.Add("dMaxTempF");
                            strList.Add("iValveSizeID");
                        }
                    }
                    break;
                case Sizing.VALVE_BONNET_TYPE:
                    // Star models bind only the language; the Custom and standard queries bind
                    // model, size, rating and construction, the standard one also the temperature
                    // range.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarBonnetType";
                        strList.Add("iLanguageID");
                    }
                    else if (Configuration.iValveTypeID == 9 || Configuration.iValveTypeID == 10)
                    {
                        dbComm.CommandText = "ALTADOR_CustomBonnetType";
                        strList.Add("iLanguageID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iRatingID");
                        strList.Add("iConstructionID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_BonnetType";
                        strList.Add("iLanguageID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("dMinTempF");
                        strList.Add("dMaxTempF");
                        strList.Add("iRatingID");
                        strList.Add("iConstructionID");
                    }
                    break;
                case Sizing.VALVE_BELLOWS_MATERIAL:
                    // Bellows material has no star or Custom variant and always binds these seven
                    // fields.
                    dbComm.CommandText = "ALTADOR_BellowsMatl";
                    strList.Add("iLanguageID");
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("dMinTempF");
                    strList.Add("dMaxTempF");
                    strList.Add("iConstructionID");
                    strList.Add("iBonnetTypeID");
                    break;
                case Sizing.VALVE_END_CONNNECTION:
                    // There is no Custom variant here: star models bind only iLanguageID and every
                    // other model binds six fields.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarEndConnection";
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_ValveEndConnection";
                        strList.Add("iLanguageID");
                        strList.Add("iValveTypeID");
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iRatingID");
                        strList.Add("iValveBodyMatlID");
                    }
                    break;
                case Sizing.VALVE_INLET_SIZE:
                    dbComm.CommandText = "ALTADOR_ValveInletSize";
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iValveTypeID");
                    break;
                case Sizing.VALVE_MODEL:
                    dbComm.CommandText = "ALTADOR_ValveModel";
                    strList.Add("iLanguageID");
                    strList.Add("iApplicationTypeID");
                    strList.Add("iValveTypeID");
                    strList.Add("dMinTempF");
                    strList.Add("dMaxTempF");
                    break;
                case Sizing.VALVE_OUTLET_SIZE:
                    // Model IDs 73 and 74 use a separate outlet size query keyed by valve size
                    // alone; other models pass model, size, inlet size and type.
                    if (Configuration.iValveModelID == 73 || Configuration.iValveModelID == 74)
                    {
                        dbComm.CommandText = "ALTADOR_ValveOutletSize_Steam";
                        strList.Add("iValveSizeID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_ValveOutletSize";
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iValveInletSizeID");
                        strList.Add("iValveTypeID");
                    }
                    break;
                case Sizing.VALVE_RATING:
                    // The rating list is narrowed by the inlet and outlet size IDs as well, so
                    // those must already be set in the configuration for a narrow result.
                    dbComm.CommandText = "ALTADOR_ValveRating";
                    strList.Add("iValveTypeID");
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iConstructionID");
                    strList.Add("iRatingSystemID");
                    strList.Add("iValveInletSizeID");
                    strList.Add("iValveOutletSizeID");
                    break;
                case Sizing.VALVE_SIZE:
                    dbComm.CommandText = "ALTADOR_ValveSize";
                    strList.Add("iValveModelID");
                    strList.Add("iValveTypeID");
                    break;
                case Sizing.VALVE_TYPE:
                    dbComm.CommandText = "ALTADOR_ValveType";
                    strList.Add("iLanguageID");
                    strList.Add("iApplicationTypeID");
                    break;
            }
            // Binds the collected fields; for the unit-of-measure cases the list is empty and the
            // parameter added directly in the switch stays bound.
            AddtoParamCollection(dbComm.Parameters, Configuration, strList);
            // In ValvFast mode the key still in CommandText selects the VF rule inside
            // FilterForValvFast, so the filter must run before anything replaces the key with SQL
            // text.
            if (Configuration.bIsValvFast)
            {
                // FilterForValvFast gives an empty array when nothing passes, and
                // ConvertToRecordset turns an empty array into null, matching the null ToRecordset
                // returns when a query finds no rows.
                arrDr = FilterForValvFast(Configuration, dbComm);
                rs = ConvertToRecordset(arrDr);
            }
            else
            {
                rs = ToRecordset(dbComm);
            }
            return rs;
        }


        /// <summary>
        /// Same flow as the Sizing overload, for part materials. Most parts split on IsStarModel
        /// into a star query and a standard one with no Custom variant; the entries marked
        /// Universal always use one query. Every star query here binds only iConstructionID and
        /// iLanguageID.
        /// </summary>
        public Recordset GetOptions(IConfiguration Configuration, Materials RequestedOption)
        {
            dbComm.CommandType = CommandType.StoredProcedure;
            strList.Clear();
            dbComm.CommandText = "";
            dbComm.Parameters.Clear();
            switch (RequestedOption)
            {
                case Materials.BACKUP_RING_MATL:
                    // Here dMaxTempF comes before dMinTempF, the reverse of the Sizing queries;
                    // the positional binding follows exactly this order.
                    dbComm.CommandText = "ALTADOR_BackupRingMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iSeatRingTypeID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break;
                case Materials.BALANCE_SEAL_MATL:
                    // IsStarModel runs its query before CommandText is set, as in the Sizing
                    // overload, so the key assigned in the branch is the one that survives.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarBalanceSealMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_BalanceSealMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID"); 
                        strList.Add("iConstructionID");
                        strList.Add("iPlugTypeID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.BODY_GASKET_MATL:
                    // The standard gasket query depends on the bonnet type and plug type already
                    // chosen in the configuration.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarBodyGasketMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_BodyGasketMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iBonnetTypeID");
                        strList.Add("iConstructionID");
                        strList.Add("iPlugTypeID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.BODY_NUT_MATL:
                    // The standard body nut query binds iBodyStudMatlID, so nut options follow
                    // whichever stud material the configuration already holds.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarBodyNutMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_BodyNutMatl";
                        strList.Add("iValveModelID"); 
                        strList.Add("iBonnetTypeID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iBodyStudMatlID");
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.BODY_STUD_MATL:
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarBodyStudMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_BodyStudMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iBonnetTypeID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iConstructionID");
                        strList.Add("iValveSizeID");
                        strList.Add("iRatingID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.BONNET_FLANGE_MATL:
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarBonnetFlangeMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_BonnetFlangeMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iBonnetTypeID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iConstructionID");   
                        strList.Add("iValveSizeID");
                        strList.Add("iRatingID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                // The standard bonnet material query is the only one in this overload that binds
                // no temperature range: just model, bonnet type, body material and language.
                case Materials.BONNET_MATL:
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarBonnetMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_BonnetMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iBonnetTypeID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iLanguageID");
                    }
                    break;
                case Materials.BUSHING_MATL:
                    // The standard bushing query has the longest list in this overload, fourteen
                    // fields, reading the plug, stack and cage material IDs held in the
                    // configuration at call time.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarBushingMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_BushingMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iConstructionID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iBonnetTypeID");
                        strList.Add("iBellowsMatlID");
                        strList.Add("iPlugTypeID");
                        strList.Add("iPlugMatlID");
                        strList.Add("iRatingID");
                        strList.Add("iStackMatlID");
                        strList.Add("iCageMatlID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.CAGE_MATL:
                    // The standard cage query reads the trim type, plug and seat material and seat
                    // ring type from the configuration.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarCageMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_CageMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iConstructionID");
                        strList.Add("iTrimTypeID");
                        strList.Add("iPlugMatlID");
                        strList.Add("iPlugTypeID");
                        strList.Add("iSeatMatlID");
                        strList.Add("iSeatRingTypeID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.DISK_SPRING_MATL:
                    // Universal entries have no star variant, so IsStarModel is not queried and no
                    // extra query runs before this one.
                    dbComm.CommandText = "ALTADOR_DiskSpringMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.END_FLANGE_MATL:
                    dbComm.CommandText = "ALTADOR_EndFlangeMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF"); 
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.FLANGE_SCREW_MATL:
                    dbComm.CommandText = "ALTADOR_FlangeScrewMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.FLAT_CON_SPRING_MATL:
                    dbComm.CommandText = "ALTADOR_FlatConSpringMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID"); 
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.METAL_SEAL_MATL:
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarMetalSealMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_MetalSealMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                // Universal entry keyed by seat ring type as well as model and construction.
                case Materials.METAL_SEAT_GASKET_MATL:
                    dbComm.CommandText = "ALTADOR_MetalSeatGasketMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iSeatRingTypeID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.PACKING_BOX_RING_WASHER_MATL:
                    dbComm.CommandText = "ALTADOR_PackingBoxRngWasherMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.PACKING_FLANGE_MATL:
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarPackingFlangeMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_PackingFlangeMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iConstructionID");
                        strList.Add("iValveBodyMatlID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.PACKING_FLANGE_NUT_MATL:
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarPackingFlangeNutMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_PackingFlangeNutMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.PACKING_FLANGE_STUD_MATL:
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarPackingFlangeStudMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_PackingFlangeStudMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.PACKING_FOLLOWER_MATL:
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarPackingFollowerMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_PackingFollowerMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.PACKING_ORING_MATL:
                    // This query binds dMinTempF before dMaxTempF, the reverse of its neighbours
                    // in this overload; each order follows its own stored query.
                    dbComm.CommandText = "ALTADOR_PackingOringMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMinTempF");
                    strList.Add("dMaxTempF");
                    break; //Universal
                case Materials.PACKING_SPACER_MATL:
                    dbComm.CommandText = "ALTADOR_PackingSpacerMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.PIN_MATL:
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarPinMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_PinMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.PIN_SHAFT_GSKT_MATL:
                    // The pin shaft gasket query depends on the stem material already chosen,
                    // through iStemMatlID.
                    dbComm.CommandText = "ALTADOR_PinShaftGasketMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iStemMatlID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.PIN_SHAFT_MATL:
                    dbComm.CommandText = "ALTADOR_PinShaftMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.RADIAL_SEAL_MATL:
                    dbComm.CommandText = "ALTADOR_RadialSealMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iSeatRingTypeID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.RETAINER_SCREW_MATL:
                    dbComm.CommandText = "ALTADOR_RetainerScrewMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.RETAINER_WASHER_MATL:
                    dbComm.CommandText = "ALTADOR_RetainerWasherMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.RETAINING_RING_MATL:
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarRetainingRingMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_RetainingRingMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.SAFETY_PIN_MATL:
                    // The safety pin query also binds iBonnetTypeID, unlike the other Universal
                    // entries.
                    dbComm.CommandText = "ALTADOR_SafetyPinMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iConstructionID");
                    strList.Add("iBonnetTypeID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal

                case Materials.SEAL_RETAINER_MATL:
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarSealRetainerMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_SealRetainerMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.SEAT_SUPPORT_RING_MATL:
                    dbComm.CommandText = "ALTADOR_SeatSupportRingMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iSeatRingTypeID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.SPACER_TUBE_MATL:
                    dbComm.CommandText = "ALTADOR_SpacerTubeMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.SEAT_RING_GASKET_MATL:
                    // The standard seat ring gasket query adds iSeatRingTypeID after construction.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarSRGasketMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_SRGasketMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iConstructionID");
                        strList.Add("iSeatRingTypeID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.STACK_MATL:
                    // The standard stack query depends on the plug type and cage material held in
                    // the configuration.
                    if (IsStarModel(Configuration.iValveModelID))
                    {
                        dbComm.CommandText = "ALTADOR_StarStackMatl";
                        strList.Add("iConstructionID");
                        strList.Add("iLanguageID");
                    }
                    else
                    {
                        dbComm.CommandText = "ALTADOR_StackMatl";
                        strList.Add("iValveModelID");
                        strList.Add("iValveSizeID");
                        strList.Add("iConstructionID");
                        strList.Add("iPlugTypeID");
                        strList.Add("iCageMatlID");
                        strList.Add("iLanguageID");
                        strList.Add("dMaxTempF");
                        strList.Add("dMinTempF");
                    }
                    break;
                case Materials.WAVE_SPRING_MATL:
                    dbComm.CommandText = "ALTADOR_WaveSpringMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iSeatRingTypeID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal
                case Materials.WIPER_SPRING_MATL:
                    dbComm.CommandText = "ALTADOR_WiperSpringMatl";
                    strList.Add("iValveModelID");
                    strList.Add("iConstructionID");
                    strList.Add("iLanguageID");
                    strList.Add("dMaxTempF");
                    strList.Add("dMinTempF");
                    break; //Universal

            }
            // From here the flow is identical to the Sizing overload: bind the fields, then filter
            // or run.
            AddtoParamCollection(dbComm.Parameters, Configuration, strList);
            if (Configuration.bIsValvFast)
            {
                arrDr = FilterForValvFast(Configuration, dbComm);
                rs = ConvertToRecordset(arrDr);
            }
            else
            {
                rs = ToRecordset(dbComm);
            }
            return rs;
        }

        // Specific GetOptions methods
        public Recordset GetOptions(IConfiguration Configuration, Actuation RequestedOption)
        {
            // Actuator options follow the same pattern with no star or valve-type tests, so each
            // option maps to exactly one query key and one fixed field list.
            dbComm.CommandType = CommandType.StoredProcedure;
            strList.Clear();
            dbComm.CommandText = "";
            // remove any previous parameters - clumsy!
            dbComm.Parameters.Clear();
            switch (RequestedOption)
            {
                case Actuation.ACT_ADJUSTABLE_OPTION:
                    dbComm.CommandText = "ALTADOR_ActAdjustableOption";
                    // The adjustable option list depends on the actuator model and trim type.
                    strList.Add("iActuatorModelID");
                    strList.Add("iTrimTypeID");
                    strList.Add("iLanguageID");
                    break;
                case Actuation.ACT_AIR_ACTION:
                    dbComm.CommandText = "ALTADOR_ActAirAction";
                    strList.Add("iActuatorAirActionID");
                    strList.Add("iLanguageID");
                    break;
                case Actuation.ACT_CYLINDER_TUBE_MATL:
                    dbComm.CommandText = "ALTADOR_ActCylinderTubeMatl";
                    strList.Add("iActuatorModelID");
                    strList.Add("iLanguageID");
                    break;
                case Actuation.ACT_DIAPHRAGM_MATL:
                    dbComm.CommandText = "ALTADOR_ActDiaphragmMatl";
                    strList.Add("iActuatorModelID");
                    strList.Add("iLanguageID");
                    break;
                case Actuation.ACT_FAIL_POSITION:
                    dbComm.CommandText = "ALTADOR_ActFailPosition";
                    strList.Add("iActuatorModelID");
                    strList.Add("iLanguageID");
                    break;
                case Actuation.ACT_HANDWHEEL:
                    dbComm.CommandText = "ALTADOR_ActHandwheel";
                    strList.Add("iActuatorModelID");
                    strList.Add("iLanguageID");
                    break;
                case Actuation.ACT_LIMIT_STOP_CLOSED:
                    // The closed limit stop query passes iActuatorLimitStopOpenID, so its list is
                    // narrowed by the open-stop value the configuration already holds.
                    dbComm.CommandText = "ALTADOR_ActLimitStopClosed";
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iActuatorModelID");
                    strList.Add("iActuatorLimitStopOpenID");
                    strList.Add("iLanguageID");
                    break;
                case Actuation.ACT_LIMIT_STOP_OPEN:
                    dbComm.CommandText = "ALTADOR_ActLimitStopOpen";
                    strList.Add("iValveModelID");
                    strList.Add("iValveSizeID");
                    strList.Add("iActuatorModelID");
                    strList.Add("iLanguageID");
                    break;
                case Actuation.ACT_MODEL:
                    // dSpudSize, dStemSize and dTravel bind as @SpudSize, @StemSize and @Travel,
                    // and the model, size, spring range and type queries all take them.
                    dbComm.CommandText = "ALTADOR_ActModel";
                    strList.Add("iActuatorTypeID");
                    strList.Add("iValveModelID");
                    strList.Add("iActuatorAirActionID");
                    strList.Add("dSpudSize");
                    strList.Add("dStemSize");
                    strList.Add("dTravel");
                    break;
                case Actuation.ACT_MTG_POSITION:
                    dbComm.CommandText = "ALTADOR_ActMtgPosition";
                    strList.Add("iValveModelID");
                    strList.Add("iActuatorAirActionID");
                    strList.Add("iActuatorModelID");
                    // Mounting position depends on the actuator size as well as the model and air
                    // action.
                    strList.Add("iActuatorSizeID");
                    strList.Add("iEndConnID");
                    break;
                case Actuation.ACT_SIZE:
                    dbComm.CommandText = "ALTADOR_ActSize";
                    strList.Add("iActuatorModelID");
                    strList.Add("iActuatorAirActionID");
                    strList.Add("dSpudSize");
                    strList.Add("dStemSize");
                    strList.Add("dTravel");
                    break;
                case Actuation.ACT_SPRING_RANGE:
                    dbComm.CommandText = "ALTADOR_ActSpringRange";
                    strList.Add("iActuatorModelID");
                    strList.Add("iActuatorSizeID");
                    strList.Add("iActuatorAirActionID");
                    strList.Add("dSpudSize");
                    strList.Add("dStemSize");
                    strList.Add("dTravel");
                    break;
                case Actuation.ACT_TRAVEL_TIME_OPTION:
                    dbComm.CommandText = "ALTADOR_ActTravelTimeOption";
                    strList.Add("iLanguageID");
                    break;
                case Actuation.ACT_TYPE:
                    dbComm.CommandText = "ALTADOR_ActType";
                    strList.Add("iValveModelID");
                    strList.Add("dSpudSize");
                    strList.Add("dStemSize");
                    strList.Add("dTravel");
                    strList.Add("iLanguageID");
                    break;
                case Actuation.ACT_VOLUME_TANK_MATL:
                    dbComm.CommandText = "ALTADOR_ActVolumeTankMatl";
                    strList.Add("iVolumeTankID");
                    strList.Add("iLanguageID");
                    break;
                case Actuation.ACT_VOLUME_TANK_SIZE:
                    // Volume tank sizes take no parameters.
                    dbComm.CommandText = "ALTADOR_ActVolumeTankSize";
                    break;
                case Actuation.ACT_YOKE_MATL:
                    dbComm.CommandText = "ALTADOR_ActYokeMatl";
                    strList.Add("iActuatorModelID");
                    strList.Add("iLanguageID");
                    break;
            }
            // Same binding and ValvFast branch as the other overloads.
            AddtoParamCollection(dbComm.Parameters, Configuration, strList);
            if (Configuration.bIsValvFast)
            {
                arrDr = FilterForValvFast(Configuration, dbComm);
                rs = ConvertToRecordset(arrDr);
            }
            else
            {
                rs = ToRecordset(dbComm);
            }
            return rs;
        }

        // Specific GetOptions methods
        public Recordset GetOptions(IConfiguration Configuration, GSPositioner RequestedOption)
        {
            // Options for the GS positioner family, each mapped to one query key whose field list
            // builds on IDs chosen earlier in the same family.
            dbComm.CommandType = CommandType.StoredProcedure;
            strList.Clear();
            dbComm.CommandText = "";
            // remove any previous parameters - clumsy!
            dbComm.Parameters.Clear();
            switch (RequestedOption)
            {
                case GSPositioner.GS_CAM_CHARACTERISTIC:
                    dbComm.CommandText = "ALTADOR_GS_CamCharacteristic";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSPositionerActionID");
                    break;
                case GSPositioner.GS_DISPLAY_OPTION:
                    dbComm.CommandText = "ALTADOR_GS_DisplayOption";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_ELECTRICAL_CONNECTION:
                    dbComm.CommandText = "ALTADOR_GS_ElectricConnection";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_POSITIONER_DOUBLE_ACTING:
                    dbComm.CommandText = "ALTADOR_GS_DoubleActing";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSDiagnosticsID");
                    strList.Add("iGSPneumaticsID");
                    strList.Add("iGSOffshoreServiceID");
                    break;
                case GSPositioner.GS_INPUT_SIGNAL:
                    // The input signal list is narrowed by five positioner choices already held in
                    // the configuration, from model to electrical connection.
                    dbComm.CommandText = "ALTADOR_GS_InputSignal";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSPositionerActionID");
                    strList.Add("iGSCamCharacteristicID");
                    strList.Add("iGSPositionerAirConnectionID");
                    strList.Add("iGSElectricalConnectionID");
                    break;
                case GSPositioner.GS_INTEGRATED_MAGNET:
                    dbComm.CommandText = "ALTADOR_GS_IntegratedMagnet";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_POSITIONER_TYPE:
                    dbComm.CommandText = "ALTADOR_GS_PositionerType";
                    strList.Add("iLanguageID");
                    strList.Add("iValveTypeID");
                    break;
                case GSPositioner.GS_POSITIONER_MFG:
                    dbComm.CommandText = "ALTADOR_GS_PositionerMFG";
                    // The manufacturer query starts from the actuator model and does not bind the
                    // language.
                    strList.Add("iActuatorModelID");
                    strList.Add("iGSPositionerTypeID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_POSITIONER_MODEL:
                    dbComm.CommandText = "ALTADOR_GS_PositionerModel";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerTypeID");
                    break;
                case GSPositioner.GS_POSITIONER_ACTION:
                    dbComm.CommandText = "ALTADOR_GS_PositionerAction";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_POSITIONER_AIR_CONNECTION:
                    dbComm.CommandText = "ALTADOR_GS_PositionerAirConnection";
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSPneumaticsID");
                    break;
                case GSPositioner.GS_POSITIONER_AIRSET:
                    dbComm.CommandText = "ALTADOR_GS_PositionerAirset";
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSPneumaticsID");
                    strList.Add("iLanguageID");
                    break;
                case GSPositioner.GS_POSITIONER_AIRSET_GAUGE:
                    dbComm.CommandText = "ALTADOR_GS_PositionerAirsetGauge";
                    strList.Add("iGSPositionerAirsetID");
                    strList.Add("iLanguageID");
                    break;
                case GSPositioner.GS_GAUGE_INTERNALS:
                    dbComm.CommandText = "ALTADOR_GS_GaugeInternals";
                    strList.Add("iGSPositionerAirsetID");
                    strList.Add("iGSPositionerAirsetGaugeID");
                    strList.Add("iLanguageID");
                    break;
                case GSPositioner.GS_POSITIONER_RANGE:
                    // The range query adds iGSInputSignalID to the fields the input signal query
                    // uses, so the range follows the chosen input signal.
                    dbComm.CommandText = "ALTADOR_GS_Range";
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSPositionerActionID");
                    strList.Add("iGSCamCharacteristicID");
                    strList.Add("iGSPositionerAirConnectionID");
                    strList.Add("iGSElectricalConnectionID");
                    strList.Add("iGSInputSignalID");
                    break;
                case GSPositioner.GS_POSITIONER_DIAGNOSTICS:
                    dbComm.CommandText = "ALTADOR_GS_Diagnostics";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_POSITIONER_CONTROLLER:
                    dbComm.CommandText = "ALTADOR_GS_Controller";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSDiagnosticsID");
                    strList.Add("iGSPneumaticsID");
                    break;
                case GSPositioner.GS_POSITIONER_INTERNAL_MATL:
                    dbComm.CommandText = "ALTADOR_GS_InternalMatl";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSOffshoreServiceID");
                    strList.Add("iGSDiagnosticsID");
                    break;
                case GSPositioner.GS_POSITIONER_CASE_MATL:
                    dbComm.CommandText = "ALTADOR_GS_CaseMatl";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSOffshoreServiceID");
                    strList.Add("iGSDiagnosticsID");
                    break;
                case GSPositioner.GS_LIGHTNING_PROTECTION:
                    dbComm.CommandText = "ALTADOR_GS_LightningProtection";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_EPOXY_COATING:
                    dbComm.CommandText = "ALTADOR_GS_EpoxyCoating";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_POSITIONER_FIRMWARE:
                    dbComm.CommandText = "ALTADOR_GS_Firmware";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSDiagnosticsID");
                    break;
                case GSPositioner.GS_POSITIONER_TIGHT_SHUTOFF:
                    dbComm.CommandText = "ALTADOR_GS_TightShutOff";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_POSITIONER_COVER_MATL:
                    dbComm.CommandText = "ALTADOR_GS_CoverMatl";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSOffshoreServiceID");
                    strList.Add("iGSDiagnosticsID");
                    break;
                case GSPositioner.GS_POSITIONER_SUNSHADE:
                    dbComm.CommandText = "ALTADOR_GS_SunShade";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_OFFSHORE_SERVICE:
                    dbComm.CommandText = "ALTADOR_GS_OffshoreService";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSPneumaticsID");
                    break;
                case GSPositioner.GS_POSITIONER_PNEUMATICS:
                    dbComm.CommandText = "ALTADOR_GS_Pneumatics";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_TROPICALIZATION:
                    dbComm.CommandText = "ALTADOR_GS_Tropicalization";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_MOUNTING_KIT:
                    dbComm.CommandText = "ALTADOR_GS_MountingKit";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_REMOTE_MOUNT:
                    dbComm.CommandText = "ALTADOR_GS_RemoteMount";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
                case GSPositioner.GS_POSITIONER_GAUGE:
                    // Gauge options depend on ten fields, including the switch, tropicalization,
                    // remote mount, mounting kit and offshore service IDs.
                    dbComm.CommandText = "ALTADOR_GS_PositionerGauge";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSDiagnosticsID");
                    strList.Add("iGSPneumaticsID");
                    strList.Add("iGSControllerID");
                    strList.Add("iGSPositionerSwitchID");
                    strList.Add("iGSTropicalizationID");
                    strList.Add("iGSRemoteMountID");
                    strList.Add("iGSMountingKitID");
                    strList.Add("iGSOffshoreServiceID");
                    break;
                case GSPositioner.GS_POSITIONER_AGENCY:
                    dbComm.CommandText = "ALTADOR_GS_PositionerAgency";
                    // Agency, approval, approval description and approval note each pass the ID
                    // chosen at the level before, so each list narrows the next.
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSDiagnosticsID");
                    strList.Add("iGSElectricalConnectionID");
                    break;
                case GSPositioner.GS_POSITIONER_APPROVAL:
                    dbComm.CommandText = "ALTADOR_GS_PositionerApproval";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSDiagnosticsID");
                    strList.Add("iGSElectricalConnectionID");
                    strList.Add("iGSPositionerAgencyID");
                    break;
                case GSPositioner.GS_POSITIONER_APPROVAL_DESC:
                    dbComm.CommandText = "ALTADOR_GS_ApprovalDescription";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSDiagnosticsID");
                    strList.Add("iGSPositionerAgencyID");
                    strList.Add("iGSPositionerApprovalID");
                    break;
                case GSPositioner.GS_POSITIONER_APPROVAL_NOTE:
                    dbComm.CommandText = "ALTADOR_GS_ApprovalNote";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSDiagnosticsID");
                    strList.Add("iGSFirmwareID");
                    strList.Add("iGSPositionerAgencyID");
                    strList.Add("iGSPositionerApprovalID");
                    strList.Add("iGSApprovalDescriptionID");
                    break;
                case GSPositioner.GS_POSITIONER_ENCLOSURE_RATING:
                    dbComm.CommandText = "ALTADOR_GS_EnclosureRating";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    strList.Add("iGSPositionerAgencyID");
                    break;
                case GSPositioner.GS_POSITIONER_SWITCH:
                    dbComm.CommandText = "ALTADOR_GS_PositionerSwitch";
                    strList.Add("iLanguageID");
                    strList.Add("iGSPositionerModelID");
                    break;
            }
            // Same binding and ValvFast branch as the other overloads.
            AddtoParamCollection(dbComm.Parameters, Configuration, strList);
            if (Configuration.bIsValvFast)
            {
                arrDr = FilterForValvFast(Configuration, dbComm);
                rs = ConvertToRecordset(arrDr);
            }
            else
            {
                rs = ToRecordset(dbComm);
            }
            return rs;
        }

        // Specific GetOptions methods
        public Recordset GetOptions(IConfiguration Configuration, Positioner RequestedOption)
        {
            // Options for the positioner family without the GS prefix; the queries mirror the GS
            // overload but bind the fields without GS in their names.
            dbComm.CommandType = CommandType.StoredProcedure;
            strList.Clear();
            dbComm.CommandText = "";
            // remove any previous parameters - clumsy!
            dbComm.Parameters.Clear();
            switch (RequestedOption)
            {
                case Positioner.CAM_CHARACTERISTIC:
                    dbComm.CommandText = "ALTADOR_CamCharacteristic";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iPositionerActionID");
                    break;
                case Positioner.DISPLAY_OPTION:
                    dbComm.CommandText = "ALTADOR_DisplayOption";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    break;
                case Positioner.ELECTRICAL_CONNECTION:
                    // Unlike the GS variant, the electrical connection query here also binds the
                    // action, cam characteristic and air connection IDs.
                    dbComm.CommandText = "ALTADOR_ElectricConnection";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iPositionerActionID");
                    strList.Add("iCamCharacteristicID");
                    strList.Add("iPositionerAirConnectionID");
                    break;
                case Positioner.INPUT_SIGNAL:
                    dbComm.CommandText = "ALTADOR_InputSignal";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iPositionerActionID");
                    strList.Add("iCamCharacteristicID");
                    strList.Add("iPositionerAirConnectionID");
                    break;
                case Positioner.POSITIONER_TYPE:
                    dbComm.CommandText = "ALTADOR_PositionerType";
                    strList.Add("iLanguageID");
                    break;
                case Positioner.POSITIONER_MFG:
                    dbComm.CommandText = "ALTADOR_PositionerMFG";
                    strList.Add("iPositionerTypeID");
                    break;
                case Positioner.POSITIONER_MODEL:
                    dbComm.CommandText = "ALTADOR_PositionerModel";
                    strList.Add("iPositionerTypeID");
                    strList.Add("iPositionerMFGID");
                    strList.Add("iLanguageID");
                    break;
                case Positioner.POSITIONER_ACTION:
                    dbComm.CommandText = "ALTADOR_PositionerAction";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    break;
                case Positioner.POSITIONER_AIR_CONNECTION:
                    dbComm.CommandText = "ALTADOR_PositionerAirConnection";
                    strList.Add("iPositionerModelID");
                    strList.Add("iPneumaticsID");
                    break;
                case Positioner.POSITIONER_AIRSET:
                    dbComm.CommandText = "ALTADOR_PositionerAirset";
                    strList.Add("iPositionerModelID");
                    strList.Add("iPneumaticsID");
                    strList.Add("iLanguageID");
                    break;
                case Positioner.POSITIONER_AIRSET_GAUGE:
                    dbComm.CommandText = "ALTADOR_PositionerAirsetGauge";
                    strList.Add("iPositionerAirsetID");
                    strList.Add("iLanguageID");
                    break;
                case Positioner.GAUGE_INTERNALS:
                    dbComm.CommandText = "ALTADOR_GaugeInternals";
                    strList.Add("iPositionerAirsetID");
                    strList.Add("iPositionerAirsetGaugeID");
                    strList.Add("iLanguageID");
                    break;
                case Positioner.POSITIONER_RANGE:
                    dbComm.CommandText = "ALTADOR_Range";
                    // The non-GS range query stops at the air connection and does not bind an
                    // input signal ID.
                    strList.Add("iPositionerModelID");
                    strList.Add("iPositionerActionID");
                    strList.Add("iCamCharacteristicID");
                    strList.Add("iPositionerAirConnectionID");
                    break;
                case Positioner.POSITIONER_DIAGNOSTICS:
                    dbComm.CommandText = "ALTADOR_Diagnostics";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    break;
                case Positioner.POSITIONER_CONTROLLER:
                    dbComm.CommandText = "ALTADOR_Controller";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iDiagnosticsID");
                    strList.Add("iPneumaticsID");
                    break;
                case Positioner.POSITIONER_INTERNAL_MATL:
                    dbComm.CommandText = "ALTADOR_InternalMatl";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iOffshoreServiceID");
                    strList.Add("iDiagnosticsID");
                    break;
                case Positioner.POSITIONER_CASE_MATL:
                    dbComm.CommandText = "ALTADOR_CaseMatl";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iOffshoreServiceID");
                    strList.Add("iDiagnosticsID");
                    break;
                case Positioner.POSITIONER_DOUBLE_ACTING:
                    dbComm.CommandText = "ALTADOR_DoubleActing";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iDiagnosticsID");
                    strList.Add("iPneumaticsID");
                    strList.Add("iOffshoreServiceID");
                    break;
                case Positioner.LIGHTNING_PROTECTION:
                    dbComm.CommandText = "ALTADOR_LightningProtection";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    break;
                case Positioner.EPOXY_COATING:
                    dbComm.CommandText = "ALTADOR_EpoxyCoating";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    break;
                case Positioner.POSITIONER_FIRMWARE:
                    dbComm.CommandText = "ALTADOR_Firmware";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iDiagnosticsID");
                    break;
                case Positioner.POSITIONER_TIGHT_SHUTOFF:
                    dbComm.CommandText = "ALTADOR_TightShutoff";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    break;
                case Positioner.POSITIONER_COVER_MATL:
                    dbComm.CommandText = "ALTADOR_CoverMatl";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iOffshoreServiceID");
                    strList.Add("iDiagnosticsID");
                    break;
                case Positioner.POSITIONER_SUNSHADE:
                    dbComm.CommandText = "ALTADOR_Sunshade";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    break;
                case Positioner.OFFSHORE_SERVICE:
                    dbComm.CommandText = "ALTADOR_OffshoreService";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iPneumaticsID");
                    break;
                case Positioner.POSITIONER_PNEUMATICS:
                    dbComm.CommandText = "ALTADOR_Pneumatics";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iDiagnosticsID");
                    break;
                case Positioner.TROPICALIZATION:
                    dbComm.CommandText = "ALTADOR_Tropicalization";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    break;
                case Positioner.MOUNTING_KIT:
                    dbComm.CommandText = "ALTADOR_MountingKit";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    break;
                case Positioner.REMOTE_MOUNT:
                    dbComm.CommandText = "ALTADOR_RemoteMount";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    break;
                case Positioner.POSITIONER_GAUGE:
                    dbComm.CommandText = "ALTADOR_PositionerGauge";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iDiagnosticsID");
                    strList.Add("iPneumaticsID");
                    strList.Add("iControllerID");
                    // In place of the GS switch ID, this gauge query binds iPositionerTransmitID.
                    strList.Add("iPositionerTransmitID");
                    strList.Add("iTropicalizationID");
                    strList.Add("iRemoteMountID");
                    strList.Add("iMountingKitID");
                    strList.Add("iOffshoreServiceID");
                    break;
                case Positioner.POSITIONER_AGENCY:
                    dbComm.CommandText = "ALTADOR_PositionerAgency";
                    // The agency query here also binds iFirmwareID, which the GS agency query does
                    // not.
                    strList.Add("iPositionerModelID");
                    strList.Add("iDiagnosticsID");
                    strList.Add("iElectricalConnectionID");
                    strList.Add("iFirmwareID");
                    break;
                case Positioner.POSITIONER_APPROVAL:
                    dbComm.CommandText = "ALTADOR_PositionerApproval";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iDiagnosticsID");
                    strList.Add("iElectricalConnectionID");
                    strList.Add("iFirmwareID");
                    strList.Add("iPositionerAgencyID");
                    break;
                case Positioner.POSITIONER_APPROVAL_DESC:
                    dbComm.CommandText = "ALTADOR_ApprovalDescription";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iDiagnosticsID");
                    strList.Add("iPositionerAgencyID");
                    strList.Add("iFirmwareID");
                    strList.Add("iPositionerApprovalID");
                    break;
                case Positioner.POSITIONER_APPROVAL_NOTE:
                    dbComm.CommandText = "ALTADOR_ApprovalNote";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iDiagnosticsID");
                    strList.Add("iFirmwareID");
                    strList.Add("iPositionerAgencyID");
                    strList.Add("iPositionerApprovalID");
                    strList.Add("iApprovalDescriptionID");
                    break;
                case Positioner.POSITIONER_ENCLOSURE_RATING:
                    dbComm.CommandText = "ALTADOR_EnclosureRating";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    strList.Add("iPositionerAgencyID");
                    break;
                case Positioner.POSITIONER_SWITCH:
                    dbComm.CommandText = "ALTADOR_PositionerSwitch";
                    strList.Add("iLanguageID");
                    strList.Add("iPositionerModelID");
                    break;
            }
            // Same binding and ValvFast branch as the other overloads.
            AddtoParamCollection(dbComm.Parameters, Configuration, strList);
            if (Configuration.bIsValvFast)
            {
                arrDr = FilterForValvFast(Configuration, dbComm);
                rs = ConvertToRecordset(arrDr);
            }
            else
            {
                rs = ToRecordset(dbComm);
            }
            return rs;
        }

        // Specific GetOptions methods
        public Recordset GetOptions(IConfiguration Configuration, Tubing RequestedOption)
        {
            // Tubing options map each request to one query with at most three fields.
            dbComm.CommandType = CommandType.StoredProcedure;
            strList.Clear();
            dbComm.CommandText = "";
            // remove any previous parameters - clumsy!
            dbComm.Parameters.Clear();
            switch (RequestedOption)
            {
                case Tubing.GAUGE_SCALE:
                    dbComm.CommandText = "ALTADOR_GaugeScale";
                    strList.Add("iLanguageID");
                    break;
                case Tubing.FITTING_TYPE:
                    // Fitting types depend on both the tubing material and fitting size already in
                    // the configuration.
                    dbComm.CommandText = "ALTADOR_FittingType";
                    strList.Add("iLanguageID");
                    strList.Add("iTubingMatlID");
                    strList.Add("iFittingSizeID");
                    break;
                case Tubing.FITTING_SIZE:
                    dbComm.CommandText = "ALTADOR_FittingSize";
                    strList.Add("iLanguageID");
                    strList.Add("iTubingMatlID");
                    break;
                case Tubing.TUBING_MATL:
                    dbComm.CommandText = "ALTADOR_TubingMatl";
                    strList.Add("iLanguageID");
                    break;
            }
            // Same binding and ValvFast branch as the other overloads.
            AddtoParamCollection(dbComm.Parameters, Configuration, strList);
            if (Configuration.bIsValvFast)
            {
                arrDr = FilterForValvFast(Configuration, dbComm);
                rs = ConvertToRecordset(arrDr);
            }
            else
            {
                rs = ToRecordset(dbComm);
            }
            return rs;
        }

        /// <summary>
        /// Runs ALTADOR_Severity with the message number as its one unnamed parameter; bIsValvFast
        /// plays no part, and null comes back when no row matches.
        /// </summary>
        public Recordset GetSizingMessageSeverity(int MessageNumber)
        {
            dbComm.CommandType = CommandType.StoredProcedure;
            dbComm.CommandText = "ALTADOR_Severity";
            // Cleared because this method adds its parameter directly rather than through
            // AddtoParamCollection, which would otherwise have cleared the collection.
            dbComm.Parameters.Clear();
            DbParameter param = dbComm.CreateParameter();
            param.Value = MessageNumber;
            dbComm.Parameters.Add(param);
            return ToRecordset(dbComm);
        }
        /// <summary>
        /// Enumerates every combination of part materials for a configuration by expanding one
        /// field at a time. Each stage runs GetOptions for every configuration from the previous
        /// stage and, for fields holding -9999, clones one configuration per returned row. Example:
        /// 2 bonnet materials and 3 body stud materials for each give 6 configurations after the
        /// second stage; every later stage multiplies again, so the query count grows with the
        /// product of option counts.
        /// </summary>
        public Recordset GetActuatorSizingData(IConfiguration Configuration)
        {
            Recordset rs = new ADODB.Recordset();
            List<IConfiguration> baseConfigs = new List<IConfiguration>();
            List<IConfiguration> starterConfigs = new List<IConfiguration>();
            // The first stage starts from the caller's configuration alone; its option query also
            // passes through FilterForValvFast when bIsValvFast is set, as every stage does.
            rs = this.GetOptions(Configuration, Materials.BONNET_MATL);
            // A null result is only logged; GenerateConfigsWithIDs then drops the configuration if
            // its iBonnetMatlID holds -9999, or passes it through unchanged otherwise.
            if (rs == null)
            {
                System.Console.WriteLine("Could not find Bonnet Materials for IQueryInput");
            }
            starterConfigs = GenerateConfigsWithIDs("iBonnetMatlID", rs, Configuration);
            //Get Body Stud Materials
            foreach (IConfiguration baseConfig in starterConfigs)
            {
                rs = this.GetOptions(baseConfig, Materials.BODY_STUD_MATL);
                if (rs == null)
                {
                    System.Console.WriteLine("Could not find Body Stud Materials for IQueryInput");
                }
                // Each configuration contributes its own expansion, so configurations with
                // different bonnet materials can receive different stud lists.
                baseConfigs.AddRange(GenerateConfigsWithIDs("iBodyStudMatlID", rs, baseConfig).ToArray());
            }
            // The two lists alternate as source and destination: each stage reads one, fills the
            // other, then the source is cleared for the stage after.
            starterConfigs.Clear();
            //Get Bonnet Types
            foreach (IConfiguration baseConfig in baseConfigs)
            {
                // Bonnet types are expanded only now, so the bonnet material and body stud queries
                // above were bound with whatever iBonnetTypeID the caller passed in.
                rs = this.GetOptions(baseConfig, Sizing.VALVE_BONNET_TYPE);
                if (rs == null)
                {
                    System.Console.WriteLine("Could not find Bonnet Types for IQueryInput");
                }
                starterConfigs.AddRange(GenerateConfigsWithIDs("iBonnetTypeID", rs, baseConfig).ToArray());
            }
            baseConfigs.Clear();
            //Get Body Nut Materials
            foreach (IConfiguration baseConfig in starterConfigs)
            {
                // The body nut query reads iBodyStudMatlID, which is set by this point from the
                // stud stage.
                rs = this.GetOptions(baseConfig, Materials.BODY_NUT_MATL);
                if (rs == null)
                {
                    System.Console.WriteLine("Could not find Body Nuts for IQueryInput");
                }
                baseConfigs.AddRange(GenerateConfigsWithIDs("iBodyNutMatlID", rs, baseConfig).ToArray());
            }
            starterConfigs.Clear();
            //Get Bellows Materials
            foreach (IConfiguration baseConfig in baseConfigs)
            {
                rs = this.GetOptions(baseConfig, Sizing.VALVE_BELLOWS_MATERIAL);
                if (rs == null)
                {
                    System.Console.WriteLine("Could not find Bellows Materials for IQueryInput");
                }
                starterConfigs.AddRange(GenerateConfigsWithIDs("iBellowsMatlID", rs, baseConfig).ToArray());
            }
            baseConfigs.Clear();
            //Get Stem Materials
            foreach (IConfiguration baseConfig in starterConfigs)
            {
                // The standard stem query binds iBellowsMatlID, set by the bellows stage just
                // before.
                rs = this.GetOptions(baseConfig, Sizing.STEM_MATERIAL);
                if (rs == null)
                {
                    System.Console.WriteLine("Could not find Stem Materials for IQueryInput");
                }
                baseConfigs.AddRange(GenerateConfigsWithIDs("iStemMatlID", rs, baseConfig).ToArray());
            }
            starterConfigs.Clear();
            //Get Plug Materials
            foreach (IConfiguration baseConfig in baseConfigs)
            {
                rs = this.GetOptions(baseConfig, Sizing.PLUG_MATERIAL);
                if (rs == null)
                {
                    System.Console.WriteLine("Could not find Plug Materials for IQueryInput");
                }
                starterConfigs.AddRange(GenerateConfigsWithIDs("iPlugMatlID", rs, baseConfig).ToArray());
            }
            baseConfigs.Clear();
            //Get Seat Materials
            foreach (IConfiguration baseConfig in starterConfigs)
            {
                // The standard seat query reads iPlugMatlID, filled by the plug stage.
                rs = this.GetOptions(baseConfig, Sizing.SEAT_MATERIAL);
                if (rs == null)
                {
                    System.Console.WriteLine("Could not find Seat Materials for IQueryInput");
                }
                baseConfigs.AddRange(GenerateConfigsWithIDs("iSeatMatlID", rs, baseConfig).ToArray());
            }
            starterConfigs.Clear();
            //Get Cage Materials
            foreach (IConfiguration baseConfig in baseConfigs)
            {
                rs = this.GetOptions(baseConfig, Materials.CAGE_MATL);
                if (rs == null)
                {
                    System.Console.WriteLine("Could not find Cage Materials for IQueryInput");
                }
                starterConfigs.AddRange(GenerateConfigsWithIDs("iCageMatlID", rs, baseConfig).ToArray());
            }
            baseConfigs.Clear();
            //Get Packing Materials
            foreach (IConfiguration baseConfig in starterConfigs)
            {
                // This stage uses the GS packing query from the Sizing overload, which binds
                // iPackingGroupID.
                rs = this.GetOptions(baseConfig, Sizing.GS_PACKING_MATERIAL);
                if (rs == null)
                {
                    System.Console.WriteLine("Could not find Packing Materials for IQueryInput");
                }
                baseConfigs.AddRange(GenerateConfigsWithIDs("iPackingMatlID", rs, baseConfig).ToArray());
            }
            starterConfigs.Clear();
            //Get Bushing Materials
            foreach (IConfiguration baseConfig in baseConfigs)
            {
                // The standard bushing query reads the cage material set in the previous stage.
                rs = this.GetOptions(baseConfig, Materials.BUSHING_MATL);
                if (rs == null)
                {
                    System.Console.WriteLine("Could not find Bushing Materials for IQueryInput");
                }
                starterConfigs.AddRange(GenerateConfigsWithIDs("iBushingMatlID", rs, baseConfig).ToArray());
            }
            baseConfigs.Clear();
            //Get Packing-O-ring Materials
            foreach (IConfiguration baseConfig in starterConfigs)
            {
                rs = this.GetOptions(baseConfig, Materials.PACKING_ORING_MATL);
                if (rs == null)
                {
                    System.Console.WriteLine("Could not find Packing O-ring Materials for IQueryInput");
                }
                // The final stage writes into baseConfigs, the list the table below is built from.
                baseConfigs.AddRange(GenerateConfigsWithIDs("iPackingOringMatlID", rs, baseConfig).ToArray());
            }
            //Generate our Datatable, which we will merge into a recordset
            DataTable dt = new DataTable();
            // Each ID column sits next to the name column that GenerateConfigsWithIDs fills for
            // it, for example iBonnetMatlID beside sBonnetMatl.
            List<string> columnsStrings = new List<string>();
            //Add column names
            columnsStrings.Add("iBonnetTypeID");
            columnsStrings.Add("sBonnetType");
            columnsStrings.Add("iBellowsMatlID");
            columnsStrings.Add("sBellowsMatl");
            columnsStrings.Add("iStemMatlID");
            columnsStrings.Add("sStemMatl");
            columnsStrings.Add("iPlugMatlID");
            columnsStrings.Add("sPlugMatl");
            columnsStrings.Add("iSeatMatlID");
            columnsStrings.Add("sSeatMatl");
            columnsStrings.Add("iCageMatlID");
            columnsStrings.Add("sCageMatl");
            columnsStrings.Add("iBonnetMatlID");
            columnsStrings.Add("sBonnetMatl");
            columnsStrings.Add("iBodyStudMatlID");
            columnsStrings.Add("sBodyStudMatl");
            columnsStrings.Add("iBodyNutMatlID");
            columnsStrings.Add("sBodyNutMatl");
            columnsStrings.Add("iPackingMatlID");
            columnsStrings.Add("sPackingMatl");
            columnsStrings.Add("iBushingMatlID");
            columnsStrings.Add("sBushingMatl");
            columnsStrings.Add("iPackingOringMatlID");
            columnsStrings.Add("sPackingOringMatl");
            // Columns.Add with only a name creates string columns, so the table holds every value
            // as text.
            foreach (string item in columnsStrings)
            {
                dt.Columns.Add(item);
            }
            //Fill out our datatable with each possible combination of ID+names
            for (int i=0; i < baseConfigs.Count; i++)
            {
                // ToObjectArray reads the same names in the same order, so each value lands in its
                // own column; a name with no matching field yields null.
                dt.Rows.Add(this.ToObjectArray(baseConfigs[i], columnsStrings));
            }
            baseConfigs.Clear();
            starterConfigs.Clear();
            DataView dv = new DataView(dt);
            // ToTable(true, ...) keeps only distinct rows, so configurations that differ only in
            // fields outside these 24 columns collapse into one row.
            dt = dv.ToTable(true, columnsStrings.ToArray());
            return ConvertToRecordset(dt);
        }
        #region Static Database Methods

        /// <summary>
        /// Gets a populated dataTable. If the query returns nothing, the dataTable is empty. If an error occurs, the datatable is returned empty.
        /// </summary>
        /// <param name="dataConn">The connection to the intended database.</param>
        /// <param name="query">The query to be sent to the connected database on execution.</param>
        /// <returns>A DataTable populated with the results of the query.</returns>
        public static DataTable GetDataTable(DbConnection dataConn, string query)
        {
            // A null or closed connection gives an empty table instead of an exception; an open
            // connection in a broken state is not checked.
            if (dataConn == null || dataConn.State == ConnectionState.Closed) return new DataTable();
            //Make the command that will retrieve the data
            DbCommand cmd = dataConn.CreateCommand();
            cmd.CommandText = query;

            //Get the data
            DbDataReader dbReader = null;
            DataTable dt = new DataTable();

            try
            {
                //Get the data
                dbReader = cmd.ExecuteReader();
                // Load reads all rows and builds the column schema from the reader.
                dt.Load(dbReader);
                return dt;
            }
            catch (DbException)
            {
                // Only DbException becomes an empty table; any other exception still propagates
                // after the finally block runs.
                dt.Dispose();
                return new DataTable();
            }
            finally
            {//Clean up
                // The finally block runs on both return paths, so the reader and command are
                // released whether the query worked or not.
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }



        }


        /// <summary>
        /// Gets a populated dataTable. If the query returns nothing, the dataTable is empty. If an error occurs, the datatable is returned empty.
        /// </summary>
        /// <param name="adcDataConn">The connection to the intended database.</param>
        /// <param name="asQueryName">The text of the query to be sent to the connected database.</param>
        /// <param name="asParamNames">Multiple values allowed, matching to asParamVals. An array of the full parameter names (including the "@" symbol) that should be passed to the query.</param>
        /// <param name="asParamVals">Multiple values allowed, matching to asParamNames. An array of the values of the parameters to be passed, in an order that matches their withparameter names. </param>
        /// <returns></returns>
        public static DataTable GetDataTableFromQuery(DbConnection adcDataConn, string asQueryName, string[] asParamNames, string[] asParamVals)
        {
            // Returns an empty table at once when the connection is null, the query text is empty
            // or either array is empty; null arrays throw here instead.
            if (adcDataConn == null || asQueryName == "" || asParamNames.Length == 0 || asParamVals.Length == 0)
                return new DataTable();

            //Make the command that will retrieve the data
            DbCommand cmd = adcDataConn.CreateCommand();
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = asQueryName;


            //Add the parameters.
            for (int i = 0; i < asParamNames.Length; i++)
            {
                // Names and values are paired by index, so asParamVals needs at least as many
                // entries as asParamNames. With the OLE DB provider the names are not used for
                // matching, and position decides which ? each value fills.
                DbParameter param = cmd.CreateParameter();
                param.ParameterName = asParamNames[i];
                // DbType.Object leaves the conversion of each string value to the provider.
                param.DbType = DbType.Object;
                param.Value = asParamVals[i];
                cmd.Parameters.Add(param);
            }

            //Get the data
            DbDataReader dbReader = null;
            DataTable dt = new DataTable();

            try
            {
                //Get the data
                dbReader = cmd.ExecuteReader();
                dt.Load(dbReader);
                return dt;
            }
            catch (DbException)
            {
                // A failed query disposes the partly filled table and hands back a fresh empty
                // one.
                dt.Dispose();
                return new DataTable();
            }
            finally
            {//Clean up
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                }
                if (cmd != null)
                {
                    cmd.Dispose();
                }
            }


        }

        /// <summary>
        /// Gets a populated dataTable for a query whose values are passed as positional (?) parameters, in order.
        /// If an error occurs, the datatable is returned empty.
        /// </summary>
        private static DataTable GetDataTable(DbConnection dataConn, string query, object[] values)
        {
            // Same contract as the public overload, but takes the values as positional parameters
            // in the order given, one per ? marker.
            if (dataConn == null || dataConn.State == ConnectionState.Closed) return new DataTable();
            //Make the command that will retrieve the data
            DbCommand cmd = dataConn.CreateCommand();
            cmd.CommandText = query;

            //Add the parameters.
            foreach (object value in values)
            {
                // No name and no DbType are set, so the provider infers each type from the value,
                // which ToQueryValue has already made an int, double, bool, string or DBNull.
                DbParameter param = cmd.CreateParameter();
                param.Value = value;
                cmd.Parameters.Add(param);
            }

            DbDataReader dbReader = null;
            DataTable dt = new DataTable();

            try
            {
                //Get the data
                dbReader = cmd.ExecuteReader();
                dt.Load(dbReader);
                return dt;
            }
            catch (DbException)
            {
                dt.Dispose();
                return new DataTable();
            }
            finally
            {//Clean up
                if (dbReader != null)
                {
                    dbReader.Close();
                    dbReader.Dispose();
                }
                // The command is always created above, so it is disposed without a null check.
                cmd.Dispose();
            }
        }


        #endregion

        #region Non-Public Methods

        // this function maps System data types
        // to database ready types. There is no built-in
        // function for this!
        // would have to update this function
        // if/when additional types are encountered
        // throughout our quires.
        private DbType MapSystemTypeToDbType(string SystemType)
        {
            // Maps a field's full type name to the DbType used for its parameter. Byte and Char
            // widen to Int32; any name not listed, such as System.Decimal, falls back to Object.
            DbType DbTypeResult = DbType.Object;

            switch (SystemType)
            {
                case "System.Boolean":
                    return DbType.Boolean;
                // Byte and Char have no own case in the mapping and are sent as 32-bit integers.
                case "System.Byte":
                    return DbType.Int32;
                case "System.Char":
                    return DbType.Int32;
                case "System.Double":
                    return DbType.Double;
                case "System.Int32":
                    return DbType.Int32;
                case "System.Int64":
                    return DbType.Int64;
                case "System.Object":
                    return DbType.Object;
                case "System.String":
                    return DbType.String;
                default:
                    return DbTypeResult;
            }
        }

        
        // systematically pass the requested configuration fields as parameters
        // use reflection for this
        private void AddtoParamCollection(DbParameterCollection ParameterCollection, IConfiguration inIQ, List<string> StringList)
        {
            // An empty list leaves the collection untouched, which is what lets the parameter
            // added directly for the unit-of-measure options survive.
            if (StringList.Count > 0)
            {
                ParameterCollection.Clear();
                FieldInfo[] fields = inIQ.GetType().GetFields();
                for (int i = 0; i < StringList.Count; i++)
                {
                    // Only public fields are found; a name with no field is skipped silently,
                    // which moves every later value one position earlier.
                    FieldInfo field = inIQ.GetType().GetField(StringList[i]);
                    if (!(field == null))
                    {
                        // The parameter is created from dbComm whichever collection was passed in;
                        // every call in this class passes dbComm.Parameters.
                        DbParameter param = dbComm.CreateParameter();
                        // Leading d and i characters are trimmed: iValveModelID becomes
                        // @ValveModelID and dMinTempF becomes @MinTempF, while bIsNace keeps its
                        // prefix as @bIsNace.
                        param.ParameterName = "@" + field.Name.TrimStart(new char[] { 'd', 'i' });
                        param.DbType = MapSystemTypeToDbType(field.FieldType.ToString());
                        // The value is read at call time, so later changes to the configuration do
                        // not affect this parameter.
                        param.Value = field.GetValue(inIQ);
                        ParameterCollection.Add(param);
                    }
                }
            }
        }
        /// <summary>
        /// Tells whether a valve model appears in the star-model list by running ALTADOR_StarValves
        /// on dbComm. The list is read again on every call, and afterwards dbComm holds that
        /// query's SQL text with no parameters until the caller resets it.
        /// </summary>
        private bool IsStarModel(int ValveModelID)
        {
            bool result = false;
            dbComm.Parameters.Clear();
            dbComm.CommandType = CommandType.Text;
            dbComm.CommandText = "ALTADOR_StarValves";
            // The key is resolved through dict here because this query runs directly rather than
            // through ToRecordset.
            string queryText = dict[dbComm.CommandText];
            dbComm.CommandText = queryText;
            dbReader = dbComm.ExecuteReader();
            // Rows are scanned only until the model ID matches.
            if (dbReader.HasRows && !(dbReader == null))
            {
                while (dbReader.Read())
                {
                    int ScoreColumn = dbReader.GetOrdinal("VALVE_MODEL_ID");
                    // Both sides are compared as text, so a stored VALVE_MODEL_ID of 12 matches
                    // ValveModelID 12 whatever the column's numeric type.
                    if (ValveModelID.ToString().Equals(dbReader.GetValue(ScoreColumn).ToString()))
                    {
                        result = true;
                        // Closed before the early return so dbComm is free for the option query
                        // that GetOptions runs next.
                        dbReader.Close();
                        return result;
                    }
                }
            }
            if (!dbReader.IsClosed)
            {
                dbReader.Close();
            }
            return result;
        }
        /// <summary>
        /// Runs the command's stored query and copies the rows into an in-memory Recordset whose
        /// fields are all variants. An empty CommandText skips the query and returns an empty,
        /// unopened Recordset; a query with no rows returns null.
        /// </summary>
        private ADODB.Recordset ToRecordset(DbCommand Command)
        {
            ADODB.Recordset rs = new ADODB.Recordset();
            if (!Command.CommandText.Equals(""))
            {
                // The key is replaced by its SQL text on the command itself, so the same command
                // cannot be passed here twice without resetting CommandText to a key.
                string queryText = dict[Command.CommandText];
                Command.CommandText = queryText;
                Command.CommandType = CommandType.Text;
                // KeyInfo asks the provider for key column information along with the rows.
                dbReader = Command.ExecuteReader(CommandBehavior.KeyInfo);
                using (dbReader)
                {
                    if (!dbReader.IsClosed && dbReader.HasRows && !(dbReader == null))
                    {
                        object[] result = new Object[dbReader.FieldCount];
                        object[] fieldname = new Object[dbReader.FieldCount];

                        for (int i = 0; i < dbReader.FieldCount; i++)
                        {
                            fieldname[i] = dbReader.GetName(i);
                            // Each field is an adVariant whose defined size is the length of its
                            // name, not of its data; a column named NAME gets size 4.
                            rs.Fields.Append(fieldname[i].ToString(), ADODB.DataTypeEnum.adVariant, fieldname[i].ToString().Length, ADODB.FieldAttributeEnum.adFldFixed, Type.Missing);
                        }
                        // Opened with no source or connection, so the Recordset lives only in
                        // memory and AddNew simply appends rows.
                        rs.Open(Type.Missing, Type.Missing, ADODB.CursorTypeEnum.adOpenUnspecified, ADODB.LockTypeEnum.adLockUnspecified, -1);
                        while (dbReader.Read())
                        {
                            dbReader.GetValues(result);
                            // GetValues fills the same array for every row; AddNew takes the
                            // current values of that array for each new record.
                            rs.AddNew(fieldname, result);
                        }
                    }
                    else
                    {
                        // No rows means null, which callers test for; GetActuatorSizingData logs
                        // it and GenerateConfigsWithIDs handles it.
                        rs = null;
                    }
                    // Parameters are cleared only on this path; with an empty CommandText they
                    // stay as they were.
                    Command.Parameters.Clear();
                    dbReader.Close();
                }
            }
            return rs;
        }
        private string PrintList(DbParameterCollection list)
        {
            string result = "";
            for (int i = 0; i < list.Count; i++)
            {
                result += list[i].ToString() + " = " + list[i].Value + "\n";
            }
            return result;
        }
        /// <summary>
        /// Runs a stored query into a DataTable with typed columns, returning null when it finds no
        /// rows.
        /// </summary>
        private DataTable ToDataTable(DbCommand Command)
        {
            DataTable dataTable = new DataTable();
            // The key is read from dbComm, not from Command; every call in this class passes
            // dbComm, so the two are the same object.
            string queryText = dict[dbComm.CommandText];
            Command.CommandText = queryText;
            Command.CommandType = CommandType.Text;
            try
            {
                dbReader = Command.ExecuteReader();
                if (!dbReader.IsClosed & dbReader.HasRows & !(dbReader == null))
                {
                    for (int i = 0; i < dbReader.FieldCount; i++)
                    {
                        // Column types come from the reader, so IDs stay numeric, which the In
                        // filter built by FilterForValvFast relies on.
                        dataTable.Columns.Add(dbReader.GetName(i), dbReader.GetFieldType(i));
                    }
                    object[] result = new object[dbReader.FieldCount];
                    while (dbReader.Read())
                    {
                        dbReader.GetValues(result);
                        dataTable.Rows.Add(result);
                    }
                }
                else
                {
                    // Null instead of an empty table when no rows come back; FilterForValvFast
                    // treats that as nothing to filter or nothing passing.
                    dataTable = null;
                }
                dbReader.Close();
                return dataTable;
            }
            catch (Exception ex)
            {
                throw(ex);
            }
        }
        /// <summary>
        /// Joins the first column of each row into a comma list for a DataTable In filter: rows 3,
        /// 7 and 12 give "3, 7, 12". A null or empty table gives an empty string.
        /// </summary>
        private string CreateFilterCriteria(DataTable inDt)
        {
            string criteria = "";
            if (inDt != null)
            {
                if (inDt.Rows.Count > 0)
                {
                    foreach (DataRow DR in inDt.Rows)
                    {
                        // Values are inserted unquoted, which suits numeric IDs in the Select
                        // expression.
                        criteria += DR.ItemArray[0] + ", ";
                    }
                }
            }
            // Removes the trailing ", " left by the loop.
            criteria = criteria.TrimEnd(new char[] { ',', ' ' });
            return criteria;
        }
        /// <summary>
        /// Copies a Recordset into a DataTable with untyped (string) columns; a null Recordset or
        /// one without fields gives an empty table.
        /// </summary>
        private DataTable ToDataTable(ADODB.Recordset rsInMethod)
        {
            DataTable dataTable = new DataTable();
            if (!(rsInMethod == null) && rsInMethod.Fields.Count > 0)
            {
                // Rewinds first, so the whole Recordset is read whatever its current position.
                rsInMethod.MoveFirst();
                for (int i = 0; i < rsInMethod.Fields.Count; i++)
                {
                    dataTable.Columns.Add(rsInMethod.Fields[i].Name);
                }
                while (!rsInMethod.EOF)
                {
                    DataRow dr = dataTable.NewRow();
                    for (int i = 0; i < rsInMethod.Fields.Count; i++)
                    {
                        // Values are copied by field name, so the column order follows the
                        // Recordset's fields.
                        dr[rsInMethod.Fields[i].Name] = rsInMethod.Fields[i].Value;
                    }
                    dataTable.Rows.Add(dr);
                    rsInMethod.MoveNext();
                }
            }
            return dataTable;
        }
        // This function is used to convert a DT into a Recordset
        private ADODB.Recordset ConvertToRecordset(DataTable inDT)
        {
            // Copies a DataTable into an in-memory Recordset with variant fields. A null table
            // gives null; a table without columns gives an unopened, empty Recordset.
            ADODB.Recordset rs = new ADODB.Recordset();
            try
            {
                if (inDT != null)
                {
                    if (inDT.Columns.Count > 0)
                    {
                        object[] columnNames = new object[inDT.Columns.Count];
                        for (int i = 0; i < inDT.Columns.Count; i++)
                        {
                            columnNames[i] = inDT.Columns[i].ColumnName;
                            // The column's MaxLength becomes the defined size; a column with no
                            // limit reports -1.
                            rs.Fields.Append(inDT.Columns[i].ColumnName, ADODB.DataTypeEnum.adVariant, inDT.Columns[i].MaxLength, ADODB.FieldAttributeEnum.adFldFixed, Type.Missing);
                        }
                        // Opened with no connection, like ToRecordset, so rows are only appended
                        // in memory.
                        rs.Open(Type.Missing, Type.Missing, ADODB.CursorTypeEnum.adOpenDynamic, ADODB.LockTypeEnum.adLockOptimistic, -1);
                        foreach (DataRow dr in inDT.Rows)
                        {
                            rs.AddNew(columnNames, dr.ItemArray);
                        }
                    }
                }
                else
                {
                    rs = null;
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return rs;
        }
        // Used to convert a DataRow[] into a Recordset
        private ADODB.Recordset ConvertToRecordset(DataRow[] ArrayDr)
        {
            // Copies an array of rows into an in-memory Recordset, taking the field list from the
            // table of the first row. An empty array gives null, a null array an unopened empty
            // Recordset.
            ADODB.Recordset rs = new ADODB.Recordset();
            try
            {
                if (ArrayDr != null)
                {
                    if (ArrayDr.Length > 0)
                    {
                        // All rows are read against the first row's table, so every row in the
                        // array is expected to come from that same table.
                        object[] columnNames = new object[ArrayDr[0].Table.Columns.Count];
                        for (int i = 0; i < ArrayDr[0].Table.Columns.Count; i++)
                        {
                            columnNames[i] = ArrayDr[0].Table.Columns[i].ColumnName;
                            rs.Fields.Append(ArrayDr[0].Table.Columns[i].ColumnName, ADODB.DataTypeEnum.adVariant, ArrayDr[0].Table.Columns[i].MaxLength, ADODB.FieldAttributeEnum.adFldFixed, Type.Missing);
                        }
                        rs.Open(Type.Missing, Type.Missing, ADODB.CursorTypeEnum.adOpenDynamic, ADODB.LockTypeEnum.adLockOptimistic, -1);
                        for (int i = 0; i < ArrayDr.GetLength(0); i++)
                        {
                            rs.AddNew(columnNames, ArrayDr[i].ItemArray);
                        }
                    }
                    else
                    {
                        // An empty array gives null, which is what GetOptions returns when no row
                        // passed the ValvFast filter.
                        rs = null;
                    }
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            return rs;
        }
        /// <summary>
        /// Builds the cross product of two Recordsets: every row of rs1 paired with every row of
        /// rs2, with the columns of rs1 followed by those of rs2. Material and rank columns get
        /// AttributeName as a prefix.
        /// </summary>
        private ADODB.Recordset MergeRecordsets(ADODB.Recordset rs1, ADODB.Recordset rs2, string AttributeName)
        {
            ADODB.Recordset rs = new ADODB.Recordset();

            int i = 0;
            if (!(rs1 == null || rs2 == null) || (rs1.Fields.Count > 0 && rs2.Fields.Count > 0))
            {
                // Both inputs are rewound when open, because the nested loops below read them from
                // their first rows.
                if (rs1.State == (int)ObjectStateEnum.adStateOpen) { rs1.MoveFirst(); }
                if (rs2.State == (int)ObjectStateEnum.adStateOpen) { rs2.MoveFirst(); }

                /* This section just determines if there are any
                meaningful recordsets to iterate through and merge */
                if (rs1.Fields.Count > 0)
                {
                    if (rs2.Fields.Count > 0)
                    {
                        // The name array holds rs1's names then rs2's; 3 fields and 2 fields give
                        // 5 entries, entries 3 and 4 taken from rs2's fields 0 and 1.
                        int NumberOfColumns = rs1.Fields.Count + rs2.Fields.Count;
                        object[] columnNames = new object[NumberOfColumns];

                        /* Start Column Names for Table */
                        for (i = 0; i < NumberOfColumns; i++)
                        {
                            if (i < rs1.Fields.Count)
                            {
                                columnNames[i] = rs1.Fields[i].Name;
                                // MATERIAL_ID, MATERIAL, GENERIC_MATERIAL and RANK are prefixed:
                                // AttributeName "Plug" turns MATERIAL into Plug_MATERIAL, so
                                // material columns of different parts can sit side by side.
                                if (rs1.Fields[i].Name.ToUpperInvariant().Equals("MATERIAL_ID") || rs1.Fields[i].Name.ToUpperInvariant().Equals("MATERIAL") || rs1.Fields[i].Name.ToUpperInvariant().Equals("GENERIC_MATERIAL") || rs1.Fields[i].Name.ToUpperInvariant().Equals("RANK"))
                                    columnNames[i] = AttributeName + "_" + columnNames[i];
                                // A name already present in the result, compared ignoring case, is
                                // not appended a second time.
                                if (!RecordsetFieldsMatchString(rs,columnNames[i].ToString()))
                                    rs.Fields.Append(columnNames[i].ToString(), ADODB.DataTypeEnum.adVariant, rs1.Fields[i].DefinedSize, ADODB.FieldAttributeEnum.adFldFixed, Type.Missing);
                            }
                            else
                            {
                                int j = i - rs1.Fields.Count;
                                columnNames[i] = rs2.Fields[j].Name;
                                if (rs2.Fields[j].Name.ToUpperInvariant().Equals("MATERIAL_ID") || rs2.Fields[j].Name.ToUpperInvariant().Equals("MATERIAL") || rs2.Fields[j].Name.ToUpperInvariant().Equals("GENERIC_MATERIAL") || rs2.Fields[j].Name.Equals("RANK"))
                                    columnNames[i] = AttributeName + "_" + columnNames[i];
                                if (!RecordsetFieldsMatchString(rs, columnNames[i].ToString()))
                                    rs.Fields.Append(columnNames[i].ToString(), ADODB.DataTypeEnum.adVariant, rs2.Fields[j].DefinedSize, ADODB.FieldAttributeEnum.adFldFixed, Type.Missing);
                            }
                        }
                        /* End Column Names for Table */
                        rs.Open(Type.Missing, Type.Missing, ADODB.CursorTypeEnum.adOpenDynamic, ADODB.LockTypeEnum.adLockOptimistic, -1);

                        /*For Recordset needed */
                        while (!rs1.EOF)
                        {
                            // Every rs1 row is paired with every rs2 row: 2 rows and 3 rows yield
                            // 6 merged rows.
                            while (!rs2.EOF)
                            {
                                //Merge Columns
                                object[] ColumnValues = MergeColumns(rs1, rs2);
                                rs.AddNew(columnNames, ColumnValues);
                                rs2.MoveNext();
                            }
                            // rs2 is rewound so the next rs1 row is paired with all of it again.
                            rs2.MoveFirst();
                            rs1.MoveNext();
                        }
                        /*End For Recordset needed */
                    }
                    else
                    {
                        // With no fields in rs2 the result is the same object as rs1.
                        rs = rs1;
                    }
                }
                else
                {
                    // With no fields in rs1 the result is the same object as rs2.
                    rs = rs2;
                }
            }
            return rs;
        }
        /// <summary>
        /// Appends the rows of ToBeAdded to Main by field position, adding the fields to Main first
        /// when its field count differs from ToBeAdded's or is zero. Nothing happens when either
        /// argument is null.
        /// </summary>
        private void AppendRecordsets(ADODB.Recordset Main, ADODB.Recordset ToBeAdded)
        {
            if (!(Main == null) && !(ToBeAdded == null))
            {
                object[] columnNames = new object[ToBeAdded.Fields.Count];
                object[] ColumnValues = new object[ToBeAdded.Fields.Count];

                for (int i = 0; i < ToBeAdded.Fields.Count; i++)
                {
                    columnNames[i] = ToBeAdded.Fields[i].Name;
                }
                // Only the counts are compared, not the names, so two Recordsets with equal counts
                // but different names still append by position.
                if (!(Main.Fields.Count > 0 && Main.Fields.Count == ToBeAdded.Fields.Count))
                {
                    for (int i = 0; i < ToBeAdded.Fields.Count; i++)
                    {
                        Main.Fields.Append(columnNames[i].ToString(), ADODB.DataTypeEnum.adVariant, ToBeAdded.Fields[i].DefinedSize, ADODB.FieldAttributeEnum.adFldFixed, Type.Missing);
                    }
                }
                // Main is opened here only if it is still closed, after its fields have been set
                // up.
                if (Main.State == (int)ObjectStateEnum.adStateClosed)
                    Main.Open(Type.Missing, Type.Missing, ADODB.CursorTypeEnum.adOpenDynamic, ADODB.LockTypeEnum.adLockOptimistic, -1);
                // Rows are copied only when the two field counts are equal at this point.
                if (Main.Fields.Count == ToBeAdded.Fields.Count)
                {
                    // Rewinds ToBeAdded so all of its rows are appended.
                    ToBeAdded.MoveFirst();

                    while (!ToBeAdded.EOF)
                    {

                        for (int i = 0; i < ToBeAdded.Fields.Count; i++)
                        {
                            ColumnValues[i] = ToBeAdded.Fields[i].Value;
                        }
                        Main.AddNew(columnNames, ColumnValues);
                        ToBeAdded.MoveNext();
                    }
                }
            }
        }
        /// <summary>
        /// True when any field name equals FieldNameToCheck, ignoring case; a Recordset without
        /// fields gives false.
        /// </summary>
        private bool RecordsetFieldsMatchString(ADODB.Recordset RecordsetToCheck, string FieldNameToCheck)
        {
            bool result = false;
            //Start
            if (RecordsetToCheck.Fields.Count > 0)
            {
                for (int i = 0; i < RecordsetToCheck.Fields.Count; i++)
                {
                    if (RecordsetToCheck.Fields[i].Name.ToUpperInvariant().Equals(FieldNameToCheck.ToUpperInvariant()))
                    {
                        result = true;
                        break;
                    }
                }
            }
            else
            {
                result = false;
            }
            // End
            return result;
        }
        /// <summary>
        /// Like RecordsetFieldsMatchString but matches any field whose name contains the text,
        /// ignoring case: "material" matches PLUG_MATERIAL_ID.
        /// </summary>
        private bool RecordsetFieldsContainString(ADODB.Recordset RecordsetToCheck, string FieldNameToCheck)
        {
            bool result = false;
            //Start
            if (RecordsetToCheck.Fields.Count > 0)
            {
                for (int i = 0; i < RecordsetToCheck.Fields.Count; i++)
                {
                    if (RecordsetToCheck.Fields[i].Name.ToUpperInvariant().Contains(FieldNameToCheck.ToUpperInvariant()))
                    {
                        result = true;
                        break;
                    }
                }
            }
            else
            {
                result = false;
            }
            // End
            return result;
        }
        /// <summary>
        /// Concatenates the current row of rs1 and the current row of rs2 into one value array, in
        /// the same order MergeRecordsets builds its column names.
        /// </summary>
        private object[] MergeColumns(ADODB.Recordset rs1, ADODB.Recordset rs2)
        {
            // The fallback is a one-element array holding null, used when either Recordset is null
            // or has no fields.
            object[] result = new object[1];

            if (!(rs1 == null || rs2 == null) && (rs1.Fields.Count > 0 && rs2.Fields.Count > 0))
            {
                // With 3 and 2 fields, entries 0 to 2 come from rs1 and entries 3 and 4 from rs2's
                // fields 0 and 1.
                result = new object[rs1.Fields.Count + rs2.Fields.Count];
                for (int i = 0; i < result.GetLength(0); i++)
                {
                    if (i < rs1.Fields.Count)
                        result[i] = rs1.Fields[i].Value;
                    else
                        result[i] = rs2.Fields[i - rs1.Fields.Count].Value;
                }
            }
            return result;
        }
        // This is used to convert a List<string> into an object[] datatype
        // This is used with com types that don't have the concept of templated types
        // not a very generic function; uses reflection to use a list of altador field names
        // to extract the data from an item; in this case, used to extract from an IQueryInput
        private object[] ToObjectArray(IConfiguration Configuration, List<string> Items)
        {
            // Reads the named fields of a configuration by reflection into an array in the order
            // of Items; a missing field leaves null in its slot, and an empty list gives an empty
            // array.
            object[] result = new object[0];
            if (Items.Count > 0)
            {
                result = new object[Items.Count];
                for (int i = 0; i < Items.Count; i++)
                {
                    FieldInfo field = Configuration.GetType().GetField(Items[i]);
                    if (!(field == null))
                    {
                        result[i] = field.GetValue(Configuration);
                    }
                }
            }
            return result;
        }
		/**
		* Converts an IQueryInput object to an object array for easy insertion into ADODB.Recordset or as parameters in a query
		* 
		* @param	Configuration	The IQueryInput object to be converted
		* @return	The generated object array
		*/
        private object[] ToObjectArray(IConfiguration Configuration)
        {
            // Reads every public field of the configuration, in the order reflection returns them,
            // into an array.
            FieldInfo[] fieldInfo = Configuration.GetType().GetFields();
            List<object> result = new List<object>();
            if (fieldInfo.Length > 0)
            {
                foreach (FieldInfo field in fieldInfo)
                {
                    result.Add(field.GetValue(Configuration));
                }
            }
            return result.ToArray();
        }
        /// <summary>
        /// Writes a public field by name; a name with no field is ignored, while a value of the
        /// wrong type makes SetValue throw.
        /// </summary>
        private void Set(string FieldtoSet, object value, IConfiguration Configuration)
        {
            FieldInfo field = Configuration.GetType().GetField(FieldtoSet);
            if (!(field == null))
            {
                field.SetValue(Configuration, value);
            }
        }
        /// <summary>
        /// Expands one configuration over the rows of an option Recordset when its target field
        /// holds -9999, or passes it through unchanged when it holds anything else. Column 0 of
        /// each row gives the ID and column 1 the name.
        /// </summary>
        private List<IConfiguration> GenerateConfigsWithIDs(string targetField, ADODB.Recordset RecordSet, IConfiguration BaseConfiguration)
        {
            List<IConfiguration> newConfigs = new List<IConfiguration>();
            FieldInfo field = BaseConfiguration.GetType().GetField(targetField);
            // The result is empty when the field does not exist, or when the Recordset is null and
            // the field holds -9999; a null Recordset with any other value keeps the
            // configuration.
            if (!(field == null || (RecordSet == null && field.GetValue(BaseConfiguration).Equals(-9999))))
            {
                if (field.GetValue(BaseConfiguration).Equals(-9999))
                {
                    // MoveFirst rewinds the Recordset, so all of its rows are used whatever
                    // position an earlier reader left.
                    RecordSet.MoveFirst();
                    while (!RecordSet.EOF)
                    {
                        //VB6 PASSES BY VALUE FOR CONFIGURATION
                        IConfiguration TempConfiguration = BaseConfiguration.Clone();
                        Set(targetField, RecordSet.Fields[0].Value, TempConfiguration);
                        string TempIDName = "s" + targetField.TrimStart(new char[] { 'i' }).TrimEnd(new char[] { 'I', 'D' });
                        Set(TempIDName, RecordSet.Fields[1].Value, TempConfiguration);
                        newConfigs.Add(TempConfiguration);
                        RecordSet.MoveNext();
                    }
                }
                else
                {
                    // A configuration that already holds a real ID is kept as the same object, not
                    // cloned.
                    newConfigs.Add(BaseConfiguration);
                }

            }
            return newConfigs;
        }

        #region Val-Fast Native Queries

        //  IQueryInput and DataLink layer serve as the interface between
        //  VB (and its limitations) and .Net (and its lack of a vb native
        //  database reader type capable of being passed vis VB interop).
        //  
        //  GetVFDataValSpeQ(aTargetField, aoQueryInput, asConnString, ref asIDArrayString)
        //  -  Perform a following query on the "normal" database query table basis.
        //     Include innder vf check in a native, but non-standard way. Return the vf
        //     results as ID values that can then be stored in a Recordset-backed
        //     collection, to provide easy integration with the standard database query
        //     pieces that assemble a complete IQueryInput. Along the way, each object
        //     type for which there is a vf query path will have its own "valid records" list.
        //  GetVFData(aiValveModel, asTargetField, aqiParamsIn, adcDataConn)
        //  -  Pass through to the call below. This version has an abbreviated out param list.
        //     This is used (so far) from GetVFDataValSpeQ().
        //  GetVFData(aiValveModel, asTargetField, aqiParamsIn, adcDataConn, ..., pdOut, dtOracleResultsOut, sVFTableNameOut)
        //  -  Do the native-style query, including a lookup by ALTADOR-style attribute/value
        //     pair in a common Oracle reference collection. Initially, it is desired that
        //     this stream of work be done to fill another, more local collection of "valid"
        //     records representing those targeted objects that meet the vf criteria. This
        //     version has a much fuller out param set for debugging and data monitoring purposes.

        #endregion

        /// <summary>
        /// Returns the IDs of the objects of the target field that pass the VF queries for a configuration.
        /// </summary>
        /// <param name="asTargetField">The name of the field/column in the "Solutions" query table that will be populated with Oracle data.</param>
        /// <param name="aoQueryInput">Contains all of the user-settable parameters associated with the current configuration.</param>
        /// <param name="asConnString">The connection string of the database containing the VF query data.</param>
        /// <param name="asIDArrayString">Receives the comma-separated list of the IDs found, for debug feedback.</param>
        /// <returns>An array of integer values matching the IDs of the requested objects in the solutions database. A value of 0 represents a "not vf" result. An empty array represents a "not vf" collection.</returns>
        public int[] GetVFDataValSpeQ(string asTargetField, IConfiguration aoQueryInput, string asConnString, ref string asIDArrayString)
        {
            //Create a connection to the database/collection of datatables that define our basic rules
            int[] viResults = new int[0];
            // A connection of its own, built from the string passed in, is opened for each call
            // and closed and disposed in the outer finally even when Open or a query throws.
            DbProviderFactory fac = DbProviderFactories.GetFactory("System.Data.OleDb");
            DbConnection dataConn = fac.CreateConnection();
            dataConn.ConnectionString = asConnString;
            // putting statement about try in finally block, according to recommendation of mentor engineer
            // this will allow us to only have a single close() method call
            try // try the connection, query, etc.
            {
                
                dataConn.Open();
                // The valve model ID comes from the configuration itself.
                DataTable dt = GetVFData(aoQueryInput.iValveModelID, asTargetField, aoQueryInput, dataConn);
                try
                {
                    // Null and empty results both leave viResults as the empty array, which
                    // callers read as the field failing the VF check.
                    if (dt != null && dt.Rows.Count > 0)                               //    some good valves, so build result values
                    {
                        // asIDArrayString is reset only when rows exist; with no results it keeps
                        // whatever the caller passed in.
                        asIDArrayString = "";                                          //        (thown in this value for debug feedback)
                        viResults = new int[dt.Rows.Count];                            //
                        for (int j = 0; j < viResults.Length; j++)                     //        Many-to-1-filter allows arb N:1 ID:Oracle val,
                        {                                                              //        but strict 1:1 ID:N value for this query.
                            // Blank IDs become 0: rows "5", "", "12" give [5, 0, 12] and the debug
                            // string "5,0,12". Any other text that is not an integer makes
                            // Convert.ToInt32 throw.
                            viResults[j] = (dt.Rows[j][0].ToString() == "") ? 0 : Convert.ToInt32(dt.Rows[j][0].ToString());
                            asIDArrayString += viResults[j];                           //
                            if (j < viResults.Length - 1) asIDArrayString += ",";      //        Add commas to resultString (just for debug)
                                                                                       //
                        }                                                              //
                    }
                }
                finally
                {
                    // The result table is cleared and disposed after its IDs are copied into the
                    // array.
                    dt.Clear();
                    dt.Dispose();
                }
            }
            finally
            {
                if(dataConn != null)
                {
                    dataConn.Close();
                    dataConn.Dispose();
                }
            }
            

            return viResults;

        }

        /// <summary>
        /// Returns the solution database IDs of the target field's objects that pass the VF queries.
        /// </summary>
        /// <param name="aiValveModel">The ID value of the valve model; must be a lower-level value (not a group, for example).</param>
        /// <param name="asTargetField">The name of the field/column in the "Solutions" query table that will be populated with Oracle data.</param>
        /// <param name="aqiParamsIn">Contains all of the user-settable parameters associated with the current configuration.</param>
        /// <param name="adcDataConn">The open connection to the database containing the VF query data.</param>
        /// <returns>A DataTable of the IDs found.</returns>
        public DataTable GetVFData(int aiValveModel, string asTargetField, IConfiguration aqiParamsIn, DbConnection adcDataConn)
        {
            // Calls the full overload and discards its debug outputs, disposing the intermediate
            // results table it returns.
            string[] queryPDRCtoOracle;
            string queryOracleLookup;
            string[] queryOracleToALTADOR;
            ParamData[] pdOut;
            DataTable dtOracleResults;
            string sVFTableName;
            DataTable result = GetVFData(aiValveModel, asTargetField, aqiParamsIn, adcDataConn, out queryPDRCtoOracle, out queryOracleLookup, out queryOracleToALTADOR, out pdOut, out dtOracleResults, out sVFTableName);
            // The intermediate results are a separate copy from the returned table, so disposing
            // them leaves the result intact.
            if (dtOracleResults != null)
            {
                dtOracleResults.Clear();
                dtOracleResults.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Returns the solution database IDs of the target field's objects that pass the VF queries,
        /// along with the queries and intermediate data used, for debugging purposes.
        /// </summary>
        /// <param name="queryPDRCtoOracle">The queries used to translate the ALTADOR values to Oracle values.</param>
        /// <param name="queryOracleLookup">The queries run against the VF query tables.</param>
        /// <param name="queryOracleToALTADOR">The queries used to translate the Oracle results back to solution database IDs.</param>
        /// <param name="pdOut">Contains the "translated" query values, in approximate ALTADOR names and IDs.</param>
        /// <param name="dtOracleResultsOut">DataTable representing the native-style query results.</param>
        /// <param name="sVFTableNameOut">The names of the VF query tables used for this configuration.</param>
        public DataTable GetVFData(int aiValveModel, string asTargetField, IConfiguration aqiParamsIn, DbConnection adcDataConn, out string[] queryPDRCtoOracle, out string queryOracleLookup, out string[] queryOracleToALTADOR, out ParamData[] pdOut, out DataTable dtOracleResultsOut, out string sVFTableNameOut)
        {
            // Runs every VF table defined for the target field and valve model, intersects the
            // required ones, adds the optional ones, then translates the surviving references into
            // solution IDs. Each debug out parameter accumulates the queries and data of every
            // table in order.
            DataTable dtResults = null;
            // Every public configuration field is turned into a name and value pair once; each VF
            // table then picks the ones it needs.
            ParamData[] allParams = GetParamDataFromQI(aqiParamsIn);
            // The flow direction is read once and used to choose mapping rows for every table.
            int flowDirection = aqiParamsIn.iFlowDirectionID;
            string vfInfoQuery;
            // The table list comes from the VF_PARAM_L query, each entry carrying its parameters
            // in RANK order and its optional flag.
            ArrayList vfQueries = GetVFQueryInfo(aiValveModel, asTargetField, adcDataConn, out vfInfoQuery);

            // Table names are joined for debugging: two tables T1 and T2 give "T1, T2".
            sVFTableNameOut = "";
            for (int i = 0; i < vfQueries.Count; i++)
            {
                VFQueryInfo info = (VFQueryInfo)vfQueries[i];
                sVFTableNameOut += info.sTableName;
                if (i < vfQueries.Count - 1) sVFTableNameOut += ", ";
            }

            queryPDRCtoOracle = new string[0];
            pdOut = new ParamData[0];
            queryOracleLookup = "";
            dtResults = new DataTable();
            DataTable dtOptional = new DataTable();
            DataTable dtRequired = new DataTable();
            // requiredSeen separates the first required table, whose rows are copied, from later
            // ones, which are intersected.
            bool requiredSeen = false;
            try
            {
                foreach (VFQueryInfo info in vfQueries)
                {
                    // Parameters are taken in RANK order for this table and, being structs, are
                    // copies: filling them in leaves allParams untouched, so each table starts
                    // from the plain configuration values.
                    ParamData[] reqParams = GetReqParamData(allParams, info.sParams);
                    string[] refQueries;
                    // Fills sOracleName and sOracleVals for each parameter that has a mapping row
                    // for this model and flow direction.
                    AddOracleRefData(aiValveModel, ref reqParams, adcDataConn, flowDirection, out refQueries);
                    string lookupQuery;
                    // Each lookup returns the distinct values of the target field that satisfy
                    // this table's filters.
                    DataTable dtLookup = LookupOracleResults(asTargetField, info.sTableName, reqParams, adcDataConn, out lookupQuery);
                    try
                    {
                        if (!info.bIsOptional)
                        {
                            // required tables narrow down the results found so far
                            if (dtLookup.Rows.Count == 0)
                                dtRequired.Clear();
                            else if (!requiredSeen)
                                dtRequired = dtLookup.Copy();
                            else
                            {
                                // Walking backwards keeps the remaining indexes valid when Delete
                                // removes a row at once; rows read from the database are only
                                // marked as deleted and go away at AcceptChanges.
                                for (int j = dtRequired.Rows.Count - 1; j >= 0; j--)
                                {
                                    // The value is matched as a quoted string, e.g. for target
                                    // field ValveSeries and value 42 the expression is ValveSeries
                                    // = '42'.
                                    DataRow[] matches = dtLookup.Select(dtRequired.Columns[0].ColumnName + " = '" + dtRequired.Rows[j][0].ToString() + "'");
                                    if (matches.Length == 0) dtRequired.Rows[j].Delete();
                                }
                                // Deleted rows are removed here, so the next required table
                                // intersects only what remains.
                                dtRequired.AcceptChanges();
                            }
                            requiredSeen = true;
                        }
                        else
                        {
                            // optional tables simply add to the list of valid content
                            DataColumn[] keyColumns = new DataColumn[dtLookup.Columns.Count];
                            // Every column becomes part of the primary key, so Merge treats
                            // identical rows as one; with the single target column this
                            // de-duplicates values across optional tables.
                            dtLookup.Columns.CopyTo(keyColumns, 0);
                            dtLookup.PrimaryKey = keyColumns;
                            // preserveChanges true and AddWithKey keep rows already merged and
                            // carry the key over to dtOptional on the first merge.
                            dtOptional.Merge(dtLookup, true, MissingSchemaAction.AddWithKey);
                        }
                    }
                    finally
                    {
                        if (dtLookup != null)
                        {
                            dtLookup.Clear();
                            dtLookup.Dispose();
                        }
                    }
                    // The translation queries and filled-in parameters of this table are appended
                    // to the debug outputs after those of earlier tables.
                    int offset = queryPDRCtoOracle.Length;
                    Array.Resize(ref queryPDRCtoOracle, queryPDRCtoOracle.Length + refQueries.Length);
                    refQueries.CopyTo(queryPDRCtoOracle, offset);
                    offset = pdOut.Length;
                    Array.Resize(ref pdOut, pdOut.Length + reqParams.Length);
                    reqParams.CopyTo(pdOut, offset);
                    // Lookup queries are separated by a blank line in the debug text.
                    queryOracleLookup += lookupQuery + "\n\n";
                }
                // The result is the required intersection followed by the optional rows: required
                // {2,3} and optional {5} give {2,3,5}. With no required tables at all, dtRequired
                // is still the empty table it started as and only optional rows remain.
                dtResults = dtRequired.Copy();
                dtResults.Merge(dtOptional);
            }
            finally
            {
                if (dtRequired != null)
                {
                    dtRequired.Clear();
                    dtRequired.Dispose();
                }
                if (dtOptional != null)
                {
                    dtOptional.Clear();
                    dtOptional.Dispose();
                }
            }
            // Copied before translation, so this output shows the untranslated reference values.
            dtOracleResultsOut = dtResults.Copy();
            // No surviving rows means no translation queries, and the empty table goes back as the
            // result.
            if (dtResults.Rows.Count == 0)
            {
                queryOracleToALTADOR = new string[0];
                return dtResults;
            }
            string[] oracleRefs = new string[dtResults.Rows.Count];
            for (int i = 0; i < dtResults.Rows.Count; i++)
            {
                // Each reference is read from the column named after the target field, which is
                // the column LookupOracleResults selects.
                oracleRefs[i] = dtResults.Rows[i][asTargetField].ToString();
            }
            // The returned table holds solution IDs, not the reference values collected above.
            dtResults = TranslateOracleRefsToValSpeQIDs(asTargetField, oracleRefs, adcDataConn, out queryOracleToALTADOR);
            return dtResults;
        }

        #region Val-Fast Native Methods

        //very handy now, less needed when the time comes to use native lookup queries for everything
        /// <summary>
        /// Returns the ALTADOR-style variable name for the value represented by a given Aurora (PromptALTADOR) and ADO.Net (for queries) variable name.
        /// </summary>
        /// <param name="param">The parameter for which you want the ALTADOR name.</param>
        /// <returns>String ALTADOR-style variable name.</returns>
        private string ALTADORParamName(DbParameter param)
        {
            //Prepend per-type marker
            string work = param.ParameterName.TrimStart(new char[] { '@' });
            // Rebuilds a prefixed field name from an SQL parameter: @ValveModelID with DbType
            // Int32 gives iValveModelID, @MinTempF with Double gives dMinTempF; any other DbType
            // returns the bare name without a prefix.
            switch (param.DbType)
            {
                case DbType.String:
                    return work = "s" + work;
                case DbType.Int32:
                    return work = "i" + work;
                case DbType.Boolean:
                    return work = "b" + work;
                case DbType.Double:
                    return work = "d" + work;
                default:
                    return work;
            }
        }

        /// <summary>
        /// Returns the SQL-style parameter name for the ALTADOR parameter given.
        /// </summary>
        /// <param name="PDRCname">The ALTADOR-style variable name to convert to SQl.</param>
        /// <returns>String SQL-style variable name.</returns>
        private string SQLParamName(string PDRCname)
        {
            //Strip off ALTADOR markers
            string result = PDRCname.TrimStart(new char[] { 'd', 'i' });
            //SQL markers
            result = "@" + result;
            // Turns a prefixed field name into an SQL parameter name: dMinTempF gives @MinTempF
            // and iValveModelID gives @ValveModelID; a b prefix is kept, so bIsNace gives
            // @bIsNace.
            return result;
        }

        /// <summary>
        /// Runs the lookup of the target field in a VF query table, for the Oracle values of the given parameters.
        /// </summary>
        private DataTable LookupOracleResults(string asTargetField, string asTableName, ParamData[] apdParams, DbConnection adcDataConn, out string queryOut)
        {
            // Builds a SELECT DISTINCT of the target field from one VF table, limited to rows
            // whose EFFECTIVITY is 'Valid' and to one IN list per parameter, and runs it with the
            // values as positional parameters.
            DataTable result = new DataTable();
            List<object> values = new List<object>();
            // Example: one parameter with sOracleName X and sOracleVals {"A","B"} gives SELECT
            // DISTINCT [ValveSeries] FROM [T] WHERE (EFFECTIVITY = 'Valid') AND (X IN (?,?)); with
            // A and B bound in that order.
            string query = "SELECT DISTINCT [" + asTargetField + "]\nFROM [" + asTableName + "]\nWHERE (EFFECTIVITY = 'Valid')\n";
            for (int i = 0; i < apdParams.Length; i++)
            {
                // The column name is written into the SQL text as it is; only the values go
                // through parameters.
                query += " AND (" + apdParams[i].sOracleName + " IN (";
                // Every parameter needs sOracleVals filled by AddOracleRefData, since its length
                // sets the number of ? markers.
                for (int j = 0; j < apdParams[i].sOracleVals.Length; j++)
                {
                    query += "?";
                    values.Add(apdParams[i].sOracleVals[j]);
                    if (j < apdParams[i].sOracleVals.Length - 1) query += ",";
                }
                query += "))\n";
                // The semicolon follows only the last condition; with no parameters the query ends
                // after the EFFECTIVITY clause with none.
                if (i == apdParams.Length - 1) query += ";";
            }
            queryOut = query;
            // A database error comes back as an empty table, which a required table then treats as
            // no matches.
            result = GetDataTable(adcDataConn, query, values.ToArray());
            return result;
        }

        /// <summary>
        /// Returns the parameters named in asReqParamNames, in that order.
        /// </summary>
        private ParamData[] GetReqParamData(ParamData[] apdAllParams, string[] asReqParamNames)
        {
            // Picks, in the order of asReqParamNames, the parameters whose names match ignoring
            // case; names without a match are left out, so the result can be shorter than the list
            // asked for.
            ParamData[] result = new ParamData[0];
            ArrayList found = new ArrayList();
            foreach (string name in asReqParamNames)
            {
                foreach (ParamData param in apdAllParams)
                {
                    // Only the first parameter with a matching name is taken for each requested
                    // name.
                    if (param.sALTADORName.ToUpper() == name.ToUpper())
                    {
                        // ParamData is a struct, so the ArrayList holds boxed copies and the
                        // returned array is independent of apdAllParams.
                        found.Add(param);
                        break;
                    }
                }
            }
            result = new ParamData[found.Count];
            found.CopyTo(result);
            return result;
        }

        /// <summary>
        /// Copies a DataTable into a Recordset with unsized variant fields, converting every value
        /// to its string form; a null table gives null.
        /// </summary>
        private ADODB.Recordset DataTableToRecordset(DataTable dt)
        {
            ADODB.Recordset rs = null;
            if (dt != null)
            {
                rs = new ADODB.Recordset();
                string[] columnNames = new string[dt.Columns.Count];
                // One array of strings is reused for every row, filled column by column before
                // each AddNew.
                string[] columnValues = new string[dt.Columns.Count];
                for (int i = 0; i < columnNames.Length; i++)
                    columnNames[i] = dt.Columns[i].ColumnName;
                for (int i = 0; i < columnNames.Length; i++)
                    rs.Fields.Append(columnNames[i], ADODB.DataTypeEnum.adVariant, 0, ADODB.FieldAttributeEnum.adFldUnspecified, Type.Missing);
                rs.Open(Type.Missing, Type.Missing, ADODB.CursorTypeEnum.adOpenUnspecified, ADODB.LockTypeEnum.adLockUnspecified, -1);
                try
                {
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        for (int col = 0; col < columnNames.Length; col++)
                            columnValues[col] = dt.Rows[row][col].ToString();
                        rs.AddNew(columnNames, columnValues);
                    }
                }
                finally
                {
                    rs.Close();
                }
            }
            return rs;
        }

        /// <summary>
        /// Returns the VF query tables, with their parameters ordered by rank, for a target field and valve model.
        /// </summary>
        private ArrayList GetVFQueryInfo(int aiValveModel, string asTargetField, DbConnection dataConn, out string queryOut)
        {
            // Reads the VF parameter rows for a target field and valve model and groups them by
            // table, ordering each table's parameters by RANK. An empty result means no VF rule
            // exists for this field and model.
            ArrayList result = new ArrayList();
            string queryName = "VF_PARAM_L";
            // The query comes from the stored-query dictionary, so OpenConnection must have loaded
            // the key VF_PARAM_L.
            string queryText = dict[queryName];
            string[] paramNames = new string[] { "@TargetField", "@ValveModelID" };
            // The model ID is passed as its text, for example "12", with DbType.Object as set by
            // GetDataTableFromQuery.
            string[] paramVals = new string[] { asTargetField, aiValveModel.ToString() };
            queryOut = "";
            DataTable dtParams = GetDataTableFromQuery(dataConn, queryText, paramNames, paramVals);
            try
            {
                // Returning inside the try still runs the finally, so the parameter table is
                // disposed on this path too.
                if (dtParams.Rows.Count == 0) return result;
                // Distinct table name and optional flag pairs become one VFQueryInfo each.
                DataTable dtTables = dtParams.DefaultView.ToTable(true, new string[] { "TABLE_NAME", "IS_OPTIONAL" });
                foreach (DataRow tableRow in dtTables.Rows)
                {
                    VFQueryInfo info = new VFQueryInfo();
                    info.sTableName = tableRow["TABLE_NAME"].ToString();
                    // Convert.ToBoolean on text accepts only True or False, in any case; any other
                    // text such as 1 throws FormatException.
                    info.bIsOptional = Convert.ToBoolean(tableRow["IS_OPTIONAL"].ToString());
                    // The parameters of this table are taken in ascending RANK, which sets the
                    // order of the IN conditions in the lookup query.
                    DataRow[] paramRows = dtParams.Select("TABLE_NAME = '" + tableRow["TABLE_NAME"].ToString() + "'", "RANK ASC");
                    info.sParams = new string[paramRows.Length];
                    for (int i = 0; i < paramRows.Length; i++)
                    {
                        info.sParams[i] = paramRows[i]["PARAMS"].ToString();
                    }
                    result.Add(info);
                }
            }
            finally
            {
                dtParams.Clear();
                dtParams.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Fills in the Oracle name and the matching Oracle values of each parameter.
        /// </summary>
        private void AddOracleRefData(int aiValveModelId, ref ParamData[] apdParams, DbConnection adbcDataConn, int aiFlowDirection, out string[] queriesOut)
        {
            // Looks up, for each parameter, the mapping row that names its column in the VF tables
            // and how to turn its configuration value into reference values, then fills
            // sOracleName and sOracleVals in place through the array passed by reference.
            string nameList = "";
            List<object> nameValues = new List<object>();
            foreach (ParamData param in apdParams)
            {
                // One ? per parameter name, so the IN list grows with the number of parameters the
                // table needs.
                nameList += "?,";
                nameValues.Add(param.sALTADORName);
            }
            nameList = nameList.TrimEnd(new char[] { ',' });
            ArrayList queries = new ArrayList();
            // Mapping rows for VALVE_MODEL_ID 0 or the given model and FLOW_DIRECTION_ID 4 or the
            // given direction are read; the model and direction are written into the text as
            // numbers, the names go as parameters.
            string query = "SELECT * FROM SYS_VF_ORACLE_L WHERE (VALVE_MODEL_ID IN (0," + aiValveModelId + ")) AND (FLOW_DIRECTION_ID IN (4," + aiFlowDirection + ")) AND ALTADOR_EQUIVALENT IN (" + nameList + ");";
            queries.Add(query);
            DataTable dtOracle = GetDataTable(adbcDataConn, query, nameValues.ToArray());
            try
            {
                for (int i = 0; i < apdParams.Length; i++)
                {
                    // Only the first matching row is used for each parameter; which row comes
                    // first when several match depends on the order the database returned them.
                    DataRow[] rows = dtOracle.Select("ALTADOR_EQUIVALENT = '" + apdParams[i].sALTADORName + "'");
                    if (rows.Length > 0)
                    {
                        // TARGET_FIELD of the mapping row becomes the column used in the lookup
                        // query's IN condition.
                        apdParams[i].sOracleName = rows[0]["TARGET_FIELD"].ToString();
                        string tableName = rows[0]["VALSPEQ_TABLE_NAME"].ToString();
                        string idFieldName = rows[0]["ID_FIELD_NAME"].ToString();
                        string oracleRef = rows[0]["MASTER_ORACLE_REF"].ToString();
                        string languageFilter = "";
                        // Tables whose name contains _LNG get an extra LANGUAGE_ID = 1 filter.
                        if (tableName.ToUpper().Contains("_LNG")) languageFilter = " AND (LANGUAGE_ID = 1)";
                        // Example: a mapping row with table T, ID field TID and reference column
                        // REF gives SELECT REF FROM T WHERE (TID = ?); with the configuration
                        // value as its one parameter.
                        string refQuery = "SELECT " + oracleRef + " FROM " + tableName + " WHERE (" + idFieldName + " = ?)" + languageFilter + ";";
                        queries.Add(refQuery);
                        // ToQueryValue makes the value an int, double, bool, string or DBNull
                        // before it is bound.
                        DataTable dtRefs = GetDataTable(adbcDataConn, refQuery, new object[] { ToQueryValue(apdParams[i].sALTADORVal) });
                        try
                        {
                            if (dtRefs.Rows.Count > 0)
                            {
                                // Every reference row for the ID becomes one candidate value, so
                                // one configuration ID can stand for several values in the IN
                                // list.
                                apdParams[i].sOracleVals = new string[dtRefs.Rows.Count];
                                for (int j = 0; j < dtRefs.Rows.Count; j++)
                                {
                                    apdParams[i].sOracleVals[j] = dtRefs.Rows[j][oracleRef].ToString();
                                }
                            }
                            else
                            {
                                // No reference rows gives an empty array, which still produces an
                                // IN condition in LookupOracleResults.
                                apdParams[i].sOracleVals = new string[0];
                            }
                        }
                        finally
                        {
                            dtRefs.Clear();
                            dtRefs.Dispose();
                        }
                    }
                }
            }
            finally
            {
                dtOracle.Clear();
                dtOracle.Dispose();
                // Filled in the finally, so the out parameter is assigned even when a query
                // throws.
                queriesOut = new string[queries.Count];
                queries.CopyTo(queriesOut);
            }
        }

        /// <summary>
        /// Translates Oracle reference values of a target field into solution database IDs.
        /// </summary>
        private DataTable TranslateOracleRefsToValSpeQIDs(string asTargetField, string[] asOracleRefVals, DbConnection adcDataConn, out string[] queriesOut)
        {
            // Finds how the target field maps back to the solution tables, then selects the
            // distinct IDs whose reference value is in the given list. An empty list returns an
            // empty table without querying.
            DataTable result = new DataTable();
            if (asOracleRefVals.Length == 0)
            {
                queriesOut = new string[0];
                return result;
            }
            string tableName = "";
            string oracleRef = "";
            string idFieldName = "";
            ArrayList queries = new ArrayList();
            // Only the table, reference column and ID column are read, from the first mapping row
            // whose TARGET_FIELD equals the target field.
            string query = "SELECT VALSPEQ_TABLE_NAME, MASTER_ORACLE_REF, ID_FIELD_NAME FROM SYS_VF_ORACLE_L WHERE TARGET_FIELD = ?;";
            queries.Add(query);
            DataTable dtLookup = GetDataTable(adcDataConn, query, new object[] { asTargetField });
            try
            {
                // Without a mapping row the result is empty and queriesOut holds just this first
                // query.
                if (dtLookup.Rows.Count == 0) return result;
                tableName = dtLookup.Rows[0]["VALSPEQ_TABLE_NAME"].ToString();
                oracleRef = dtLookup.Rows[0]["MASTER_ORACLE_REF"].ToString();
                idFieldName = dtLookup.Rows[0]["ID_FIELD_NAME"].ToString();
            }
            finally
            {
                dtLookup.Clear();
                dtLookup.Dispose();
                // The out parameter is set here in case the method returns early, and set again
                // below once the second query is added.
                queriesOut = new string[queries.Count];
                queries.CopyTo(queriesOut);
            }
            string refList = "";
            List<object> refValues = new List<object>();
            foreach (string oracleVal in asOracleRefVals)
            {
                refList += "?,";
                refValues.Add(oracleVal);
            }
            refList = refList.TrimEnd(new char[] { ',' });
            // Example: table T, reference column REF and ID column TID with references A and B
            // give SELECT DISTINCT TID FROM T WHERE REF IN (?,?); with A and B bound in order.
            query = "SELECT DISTINCT " + idFieldName + " FROM " + tableName + " WHERE " + oracleRef + " IN (" + refList + ");";
            queries.Add(query);
            dtLookup = GetDataTable(adcDataConn, query, refValues.ToArray());
            try
            {
                // Returning the empty table created at the start keeps the result non-null when
                // nothing matches.
                if (dtLookup.Rows.Count == 0) return result;
                result = dtLookup.Copy();
            }
            finally
            {
                dtLookup.Clear();
                dtLookup.Dispose();
                // Rebuilt here so queriesOut lists both queries.
                queriesOut = new string[queries.Count];
                queries.CopyTo(queriesOut);
            }
            return result;
        }

        /// <summary>
        /// Returns the name and value of every field of the configuration.
        /// </summary>
        private ParamData[] GetParamDataFromQI(IConfiguration aoQueryInput)
        {
            // Covers every public field of the configuration, not just those a VF table needs;
            // GetReqParamData picks the needed ones later.
            FieldInfo[] fields = aoQueryInput.GetType().GetFields();
            // A new array of structs starts with every string field null.
            ParamData[] result = new ParamData[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                result[i].sALTADORName = fields[i].Name;
                object value = fields[i].GetValue(aoQueryInput);
                // A null field value leaves sALTADORVal null, which ToQueryValue later binds as
                // DBNull.
                if (value != null)
                {
                    result[i].sALTADORVal = value.ToString();
                }
            }
            return result;
        }

        // Gives a ALTADOR value as a typed query parameter value
        private static object ToQueryValue(string value)
        {
            // Tries int, then double, then bool, so "10" becomes int 10, "2.5" double 2.5, "True"
            // bool true, and any other text stays a string.
            int intValue;
            double doubleValue;
            bool boolValue;
            // A missing value is bound as a database null.
            if (value == null) return DBNull.Value;
            if (int.TryParse(value, out intValue)) return intValue;
            // double.TryParse uses the current culture, so the decimal separator it accepts
            // depends on the machine's settings.
            if (double.TryParse(value, out doubleValue)) return doubleValue;
            if (bool.TryParse(value, out boolValue)) return boolValue;
            return value;
        }

        #endregion

        #region Val-Fast Native Struct Declarations

        /// <summary>
        /// This struct represents all available data about a single parameter, including possible translations during native-style queries.
        /// </summary>
        public struct ParamData
        {
            //Always available param name/val pair, to be used as the source value for all translations and the target value to represent.
            public string sALTADORName;
            /// <summary>
            /// String form of the field's value, or null when the field held null.
            /// </summary>
            public string sALTADORVal;
            //Name of the equivalent parameter in Oracle-speak, assuming one exists
            public string sOracleName;
            //The possible matching values the Oracle database may use in place of the ALTADOR value.
            //zero length if no name translation was performed.

            //we use array notation to allow for case where >1 Oracle value may match our targetted objects
            public string[] sOracleVals;
        }

        /// <summary>
        /// This struct represents a set of Name, Value properties.
        /// </summary>
        public struct ParamValPair
        {
            //Name/Value pair representing a VA6-indigenous parameter, used mostly in debugging situations for display
            public string sName;
            public string sVal;
        }

        #endregion

        /// <summary>
        /// This struct represents all data needed for understanding a VF query.
        /// </summary>
        public struct VFQueryInfo
        {
            //TableName is the actual table name to be combined with a where clause for a final query, along with
            //the result of all contiguous VFQueryInfos in a the sequence for this load of data.
            public string sTableName;
            //Params is an array of lookup keys (in this case ordered by Rank) representing all available parameters
            //which combine to determine the content of the final query.
            public string[] sParams;
            //Is this table optional for the test to be successful? If this data is false (normal), ANY/all items in
            //a contiguous VFQueryInfo sequence that come back from their queries succesfully result in successful
            //native queries. If the *sequence* is optional (bool value true), any items in it simply populate a
            //list of valid content. This struct/datum allows interleaving of required and optional VF query table
            //checks in the test for a successful query.
            public bool bIsOptional;
        }


        #region Filtering for VF

        //FilterForVF
        /// <summary>
        /// Returns a DataRow array of results. If FilterForVF has been implimented it will
        /// only return DataRows that pass the Valve Fast filter
        /// </summary>
        /// <param name="ValveConfiguration">An object that contains all the atributes that make up a configuration</param>
        /// <param name="Command">An object that contains all the atributes that make up a .mdb SQl commands</param>
        /// <returns>If Filtered, a DataRow array that passes the Valve Fast filter</returns>
        private DataRow[] FilterForValvFast(IConfiguration ValveConfiguration, DbCommand Command)
        {
            // Runs the base query and keeps only the rows whose first-column ID appears among the
            // VF-passing IDs and whose other columns are all non-null. The key in CommandText
            // decides where those IDs come from: four keys have their own VF queries, any other
            // key is resolved to a target field through TargetFieldFromQuery and checked with
            // GetVFData.
            string queryText = dbComm.CommandText;
            // The key is captured above because ToDataTable replaces dbComm's CommandText with the
            // SQL text.
            dt = ToDataTable(dbComm);
            DataRow[] returnDr = new DataRow[0];
            // A base query with no rows leaves the returned array empty.
            if (!(this.dt == null))
            {
                string insertString;
                switch (queryText)
                {
                    case "ALTADOR_ValveType":
                        // dbComm's parameters still hold the values bound for the base query,
                        // since ToDataTable does not clear them, so the VF query runs with the
                        // same positional values.
                        dbComm.CommandText = "ALTADOR_VF_ValveType";
                        dtVF = this.ToDataTable(dbComm);
                        break;
                    case "ALTADOR_ValveModel":
                        dbComm.CommandText = "ALTADOR_VF_ValveModel";
                        dtVF = this.ToDataTable(dbComm);
                        break;
                    case "ALTADOR_Application":
                        // This VF query gets its own parameters: the language and bIsValvFast,
                        // bound as @LanguageID and @bIsValvFast.
                        dbComm.CommandText = "ALTADOR_VF_Application";
                        strList.Clear();
                        strList.Add("iLanguageID");
                        strList.Add("bIsValvFast");
                        AddtoParamCollection(dbComm.Parameters, ValveConfiguration, strList);
                        dtVF = this.ToDataTable(dbComm);
                        break;
                    case "ALTADOR_Construction":
                        // Only the plain ALTADOR_Construction key reaches this case;
                        // ALTADOR_CustomConstruction falls through to the default branch.
                        dbComm.CommandText = "ALTADOR_VF_Construction";
                        strList.Clear();
                        strList.Add("iLanguageID");
                        strList.Add("iValveModelID");
                        AddtoParamCollection(dbComm.Parameters, ValveConfiguration, strList);
                        dtVF = this.ToDataTable(dbComm);
                        break;
                    default:
                        // A separate command on the shared connection asks for the target field of
                        // the current key and model, so dbComm is left as it is.
                        DbCommand comm = mnssConn.CreateCommand();
                        comm.CommandType = CommandType.StoredProcedure;
                        comm.CommandText = "TargetFieldFromQuery";
                        DbParameter param = comm.CreateParameter();
                        param.Value = queryText;
                        comm.Parameters.Add(param);

                        param = comm.CreateParameter();
                        // The model ID is typed Int32 explicitly, while the key parameter's type
                        // is left to the provider.
                        param.DbType = DbType.Int32;
                        param.Value = ValveConfiguration.iValveModelID;
                        comm.Parameters.Add(param);

                        // ToRecordset needs the key TargetFieldFromQuery in the dictionary, and
                        // the result replaces the shared rs field.
                        rs = this.ToRecordset(comm);
                        dtVF = new DataTable();
                        if (!(rs == null))
                        {
                            // The first field of the first row names the target field; the VF
                            // check runs on the shared open connection rather than on a new one.
                            dtVF = GetVFData(ValveConfiguration.iValveModelID, (string)rs.Fields[0].Value, ValveConfiguration, mnssConn);
                            break;
                        }
                        else
                        {
                            // With no target field defined every base row is kept, and the empty
                            // dtVF created above stops the filter below from replacing them.
                            returnDr = dt.Select();
                            break;
                        }

                }
                insertString = "";
                // Every column after the first must be non-null: columns ID, NAME and RANK give "
                // AND NAME IS NOT NULL AND RANK IS NOT NULL".
                for (int i = 1; i < dt.Columns.Count; i++)
                {
                    insertString = insertString + " AND " + dt.Columns[i].ColumnName + " IS NOT NULL";
                }

                // A null or empty dtVF leaves the array as it is, empty unless the default branch
                // kept every row.
                if (!(dtVF == null))
                {
                    if (!(dtVF.Rows.Count == 0))
                    {
                        // Example: dtVF IDs 3 and 7 give "ID In (3, 7) AND NAME IS NOT NULL AND
                        // RANK IS NOT NULL" for base columns ID, NAME and RANK.
                        returnDr = dt.Select(dt.Columns[0].ColumnName + " In (" + CreateFilterCriteria(dtVF) + ")" + insertString);
                    }
                }

            }
            return returnDr;
        }
        #endregion
        #endregion



    }
}
