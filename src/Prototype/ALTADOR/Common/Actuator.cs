using System.Data.Common;
using System.Data;
using System.Collections.Generic;
using System;

namespace ALTADOR.ALTADOR2.Configuration
{
    public class Actuator : AConfiguration
    {
        public Actuator(DbProviderFactory factory, string ConnectionString) : base(factory, ConnectionString)
        {
            string config = "SELECT ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID, ALTADOR_QUERIES.SQL_TEXT FROM ALTADOR_CONFIG_ATTRIBUTE_L INNER JOIN (ALTADOR_QUERIES INNER JOIN (ALTADOR_ATTRIBUTE_QUERY_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID) ON ALTADOR_QUERIES.QUERY_ID = ALTADOR_ATTRIBUTE_QUERY_L.QUERY_ID) ON ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_QUERY_L.ATTRIBUTE_ID AND ALTADOR_CONFIG_ATTRIBUTE_L.ATTRIBUTE_ID = ALTADOR_ATTRIBUTES.ATTRIBUTE_ID WHERE (((ALTADOR_CONFIG_ATTRIBUTE_L.CONFIGURATOR_ID)=3))";
            _command.CommandText = config;

            DbDataReader rdr = _command.ExecuteReader();
            CreateAttributes(rdr);
            rdr.Close();

            SetNamedParameters();

            config = "SELECT ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID, ALTADOR_ATTRIBUTE_DEP_L.DEPENDENCY_ID, ALTADOR_ATTRIBUTES.TEMPERATURE_DEPENDENT FROM ALTADOR_ATTRIBUTE_DEP_L INNER JOIN ALTADOR_ATTRIBUTES ON ALTADOR_ATTRIBUTES.ATTRIBUTE_ID = ALTADOR_ATTRIBUTE_DEP_L.ATTRIBUTE_ID WHERE (((ALTADOR_ATTRIBUTE_DEP_L.CONFIGURATOR_ID)=3))";
            _command.CommandText = config;

            rdr = _command.ExecuteReader();
            ConnectAttributes(rdr);
            rdr.Close();
        }
        public StringAttribute ActuatorAdjustableOption()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorAdjustableOption];
            StringAttribute actuatorAdjustableOption = new StringAttribute(temp);
            return actuatorAdjustableOption;
        }
        public StringAttribute ActuatorAirAction()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorAirAction];
            StringAttribute actuatorAirAction = new StringAttribute(temp);
            return actuatorAirAction;
        }
        public StringAttribute ActuatorCylinderTubeMatl()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorCylinderTubeMatl];
            StringAttribute actuatorCylinderTubeMatl = new StringAttribute(temp);
            return actuatorCylinderTubeMatl;
        }
        public StringAttribute ActuatorDiaphragmMatl()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorDiaphragmMatl];
            StringAttribute actuatorDiaphragmMatl = new StringAttribute(temp);
            return actuatorDiaphragmMatl;
        }
        public StringAttribute ActuatorFailPosition()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorFailPosition];
            StringAttribute actuatorFailPosition = new StringAttribute(temp);
            return actuatorFailPosition;
        }
        public StringAttribute ActuatorHandwheel()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorHandwheel];
            StringAttribute actuatorHandwheel = new StringAttribute(temp);
            return actuatorHandwheel;
        }
        public StringAttribute ActuatorLimitStopClosed()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorLimitStopClosed];
            StringAttribute actuatorLimitStopClosed = new StringAttribute(temp);
            return actuatorLimitStopClosed;
        }
        public StringAttribute ActuatorLimitStopOpen()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorLimitStopOpen];
            StringAttribute actuatorLimitStopOpen = new StringAttribute(temp);
            return actuatorLimitStopOpen;
        }
        public StringAttribute ActuatorModel()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorModel];
            StringAttribute actuatorModel = new StringAttribute(temp);
            return actuatorModel;
        }
        public StringAttribute ActuatorMtgPosition()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorMtgPosition];
            StringAttribute actuatorMtgPosition = new StringAttribute(temp);
            return actuatorMtgPosition;
        }
        public StringAttribute ActuatorSpringRange()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorSpringRange];
            StringAttribute actuatorSpringRange = new StringAttribute(temp);
            return actuatorSpringRange;
        }
        public StringAttribute ActuatorTravelTimeOption()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorTravelTimeOption];
            StringAttribute actuatorTravelTimeOption = new StringAttribute(temp);
            return actuatorTravelTimeOption;
        }
        public StringAttribute ActuatorType()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorType];
            StringAttribute actuatorType = new StringAttribute(temp);
            return actuatorType;
        }
        public StringAttribute ActuatorVolumeTankMatl()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorVolumeTankMatl];
            StringAttribute actuatorVolumeTankMatl = new StringAttribute(temp);
            return actuatorVolumeTankMatl;
        }
        public StringAttribute ActuatorVolumeTankSize()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorVolumeTankSize];
            StringAttribute actuatorVolumeTankSize = new StringAttribute(temp);
            return actuatorVolumeTankSize;
        }
        public StringAttribute ActuatorYokeMatl()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ActuatorYokeMatl];
            StringAttribute actuatorYokeMatl = new StringAttribute(temp);
            return actuatorYokeMatl;
        }
        public StringAttribute ActuatorTravel()
        {
            SelectableAttribute temp = _attributes[AttributeIds.Travel];
            StringAttribute actuatorTravel= new StringAttribute(temp);
            return actuatorTravel;
        }
        public StringAttribute ActuatorStemSize()
        {
            SelectableAttribute temp = _attributes[AttributeIds.StemSize];
            StringAttribute actuatorStemSize = new StringAttribute(temp);
            return actuatorStemSize;
        }
        public StringAttribute ActuatorSpudSize()
        {
            SelectableAttribute temp = _attributes[AttributeIds.SpudSize];
            StringAttribute actuatorSpudSize = new StringAttribute(temp);
            return actuatorSpudSize;
        }
        public StringAttribute ValveModel()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ValveModel];
            StringAttribute valveModel = new StringAttribute(temp);
            return valveModel;
        }
        public StringAttribute TrimType()
        {
            SelectableAttribute temp = _attributes[AttributeIds.TrimType];
            StringAttribute trimType = new StringAttribute(temp);
            return trimType;
        }
        public StringAttribute EndConn()
        {
            SelectableAttribute temp = _attributes[AttributeIds.EndConn];
            StringAttribute endConn = new StringAttribute(temp);
            return endConn;
        }
        public StringAttribute ValveSize()
        {
            SelectableAttribute temp = _attributes[AttributeIds.ValveSize];
            StringAttribute valveSize = new StringAttribute(temp);
            return valveSize;
        }
        private void SetNamedParameters()
        {
            IList<AttributeIds> NamedParameters = new List<AttributeIds> { AttributeIds.ActuatorAdjustableOption, AttributeIds.ActuatorAirAction, AttributeIds.ActuatorCylinderTubeMatl, AttributeIds.ActuatorDiaphragmMatl, AttributeIds.ActuatorFailPosition, AttributeIds.ActuatorHandwheel, AttributeIds.ActuatorLimitStopClosed, AttributeIds.ActuatorLimitStopOpen, AttributeIds.ActuatorModel, AttributeIds.ActuatorMtgPosition, AttributeIds.ActuatorSpringRange, AttributeIds.SpudSize, AttributeIds.StemSize, AttributeIds.Travel, AttributeIds.ActuatorTravelTimeOption, AttributeIds.ActuatorType, AttributeIds.ActuatorVolumeTankMatl, AttributeIds.ActuatorYokeMatl };
            foreach (AttributeIds _value in NamedParameters)
            {
               _attributes[_value].UsesNamedParameters = true;
            }
        
        }
        
    }
    public class Attribute : IAttribute
    {
        protected readonly AttributeIds _attributeId;
        protected string _query;
        SelectedOptionHandler _selectedOptionHandler;
        protected IDbConnection _connection;
        protected IDbCommand _command;

        public event EventHandler SelectedOptionChanged;
        protected Attribute() { }

        internal Attribute(AttributeIds AttributeId, string QueryText, IDbConnection Connection)
        {

            _query = QueryText;

            _attributeId = AttributeId;
            _connection = Connection;
            _command = _connection.CreateCommand();
            _command.CommandText = _query;

            IDataParameter p = _command.CreateParameter();
            p.DbType = DbType.Int64;
            p.ParameterName = ToString();
            p.Value = DBNull.Value;

            _selectedOptionHandler = new SelectedOptionHandler(p);
            _selectedOptionHandler.SelectedOptionChanged += (sender, e) => SelectedOptionChanged?.Invoke(this, e);
        }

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
    public class Option : Option<object>, IConvertible<Option>
    {
        public Option() : base() { }
        public Option(int Id, object Value) : base(Id, Value) { }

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
