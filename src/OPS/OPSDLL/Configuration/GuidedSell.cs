/*
 * Builds the guided-sell configurator for configurator id 28, lets callers set the sizing inputs,
 * and turns the rows of the GS_Solutions attribute query into Valve objects. The constructor first
 * builds a separate GSPositioner, then creates the MinTempF and MaxTempF parameters and loads each
 * attribute with its SQL text. Next it marks GS_Solutions for named parameters and adds the
 * GSMinReqdCv parameter and both temperature parameters to GS_Solutions' dependencies. Finally it
 * connects the dependencies listed in the database. Each public setter stores its value in a
 * private field and also pushes it into the matching attribute, or for temperatures into the
 * parameters, so every value is held both here and where the queries draw on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace ALTADOR.ALTADOR2.Configuration
{
    /// <summary>
    /// A Guided Sell Configurator
    /// </summary>
    public class GuidedSell : AConfiguration
    {
        #region PrivateFields

        // Valve data for selected solution
        private double _GSMinReqdCv;
        private double _GSMaxDpBar;
        private double _MinReqdRating;
        private bool _isNace;
        private int _iPipeSizeOp;
        /// <summary>
        /// Both temperatures start as default Temperature objects. The setters below replace them
        /// and copy only the degF number into the parameters.
        /// </summary>
        private Temperature _minTempF = new Temperature();
        private Temperature _maxTempF = new Temperature();
        /// <summary>
        /// Both parameters are created by the constructor and added to GS_Solutions' dependencies,
        /// which is how temperature settings reach that query.
        /// </summary>
        private IDataParameter _ParamMinTempF;
        private IDataParameter _ParamMaxTempF;

        #endregion

        #region PublicFacingFields
        /// <summary>
        /// Built by the constructor with the same factory and connection string; the setter allows
        /// another instance to be swapped in.
        /// </summary>
        private GSPositioner _GSPositioner;
        // Public API to select positioner options for autoconfig
        public GSPositioner Positioner
        {
            get { return _GSPositioner; }
            set { _GSPositioner = value; }
        }


        private double _GSMaxCvFactor;

        public Temperature MinTemperature
        {
            get { return _minTempF; }
            set
            {
                // The value must not be null, because its degF is read. The parameter receives the
                // Fahrenheit number, not the Temperature object.
                _minTempF = value;
                _ParamMinTempF.Value = value.degF;
            }
        }

        public Temperature MaxTemperature
        {
            get { return _maxTempF; }
            set
            {
                _maxTempF = value;
                _ParamMaxTempF.Value = value.degF;
            }
        }

        public int iPipeSizeOp
        {
            get { return _iPipeSizeOp; }
            set
            {
                _iPipeSizeOp = value;
                // Only the InletPipeSize attribute receives this value, not OutletPipeSize. This
                // setter and those below need their attribute ids to have been loaded for
                // configurator 28.
                _attributes[AttributeIds.InletPipeSize].SelectedValue = value;
            }
        }

        public bool IsNace
        {
            get { return _isNace; }
            set
            {
                _isNace = value;
                _attributes[AttributeIds.IsNACE].SelectedValue = value;
            }
        }

        public double MinReqdRating
        {
            get { return _MinReqdRating; }
            set
            {
                _MinReqdRating = value;
                // The rating number is stored as the GSValveRating attribute's selected value.
                _attributes[AttributeIds.GSValveRating].SelectedValue = value;
            }
        }

        public double MaxDpBar
        {
            get { return _GSMaxDpBar; }
            set
            {
                _GSMaxDpBar = value;
                _attributes[AttributeIds.GSMaxDpBar].SelectedValue = value;
            }
        }

        public double MaxCvFactor
        {
            get { return _GSMaxCvFactor; }
            set
            {
                _GSMaxCvFactor = value;
                _attributes[AttributeIds.GSMaxCvFactor].SelectedValue = value;
            }
        }

        /// <summary>
        /// The minimum required Cv result from auto sizing at the selected values
        /// </summary>
        public double MinReqdCv
        {
            get { return _GSMinReqdCv; }
            set
            {
                _GSMinReqdCv = value;
                // GSMinReqdCv's Parameter is one of the extra dependencies that the constructor
                // adds to GS_Solutions.
                _attributes[AttributeIds.GSMinReqdCv].SelectedValue = value;
            }
        }
        #endregion

        #region Constructors

        public GuidedSell(DbProviderFactory factory, string ConnectionString)
            : base(factory, ConnectionString)
        {
            // The positioner runs its own attribute and dependency queries inside its constructor,
            // before any of this configurator's queries.
            _GSPositioner = new GSPositioner(factory, ConnectionString);

            // Attribute Construction
            DbCommand command = _connection.CreateCommand();

            // Min and max temperature parameters of the solutions
            _ParamMinTempF = CreateTemperatureParameter(command, "MinTempF");
            _ParamMaxTempF = CreateTemperatureParameter(command, "MaxTempF");

            string sql = "SELECT ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID, ALTADOR_QUERIES.SQL_TEXT FROM ALTADOR_CONFIG_ATTRIBUTE_L INNER JOIN (ALTADOR_QUERIES INNER JOIN (ALTADOR_ATTRIBUTE_QUERY_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID) ON ALTADOR_QUERIES.QUERY_ID = ALTADOR_ATTRIBUTE_QUERY_L.QUERY_ID) ON ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID AND ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID WHERE (((ALTADOR_CONFIG_ATTRIBUTE_L.CONFIGURATOR_ID)=28))";

            command.CommandText = sql;

            DbDataReader reader = command.ExecuteReader();

            // This call resolves to the CreateAttributes declared in this class, which normalises
            // the stored SQL text before building each attribute.
            CreateAttributes(reader);

            reader.Close();

            // Has to follow CreateAttributes, because it looks up GS_Solutions in _attributes.
            SetNamedParameters();

            //Additional parameter for autoconfigure call from GS_Solutions query
            IList<AttributeIds> additionalParamAttrs = new List<AttributeIds>(new AttributeIds[] {
                AttributeIds.GSMinReqdCv});

            // GS_Solutions gets three parameters besides its database-listed dependencies:
            // GSMinReqdCv's Parameter and the two temperature parameters.
            AddAdditionalDependents(_attributes[AttributeIds.GS_Solutions], additionalParamAttrs);
            _attributes[AttributeIds.GS_Solutions].DependencyCollection.Add(_ParamMinTempF);
            _attributes[AttributeIds.GS_Solutions].DependencyCollection.Add(_ParamMaxTempF);


            // Attribute Dependency List
            sql = "SELECT ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID, ALTADOR_ATTRIBUTE_DEP_L.DEPENDENCY_ID, ALTADOR_ATTRIBUTES.TEMPERATURE_DEPENDENT FROM ALTADOR_ATTRIBUTE_DEP_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTES.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID WHERE (((ALTADOR_ATTRIBUTE_DEP_L.CONFIGURATOR_ID)=28))";

            command.CommandText = sql;

            reader = command.ExecuteReader();
            // Runs after the extra dependencies are added, so GS_Solutions' collection already
            // holds them when the listed links are connected.
            ConnectAttributes(reader);

            reader.Close();
        }

        /// <summary>
        /// Appends the Parameter of each listed attribute to the target's DependencyCollection.
        /// Every id in the list must already be in _attributes.
        /// </summary>
        private void AddAdditionalDependents(SelectableAttribute attribute, IEnumerable<AttributeIds> list)
        {
            foreach (var item in list)
            {
                attribute.DependencyCollection.Add(_attributes[item].Parameter);
            }
        }

        #endregion

        #region OverWrittenCreateConnectAttributes
        /// <summary>
        /// Declared internal virtual, not as an override. Building each attribute with this
        /// configurator's _connection means every attribute query runs on that connection.
        /// </summary>
        internal virtual void CreateAttributes(System.Data.Common.DbDataReader reader)
        {
            while (reader.Read())
            {

                // Unboxing straight to AttributeIds succeeds only when the column comes back as
                // the enum's underlying integer type; any other numeric type throws
                // InvalidCastException.
                AttributeIds id = (AttributeIds)reader.GetValue(reader.GetOrdinal("ATTRIBUTE_ID"));
                string sql = reader.GetValue(reader.GetOrdinal("SQL_TEXT")).ToString();

                string[] charsToReplace = new string[] { "\n", "\r", "\t" };

                foreach (string chars in charsToReplace)
                {
                    // Each newline, carriage return and tab becomes one space, so a stored "SELECT
                    // a\r\nFROM t" arrives as "SELECT a  FROM t", with two spaces.
                    sql = sql.Replace(chars, " ");
                }

                // Double quotes become single quotes, so a stored literal "ABC" reaches the
                // database as 'ABC'.
                sql = sql.Replace("\"", "'");

                SelectableAttribute attribute = new SelectableAttribute(id, sql, _connection);
                attribute.SelectedValue = -9999;

                // Keyed by the id read back from the new attribute, which is the id parsed from
                // the row.
                _attributes.Add(attribute.AttributeId, attribute);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Like the positioner accessors, each method wraps the stored attribute in a new object on
        /// every call and needs its id to have been loaded for configurator 28.
        /// </summary>
        public StringAttribute GSValveType()
        {
            return new StringAttribute(_attributes[AttributeIds.GSValveType]);
        }

        public StringAttribute ApplicationType()
        {
            return new StringAttribute(_attributes[AttributeIds.ApplicationType]);
        }

        public StringAttribute GS_Solutions()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_Solutions]);
        }

        public StringAttribute FluidType()
        {
            return new StringAttribute(_attributes[AttributeIds.FluidType]);
        }

        public StringAttribute GSValveRating()
        {
            return new StringAttribute(_attributes[AttributeIds.GSValveRating]);
        }

        public StringAttribute GSLeakageClassPref()
        {
            return new StringAttribute(_attributes[AttributeIds.GSLeakageClassPref]);
        }

        public StringAttribute GSFailPosition()
        {
            return new StringAttribute(_attributes[AttributeIds.GSFailPosition]);
        }

        public StringAttribute GSPackingGroup()
        {
            return new StringAttribute(_attributes[AttributeIds.GSPackingGroup]);
        }

        public StringAttribute GSTrimCharacteristic()
        {
            return new StringAttribute(_attributes[AttributeIds.GSTrimCharacteristic]);
        }

        public StringAttribute GSThreewayService()
        {
            return new StringAttribute(_attributes[AttributeIds.GSThreewayService]);
        }

        public StringAttribute GSRatingSystem()
        {
            return new StringAttribute(_attributes[AttributeIds.GSRatingSystem]);
        }

        public StringAttribute GSGenBodyMatl()
        {
            return new StringAttribute(_attributes[AttributeIds.GSGenBodyMatl]);
        }

        public StringAttribute GSGenEndConn()
        {
            return new StringAttribute(_attributes[AttributeIds.GSGenEndConn]);
        }

        /// <summary>
        /// Both pipe sizes are wrapped as SizeAttribute rather than StringAttribute, and their
        /// GetOptions builds StringOption values.
        /// </summary>
        public SizeAttribute InletPipeSize()
        {
            return new SizeAttribute(_attributes[AttributeIds.InletPipeSize]);
        }

        public StringAttribute InletPipeSchedule()
        {
            return new StringAttribute(_attributes[AttributeIds.InletPipeSchedule]);
        }

        public SizeAttribute OutletPipeSize()
        {
            return new SizeAttribute(_attributes[AttributeIds.OutletPipeSize]);
        }

        public StringAttribute OutletPipeSchedule()
        {
            return new StringAttribute(_attributes[AttributeIds.OutletPipeSchedule]);
        }

        public StringAttribute Language()
        {
            return new StringAttribute(_attributes[AttributeIds.Language]);
        }

        public StringAttribute TrimType()
        {
            return new StringAttribute(_attributes[AttributeIds.TrimType]);
        }   

        /// <summary>
        /// Reads this configurator's _attributes, not the positioner's, even though GSPositioner
        /// has a method of the same name.
        /// </summary>
        public StringAttribute GS_PositionerElectricalConnection()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerElectricalConnection]);
        }

        public StringAttribute GS_PositionerIntegratedMagnet()
        {
            return new StringAttribute(_attributes[AttributeIds.GS_PositionerIntegratedMagnet]);
        }

        /// <summary>
        /// Execute the query and return an array of Valve objects
        /// </summary>
        /// <returns>Array of Valve objects</returns>
        public Valve[] GetSolutions()
        {
            // The reader comes from GS_Solutions, which carries the named parameters and extra
            // dependencies set up in the constructor.
            IDataReader reader = _attributes[AttributeIds.GS_Solutions].RunReader();

            List<Valve> solutions = new List<Valve>();

            // A reader that comes back closed yields an empty array.
            if (!reader.IsClosed)
            {
                while (reader.Read())
                {
                    try
                    {
                        // A fresh Valve is built for every row with this configurator's factory
                        // and connection string.
                        Valve v = new Valve(_factory, _connectionString);

                        // Columns are read by position, so the GS_Solutions query must keep this
                        // order. Most columns form pairs of id and text, with three size groups of
                        // id and two numbers. A DBNull in any id or number column makes Convert
                        // throw InvalidCastException.
                        int id = Convert.ToInt32(reader.GetValue(0));
                        string option = reader.GetValue(1).ToString();
                        StringOption so;

                        so = new StringOption(id, option);
                        v.ValveType().SelectedValue = so;

                        id = Convert.ToInt32(reader.GetValue(2));
                        option = reader.GetValue(3).ToString();
                        so = new StringOption(id, option);
                        v.ValveModel().SelectedValue = so;

                        id = Convert.ToInt32(reader.GetValue(4));
                        double size = Convert.ToDouble(reader.GetValue(5));
                        double size2 = Convert.ToDouble(reader.GetValue(6));
                        SizeOption sizeOption;

                        // For example, columns 4, 5 and 6 holding 12, 2 and 50 give SizeOption(12,
                        // 2.0, 50.0), whose ToString shows only 2.
                        sizeOption = new SizeOption(id, size, size2);
                        v.ValveInletSize().SelectedValue = sizeOption;

                        id = Convert.ToInt32(reader.GetValue(7));
                        size = Convert.ToDouble(reader.GetValue(8));
                        size2 = Convert.ToDouble(reader.GetValue(9));

                        sizeOption = new SizeOption(id, size, size2);
                        v.ValveSize().SelectedValue = sizeOption;

                        id = Convert.ToInt32(reader.GetValue(10));
                        size = Convert.ToDouble(reader.GetValue(11));
                        size2 = Convert.ToDouble(reader.GetValue(12));

                        sizeOption = new SizeOption(id, size, size2);
                        v.ValveOutletSize().SelectedValue = sizeOption;

                        id = Convert.ToInt32(reader.GetValue(13));
                        option = reader.GetValue(14).ToString();
                        so = new StringOption(id, option);
                        v.Rating().SelectedValue = so;

                        id = Convert.ToInt32(reader.GetValue(15));
                        option = reader.GetValue(16).ToString();
                        so = new StringOption(id, option);
                        v.Construction().SelectedValue = so;

                        id = Convert.ToInt32(reader.GetValue(17));
                        option = reader.GetValue(18).ToString();
                        // The body material gets only a name; both of its temperatures are null.
                        Material m = new Material(option, null, null);
                        MaterialOption mo = new MaterialOption(id, m);
                        v.ValveBodyMatl().SelectedValue = mo;

                        id = Convert.ToInt32(reader.GetValue(19));
                        option = reader.GetValue(20).ToString();
                        so = new StringOption(id, option);
                        v.EndConn().SelectedValue = so;

                        id = Convert.ToInt32(reader.GetValue(21));
                        option = reader.GetValue(22).ToString();
                        so = new StringOption(id, option);
                        v.TrimType().SelectedValue = so;

                        id = Convert.ToInt32(reader.GetValue(23));
                        option = reader.GetValue(24).ToString();
                        so = new StringOption(id, option);
                        v.PlugType().SelectedValue = so;

                        id = Convert.ToInt32(reader.GetValue(25));
                        option = reader.GetValue(26).ToString();
                        so = new StringOption(id, option);
                        v.SeatRingType().SelectedValue = so;

                        id = Convert.ToInt32(reader.GetValue(27));
                        option = reader.GetValue(28).ToString();
                        so = new StringOption(id, option);
                        v.FlowDirection().SelectedValue = so;

                        id = Convert.ToInt32(reader.GetValue(29));
                        option = reader.GetValue(30).ToString();
                        so = new StringOption(id, option);
                        v.LeakageClass().SelectedValue = so;

                        id = Convert.ToInt32(reader.GetValue(31));
                        option = reader.GetValue(32).ToString();
                        so = new StringOption(id, option);
                        // Rated and maximum Cv are kept as text options, not parsed into numbers.
                        v.RatedCv().SelectedValue = so;

                        id = Convert.ToInt32(reader.GetValue(33));
                        option = reader.GetValue(34).ToString();
                        so = new StringOption(id, option);
                        v.MaxCv().SelectedValue = so;

                        solutions.Add(v);
                    }
                    catch (Exception e)
                    {
                        // On any failure the valves built so far are dropped and the reader is
                        // closed to release the connection. The bare throw then rethrows the
                        // original exception with its stack trace intact.
                        Console.WriteLine("Unable to construct object\n" + e.Message + e.StackTrace);
                        reader.Close();
                        throw;
                    }
                }
                // Closing the reader after the last row frees the connection for the next query.
                reader.Close();
            }

            return solutions.ToArray();
        }

        #endregion

        #region HELPERS

        private void SetNamedParameters()
        {
            // Only GS_Solutions is switched to named parameters in this configurator.
            IList<AttributeIds> namedParameters = new List<AttributeIds>(new AttributeIds[] {
            AttributeIds.GS_Solutions});

            foreach (AttributeIds item in namedParameters)
            {
                _attributes[item].UsesNamedParameters = true;
            }
        }

        #endregion
    }
}
