/*
 * Adds option retrieval to attributes: each selectable attribute owns an OptionRetrievalHandler
 * over its command, which holds the dependency parameters its query binds. The non-generic
 * SelectableAttribute reads each row into an Option, keeps the list until the next UpdateOptions
 * and raises OptionsUpdated. The generic SelectableAttribute<T> instead builds T items through
 * WrapToValue on every GetOptions call. Attribute<T> is the generic counterpart of Attribute and
 * keeps a typed selected value in a handler around one parameter.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
namespace ALTADOR.ALTADOR2.Configuration
{
    public class SelectableAttribute : Attribute, ISelectableAttribute
    {
        OptionRetrievalHandler _optionRetrievalHandler;
        bool _usesNamedParameters;
        private readonly List<Option> _options = new List<Option>();
        public event EventHandler OptionsUpdated;
        /// <summary>
        /// The handler is built after the base constructor has set the command's text, which it
        /// captures as the query to restore on later runs.
        /// </summary>
        internal SelectableAttribute(AttributeIds AttributeId, string QueryText, IDbConnection Connection) : base(AttributeId, QueryText, Connection) 
        {
            _optionRetrievalHandler = new OptionRetrievalHandler(_command);
        }
        /// <summary>
        /// The copy shares the source's retrieval handler, so dependencies added through either one
        /// appear on both, and both run the same command.
        /// </summary>
        internal SelectableAttribute(SelectableAttribute attribute) : base(attribute)
        {
            _optionRetrievalHandler = attribute._optionRetrievalHandler;
            _usesNamedParameters = attribute._usesNamedParameters;
            
        }
        protected internal IDataReader RunReader()
        {
            return _optionRetrievalHandler.RunReader();
        }
        protected virtual void OnOptionsUpdated(EventArgs e)
        {
            EventHandler handler = OptionsUpdated;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// The handler's live collection: ConnectAttributes adds to it, and each RunReader binds
        /// everything in it.
        /// </summary>
        internal ICollection<IDataParameter> DependencyCollection
        {
            get
            {
                return _optionRetrievalHandler.Dependencies;
            }
        }
        public IEnumerable<IDataParameter> Dependencies
        {
            get
            {
                return DependencyCollection;
            }
        }
        /// <summary>
        /// Kept in step with the handler, which decides whether the query gets a PARAMETERS header.
        /// </summary>
        public bool UsesNamedParameters
        {
            get
            {
                return _usesNamedParameters;
            }
            set
            {
                _usesNamedParameters = value;
                _optionRetrievalHandler.UsesNamedParameters = value;
            }
        }
        public override string ToString()
        {
            return _attributeId.ToString();
        }
        /// <summary>
        /// The cached options are cleared before the reader is checked, so a closed reader leaves
        /// the list empty and raises no OptionsUpdated.
        /// </summary>
        public void UpdateOptions()
        {
            IDataReader rdr = RunReader();
            _options.Clear();
            if (!rdr.IsClosed)
            {
                while (rdr.Read())
                {
                    try
                    {
                        // With extra columns, column 0 becomes the id and the rest go into Value
                        // as read, so row (12, 'Steel', 'CS') gives Id 12 and Value {'Steel',
                        // 'CS'}; a single-column row gives an option with only an id.
                        if (rdr.FieldCount > 1)
                        {
                            object[] values = new object[rdr.FieldCount - 1];
                            Option option = new Option();
                            option.Id = Convert.ToInt32(rdr.GetValue(0));
                            for (int j = 1; j < rdr.FieldCount; j++)
                            {
                                values[j-1] = rdr.GetValue(j);
                            }
                            option.Value = values;
                            _options.Add(option);
                        }
                        else
                        {
                            Option option = new Option();
                            option.Id = Convert.ToInt32(rdr.GetValue(0));
                            _options.Add(option);
                        }
            
                    }
                    catch (Exception e)
                    {
                        // If a row cannot be read, the reader is closed and the error rethrown;
                        // options added for earlier rows stay in the list.
                        Console.WriteLine("Unable to wrap object.");
                        Console.WriteLine(e.Message + e.StackTrace);
                        rdr.Close();
                        throw;
                    }
                }
                rdr.Close();
                OnOptionsUpdated(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Returns a copy of the list from the last UpdateOptions without running any query.
        /// </summary>
        public Option[] GetOptions()
        {
            return _options.ToArray<Option>();
        }
    }
    /// <summary>
    /// Generic selectable attribute whose options are built by T itself; T needs a parameterless
    /// constructor so a blank item exists to call WrapToValue on.
    /// </summary>
    public class SelectableAttribute<T> : Attribute<T>, ISelectableAttribute<T> where T : IConvertible<T>, IId, new()
    {
        OptionRetrievalHandler _optionRetrievalHandler;
        bool _usesNamedParameters;
        internal SelectableAttribute(AttributeIds AttributeId, string QueryText, IDbConnection Connection) : base(AttributeId, QueryText, Connection)
        {
            _optionRetrievalHandler = new OptionRetrievalHandler(_command);
        }
        /// <summary>
        /// Converts from the Option-typed form: the base gets a new handler over the same
        /// parameter, while the retrieval handler and its dependencies are shared.
        /// </summary>
        internal SelectableAttribute(SelectableAttribute<Option> attribute) : base(attribute)
        {
            _optionRetrievalHandler = attribute._optionRetrievalHandler;
            _usesNamedParameters = attribute._usesNamedParameters;
        }
        internal SelectableAttribute(SelectableAttribute<T> attribute) : base(attribute)
        {
            _optionRetrievalHandler = attribute._optionRetrievalHandler;
            _usesNamedParameters = attribute._usesNamedParameters;
        }
        internal ICollection<IDataParameter> DependencyCollection
        {
            get
            {
                return _optionRetrievalHandler.Dependencies;
            }
        }
        public IEnumerable<IDataParameter> Dependencies
        {
            get
            {
                return DependencyCollection;
            }
        }
        public bool UsesNamedParameters
        {
            get
            {
                return _usesNamedParameters;
            }
            set
            {
                _usesNamedParameters = value;
                _optionRetrievalHandler.UsesNamedParameters = value;
            }
        }
        public override string ToString()
        {
            return _attributeId.ToString();
        }

        protected IDataReader RunReader()
        {
            return _optionRetrievalHandler.RunReader();
        }
        /// <summary>
        /// Runs the query on every call and caches nothing; each row's full value array, column 0
        /// included, goes to WrapToValue, and the item that call returns is kept.
        /// </summary>
        public T[] GetOptions()
        {
            List<T> options = new List<T>();

            IDataReader rdr = RunReader();
            if (!rdr.IsClosed)
            {
                while (rdr.Read())
                {
                    try
                    {
                        object[] values = new object[rdr.FieldCount];
                        rdr.GetValues(values);
                        T item = new T();
                        item = item.WrapToValue(values);
                        options.Add(item);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("Unable to wrap object.");
                        Console.WriteLine(e.Message + e.StackTrace);
                        rdr.Close();
                        throw;
                    }
                }
                rdr.Close();
            }
            return options.ToArray<T>();

        }
    }
    /// <summary>
    /// Generic form of Attribute with a typed selected value; here the handler's event reaches
    /// subscribers through the overridable OnSelectedOptionChanged.
    /// </summary>
    public class Attribute<T> : IAttribute<T>
    {
        protected readonly AttributeIds _attributeId;
        protected string _query;
        SelectedOptionHandler<T> _selectedOptionHandler;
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

            // The Int64 parameter named after the id starts as DBNull, so dependent queries bind
            // DBNull until a value is selected.
            IDataParameter p = _command.CreateParameter();
            p.DbType = DbType.Int64;
            p.ParameterName = ToString();
            p.Value = DBNull.Value;

            _selectedOptionHandler = new SelectedOptionHandler<T>(p);
            _selectedOptionHandler.SelectedOptionChanged += (sender, e) => OnSelectedOptionChanged(e);
        }

        /// <summary>
        /// The new handler over the source's parameter starts with the default T as its selected
        /// value, but setting it writes to the parameter that the source and its dependents share.
        /// </summary>
        internal Attribute(Attribute<Option> attribute)
        {
            _attributeId = attribute._attributeId;
            _connection = attribute._connection;
            _query = attribute._query;
            _command = attribute._command;
            _selectedOptionHandler = new SelectedOptionHandler<T>(attribute.Parameter);
        }

        /// <summary>
        /// Shares the source's handler and command, so selection state is common to both.
        /// </summary>
        internal Attribute(Attribute<T> attribute)
        {
            _attributeId = attribute._attributeId;
            _connection = attribute._connection;
            _query = attribute._query;
            _command = attribute._command;
            _selectedOptionHandler = attribute._selectedOptionHandler;
        }

        public AttributeIds AttributeId
        {
            get
            {
                return _attributeId;
            }
        }

        public T SelectedValue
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

        protected virtual void OnSelectedOptionChanged(EventArgs e)
        {
            if (SelectedOptionChanged != null)
            {
                SelectedOptionChanged(this, e);
            }
        }
    }
}
