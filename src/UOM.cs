/*
 * Looks up Imperial unit options from the UOM_S table through one DbCommand built on the given
 * connection. Each list method resets the command to the measurement query with a single
 * measurement name, runs it, and hands the reader to CreateList, which turns the rows into id/text
 * StringOption pairs ordered by rank. MWUnits swaps in its own query that reads FlowRateID and
 * FluidTypeID, so those must be set before calling it. Every call reuses and rewrites the same
 * command, so calls have to run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace ALTADOR {
    using System.Runtime.InteropServices;
    using ALTADOR.ALTADOR2.Configuration;

    /// <summary>
    /// Exposed to COM under the ProgId UOM with no generated class interface, so COM callers reach
    /// it through IUOM.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
	[Guid("7E51C815-D520-4B31-8732-9EB86D2E6197")]
	[ProgId("UOM")]
	public class UOM : IUOM {

		/// <summary>
		/// Instance variables.
		/// 	- Connection (DbConnection), Command
		/// </summary>
        private DbConnection _conn = null;
        private DbCommand _command = null;

		/// <summary>
		/// Returns only Imperial rows for one measurement, sorted by RANK; the measurement name is
		/// supplied through the parameter.
		/// </summary>
		private const string MeasurementQuery = "SELECT UOM_S.UOM_ID, UOM_S.UNITS1 FROM UOM_S WHERE (((UOM_S.UNITS_TYPE)=\"Imperial\") AND ((UOM_S.MEASUREMENT)=[@Measurement])) ORDER BY UOM_S.RANK";

		private int _FlowRateID = 0;
		public int FluidTypeID { get; set; }
		public int FlowRateID {
			get {
				return _FlowRateID;
			}
			set {
				_FlowRateID = value;
			}
		}


		/// <summary>
		/// The connection is stored but not opened here, and it must be open before any list method
		/// executes the command.
		/// </summary>
		public UOM( DbConnection connection ) {

			_conn = connection;
            _command = _conn.CreateCommand();
			_command.CommandText = MeasurementQuery;
			
		}


		/// <summary>
		/// Create a parameter, for the measurement query and no value of an earlier call
		/// </summary>
        private DbParameter CreateParameterWithValue(string value) {
            // The text is restored because MWUnits replaces it. Clearing drops the previous call's
            // parameters so that only one gets bound. The parameter is not added here; each caller
            // adds it.
            _command.CommandText = MeasurementQuery;
            _command.Parameters.Clear();
            DbParameter param = _command.CreateParameter();
			param.Value = value;
			return param;
        }


        private StringOption[] CreateList( DbDataReader reader ) {
            List<StringOption> _list = new List<StringOption>();

            try {
                // If the reader is already closed, an empty array is returned.
                if ( !reader.IsClosed ) {

                    while ( reader.Read() ) {
                        StringOption _value = new StringOption();

                        // The cast unboxes, so the id column must come back as an Int32. Any other
                        // type throws, and the catch below logs it, closes the reader and
                        // rethrows.
                        _value.Id = (int)reader.GetValue(0);
                        _value.Value = reader.GetValue(1).ToString();

                        _list.Add(_value);
                    }

                    // Always close out the reader
                    reader.Close();
                }

            }
            catch ( Exception e ) {
                Console.WriteLine("{0}\n{1}", e.Message, e.StackTrace);
                reader.Close();
                throw;
            }

            return _list.ToArray();
        }



		/// <summary>
		/// 
		/// 
		/// Queries
		/// 
		/// </summary>
		public StringOption[] TemperatureUnits() {
            _command.Parameters.Add(CreateParameterWithValue("Temperature"));
            
            DbDataReader _reader = _command.ExecuteReader();
            return CreateList(_reader);
		}

        public StringOption[] LengthUnits() {
            _command.Parameters.Add(CreateParameterWithValue("Length"));

            DbDataReader _reader = _command.ExecuteReader();
            return CreateList(_reader);
        }

		public StringOption[] GasFlowRateUnits() {
            _command.Parameters.Add(CreateParameterWithValue("Gas Flow"));

            DbDataReader _reader = _command.ExecuteReader();
            return CreateList(_reader);
		}

		
		public StringOption[] LiquidFlowRateUnits() {
            _command.Parameters.Add(CreateParameterWithValue("Liquid Flow"));

            DbDataReader _reader = _command.ExecuteReader();
            return CreateList(_reader);
		}


		public StringOption[] PressureUnits() {
            _command.Parameters.Add(CreateParameterWithValue("Pressure"));

            DbDataReader _reader = _command.ExecuteReader();
            return CreateList(_reader);
		}
		

		/// <summary>
		/// Uses the same Pressure measurement as PressureUnits, so both return the same list.
		/// </summary>
		public StringOption[] CalibrationUnits() {
            _command.Parameters.Add(CreateParameterWithValue("Pressure"));

            DbDataReader _reader = _command.ExecuteReader();
            return CreateList(_reader);
		}
		

		public StringOption[] LiquidVelocityUnits() {
            _command.Parameters.Add(CreateParameterWithValue("Velocity"));

            DbDataReader _reader = _command.ExecuteReader();
            return CreateList(_reader);
		}
		

		public StringOption[] GasDensityUnits() {
            _command.Parameters.Add(CreateParameterWithValue("Density"));

            DbDataReader _reader = _command.ExecuteReader();
            return CreateList(_reader);
		}


		public StringOption[] SteamFlowRateUnits() {
            _command.Parameters.Add(CreateParameterWithValue("Gas Flow Mass"));

            DbDataReader _reader = _command.ExecuteReader();
			return CreateList(_reader);
		}


		public StringOption[] MWUnits() {
			// Get the flow type ID
            _command.Parameters.Clear();
            DbParameter _flowRateTypeParam = _command.CreateParameter();
			// The parameters are added in the order their placeholders first appear: flow rate id
			// first, then fluid type id.
			_flowRateTypeParam.Value = _FlowRateID;
			_command.Parameters.Add(_flowRateTypeParam);
			
			// Get the fluid type ID
            DbParameter _fluidTypeParam = _command.CreateParameter();
			_fluidTypeParam.Value = FluidTypeID;
			_command.Parameters.Add(_fluidTypeParam);

			// Change the command text
			_command.CommandText = "SELECT UOM_S.UOM_ID, UOM_S.UNITS1 " +
				"FROM UOM_S, (SELECT UOM_S.FLOW_TYPE FROM UOM_S WHERE UOM_S.UOM_ID=[@UOMFlowRateID])  AS FLOWTABLE " +
				"WHERE (((FLOWTABLE.FLOW_TYPE)='Mass') AND ((UOM_S.MEASUREMENT)='Density') AND (([@FluidListTypeID])=2) AND ((UOM_S.UNITS_TYPE)='Imperial')) " +
				"OR (((FLOWTABLE.FLOW_TYPE)='Volume') AND ((UOM_S.MEASUREMENT)='Specific Gravity') AND (([@FluidListTypeID])=2) AND ((UOM_S.UNITS_TYPE)='Imperial')) " +
				"OR (((UOM_S.MEASUREMENT)='MW') AND ((UOM_S.UNITS_TYPE)='Imperial')) " +
				"ORDER BY UOM_S.RANK;";
			
            

			// Return the list.
            DbDataReader _reader = _command.ExecuteReader();
            return CreateList(_reader);
		}


	}
	
	

}
