/*
 * Holds the actuator attribute set together with the base attribute and option types that carry a
 * selected value. The Actuator constructor loads attributes and their SQL for configurator id 3,
 * marks the listed ids to run behind a declared parameter header, then links dependencies. Each
 * accessor wraps one loaded attribute in a new StringAttribute. Attribute builds its own command
 * and a selected-value parameter named after its id, and Option turns a row of values into an id
 * and a value array.
 */
using System.Data.Common;
using System.Data;
using System.Collections.Generic;
using System;

namespace ALTADOR.ALTADOR2.Configuration
{
    public class Actuator : AConfiguration
    {
        /// <summary>
        /// SetNamedParameters and ConnectAttributes both look up attributes that exist only after
        /// CreateAttributes has read the first result.
        /// </summary>
        public Actuator(DbProviderFactory factory, string ConnectionString) : base(factory, ConnectionString)
        {
            string config = "SELECT ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID, ALTADOR_QUERIES.SQL_TEXT FROM ALTADOR_CONFIG_ATTRIBUTE_L INNER JOIN (ALTADOR_QUERIES INNER JOIN (ALTADOR_ATTRIBUTE_QUERY_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID) ON ALTADOR_QUERIES.QUERY_ID = ALTADOR_ATTRIBUTE_QUERY_L.QUERY_ID) ON ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID AND ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID WHERE (((ALTADOR_CONFIG_ATTRIBUTE_L.CONFIGURATOR_ID)=3))";
            _command.CommandText = config;

            DbDataReader rdr = _command.ExecuteReader();
            CreateAttributes(rdr);
            // The reader is closed before the shared command is executed again for the dependency
            // query.
            rdr.Close();

            SetNamedParameters();

            // Dependency rows use the same configurator filter, and any dependency id not loaded
            // above is skipped by ConnectAttributes.
            config = "SELECT ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID, ALTADOR_ATTRIBUTE_DEP_L.DEPENDENCY_ID, ALTADOR_ATTRIBUTES.TEMPERATURE_DEPENDENT FROM ALTADOR_ATTRIBUTE_DEP_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTES.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID WHERE (((ALTADOR_ATTRIBUTE_DEP_L.CONFIGURATOR_ID)=3))";
            _command.CommandText = config;

            rdr = _command.ExecuteReader();
            ConnectAttributes(rdr);
            rdr.Close();
        }
        /// <summary>
        /// Each accessor returns a new StringAttribute around the stored attribute and throws
        /// KeyNotFoundException if configurator 3 did not supply that id.
        /// </summary>
        public StringAttribute ActuatorAdjustableOption()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorAdjustableOption]);
        }
        public StringAttribute ActuatorAirAction()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorAirAction]);
        }
        public StringAttribute ActuatorCylinderTubeMatl()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorCylinderTubeMatl]);
        }
        public StringAttribute ActuatorDiaphragmMatl()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorDiaphragmMatl]);
        }
        public StringAttribute ActuatorFailPosition()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorFailPosition]);
        }
        public StringAttribute ActuatorHandwheel()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorHandwheel]);
        }
        public StringAttribute ActuatorLimitStopClosed()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorLimitStopClosed]);
        }
        public StringAttribute ActuatorLimitStopOpen()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorLimitStopOpen]);
        }
        public StringAttribute ActuatorModel()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorModel]);
        }
        public StringAttribute ActuatorMtgPosition()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorMtgPosition]);
        }
        public StringAttribute ActuatorSpringRange()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorSpringRange]);
        }
        public StringAttribute ActuatorTravelTimeOption()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorTravelTimeOption]);
        }
        public StringAttribute ActuatorType()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorType]);
        }
        public StringAttribute ActuatorVolumeTankMatl()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorVolumeTankMatl]);
        }
        public StringAttribute ActuatorVolumeTankSize()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorVolumeTankSize]);
        }
        public StringAttribute ActuatorYokeMatl()
        {
            return new StringAttribute(_attributes[AttributeIds.ActuatorYokeMatl]);
        }
        /// <summary>
        /// These three accessors read ids without the Actuator prefix: Travel, StemSize and
        /// SpudSize.
        /// </summary>
        public StringAttribute ActuatorTravel()
        {
            return new StringAttribute(_attributes[AttributeIds.Travel]);
        }
        public StringAttribute ActuatorStemSize()
        {
            return new StringAttribute(_attributes[AttributeIds.StemSize]);
        }
        public StringAttribute ActuatorSpudSize()
        {
            return new StringAttribute(_attributes[AttributeIds.SpudSize]);
        }
        /// <summary>
        /// The valve-side ids here are not in the named-parameter list, so their queries run
        /// exactly as loaded from the database.
        /// </summary>
        public StringAttribute ValveModel()
        {
            return new StringAttribute(_attributes[AttributeIds.ValveModel]);
        }
        public StringAttribute TrimType()
        {
            return new StringAttribute(_attributes[AttributeIds.TrimType]);
        }
        public StringAttribute EndConn()
        {
            return new StringAttribute(_attributes[AttributeIds.EndConn]);
        }
        public StringAttribute ValveSize()
        {
            return new StringAttribute(_attributes[AttributeIds.ValveSize]);
        }
        /// <summary>
        /// Each listed id gets UsesNamedParameters, which makes its option query start with a
        /// PARAMETERS header built from its dependencies. A listed id missing from the loaded set
        /// throws KeyNotFoundException. ActuatorVolumeTankSize and the four valve ids are not
        /// listed.
        /// </summary>
        private void SetNamedParameters()
        {
            IList<AttributeIds> NamedParameters = new List<AttributeIds> { AttributeIds.ActuatorAdjustableOption, AttributeIds.ActuatorAirAction, AttributeIds.ActuatorCylinderTubeMatl, AttributeIds.ActuatorDiaphragmMatl, AttributeIds.ActuatorFailPosition, AttributeIds.ActuatorHandwheel, AttributeIds.ActuatorLimitStopClosed, AttributeIds.ActuatorLimitStopOpen, AttributeIds.ActuatorModel, AttributeIds.ActuatorMtgPosition, AttributeIds.ActuatorSpringRange, AttributeIds.SpudSize, AttributeIds.StemSize, AttributeIds.Travel, AttributeIds.ActuatorTravelTimeOption, AttributeIds.ActuatorType, AttributeIds.ActuatorVolumeTankMatl, AttributeIds.ActuatorYokeMatl };
            foreach (AttributeIds id in NamedParameters)
            {
               _attributes[id].UsesNamedParameters = true;
            }
        
        }
        
    }
    /// <summary>
    /// Holds one attribute's id and option query, and keeps the selected value in a handler wrapped
    /// around a single parameter.
    /// </summary>
    public class Attribute : IAttribute
    {
        protected readonly AttributeIds _attributeId;
        protected string _query;
        SelectedOptionHandler _selectedOptionHandler;
        protected IDbConnection _connection;
        protected IDbCommand _command;

        public event EventHandler SelectedOptionChanged;
        protected Attribute() { }

        /// <summary>
        /// The command is created here with the query text, but only the parameter goes to the
        /// handler; dependent attributes bind that parameter, not this command.
        /// </summary>
        internal Attribute(AttributeIds AttributeId, string QueryText, IDbConnection Connection)
        {

            _query = QueryText;

            _attributeId = AttributeId;
            _connection = Connection;
            _command = _connection.CreateCommand();
            _command.CommandText = _query;

            IDataParameter p = _command.CreateParameter();
            p.DbType = DbType.Int64;
            // The parameter is named after the id, for example ValveModel, which the
            // named-parameter header turns into [@ValveModelID].
            p.ParameterName = ToString();
            p.Value = DBNull.Value;

            _selectedOptionHandler = new SelectedOptionHandler(p);
            // The handler's event is re-raised with this attribute as the sender.
            _selectedOptionHandler.SelectedOptionChanged += (sender, e) => SelectedOptionChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The copy shares the source's handler, so both report the same selected value and bind
        /// the same parameter.
        /// </summary>
        internal Attribute(Attribute attribute)
        {
            _attributeId = attribute._attributeId;
            _connection = attribute._connection;
            _query = attribute._query;
            _selectedOptionHandler = attribute._selectedOptionHandler;
        }

        public AttributeIds AttributeId
        {
            get
            {
                return _attributeId;
            }
        }

        /// <summary>
        /// Setting an option whose Id has a value writes that Id into Parameter, which is what
        /// dependent queries bind.
        /// </summary>
        public object SelectedValue
        {
            get
            {
                return _selectedOptionHandler.SelectedValue;
            }
            set
            {
                _selectedOptionHandler.SelectedValue = value;
            }
        }

        public IDataParameter Parameter
        {
            get 
            {
                return _selectedOptionHandler.DataParameter;
            }
        }



        public string QueryText
        {
            get
            {
                return _query;
            }
        
        }
        public override string ToString()
        {
            return _attributeId.ToString();
        }
    }
    /// <summary>
    /// An option whose extra column values are held in an object array.
    /// </summary>
    public class Option : Option<object>, IConvertible<Option>
    {
        public Option() : base() { }
        public Option(int Id, object Value) : base(Id, Value) { }

        /// <summary>
        /// Builds a fresh option from a row: the first element becomes the id and the rest become
        /// strings in Value. For example, {7, 'Steel', 2.5} gives Id 7 and Value {'Steel', '2.5'}.
        /// The instance it is called on is left unchanged.
        /// </summary>
        public Option WrapToValue(object[] values)
        {
            Option option = new Option();
            option.Id = Convert.ToInt32(values[0]);
            object[] additionalValues = null;
            if (values.Length > 0)
            {
                additionalValues = new object[values.Length - 1];
                for (int i = 1; i < values.Length; i++)
                {
                    additionalValues[i - 1] = values[i].ToString();
                }
            }
            option.Value = additionalValues;
            return option;
        }
    }
}
