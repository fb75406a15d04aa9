/*
 * Loads a set of selectable attributes from a database over one connection and links them, so that
 * each attribute's option query is bound to the selected values of the attributes it depends on.
 * The connection is opened in the constructor and shared by every attribute. A derived constructor
 * points the shared command at a query and hands the reader to CreateAttributes, which builds one
 * SelectableAttribute per row. It then hands a second reader to ConnectAttributes, which gives
 * each dependent attribute the selected-value parameters of the attributes it depends on. CopyTo
 * moves the connection and independent clones of every attribute into another configuration.
 */
using System.Data.Common;
using System;
using System.Collections.Generic;
using System.Data;
namespace ALTADOR.ALTADOR2.Configuration
{
    public abstract class AConfiguration
    {
        protected DbProviderFactory _factory;
        protected string _connectionString;
        /// <summary>
        /// Opened by the constructor; each attribute created here builds its own command from this
        /// connection.
        /// </summary>
        internal DbConnection _connection;
        /// <summary>
        /// Reused by derived constructors for every setup query, so each reader must be closed
        /// before the next ExecuteReader.
        /// </summary>
        protected DbCommand _command;
        protected virtual void CopyTo(AConfiguration configuration)
        {
            // The target gets this connection, then a clone for each attribute id, which replaces
            // or adds that id; attributes the target holds under other ids are kept.
            configuration._connection = _connection;
            foreach (SelectableAttribute attribute in Attributes)
            {
                SelectableAttribute attributeCopy = Clone(attribute);
                configuration._attributes[attributeCopy.AttributeId] = attributeCopy;
            }
        }
        internal IDictionary<AttributeIds, SelectableAttribute> _attributes = new Dictionary<AttributeIds, SelectableAttribute>();
        public AConfiguration(DbProviderFactory factory, string ConnectionString)
        {
            _factory = factory;
            _connectionString = ConnectionString;
            _connection = CreateNewConnection();
            _connection.Open();
            _command = _connection.CreateCommand();

        }
        // An unset Double parameter for a temperature limit in degF, which the temperature dependent attributes share
        protected IDataParameter CreateTemperatureParameter(DbCommand command, string name)
        {
            // Created from the given command but not added to its Parameters, so the caller
            // decides where it is bound.
            IDataParameter parameter = command.CreateParameter();
            parameter.DbType = DbType.Double;
            parameter.ParameterName = name;
            parameter.Value = DBNull.Value;
            return parameter;
        }
        public ICollection<SelectableAttribute> Attributes
        {
            get
            {
                return _attributes.Values;
            }
        }
        public SelectableAttribute this[AttributeIds i]
        {
            get
            {
                return _attributes[i];
            }

            set
            {
                _attributes[i] = value;
            }
        }
        public SelectableAttribute Get(AttributeIds attributeId)
        {
            if (_attributes.ContainsKey(attributeId))
                return _attributes[attributeId];
            else
                return null;
        }


        /// <summary>
        /// Each row names an attribute and one attribute it depends on. The dependent receives the
        /// dependency's own Parameter object, not a copy, so setting the dependency's SelectedValue
        /// changes what the dependent binds the next time it runs its query. A dependent id that
        /// was not loaded throws KeyNotFoundException, while a dependency id that was not loaded is
        /// skipped.
        /// </summary>
        internal virtual void ConnectAttributes(DbDataReader reader)
        {
            while (reader.Read())
            {
                AttributeIds attributeId = (AttributeIds)reader.GetValue(reader.GetOrdinal("ATTRIBUTE_ID"));
                AttributeIds dependencyId = (AttributeIds)reader.GetValue(reader.GetOrdinal("DEPENDENCY_ID"));

                SelectableAttribute attribute = _attributes[attributeId];
     
                
                if (_attributes.ContainsKey(dependencyId))
                {
                    SelectableAttribute dependency = _attributes[dependencyId];
                    // A row that names the same id on both sides is rejected before anything is
                    // linked.
                    if (dependency == attribute)
                    {
                        throw new Exception("An attribute cannot be dependent on itself. Check the dependencies of " + attribute.ToString());
                    }
                    if (dependency != null)
                    {
                        if (dependency.AttributeId != AttributeIds.None)
                        {

                            attribute.DependencyCollection.Add(dependency.Parameter);
                        }
                    }
                    


                }
            }
        }
        /// <summary>
        /// Builds one attribute per row of ATTRIBUTE_ID and SQL_TEXT; ids must be unique, because
        /// Add throws ArgumentException on a repeat.
        /// </summary>
        internal virtual void CreateAttributes(DbDataReader reader)
        {
            while (reader.Read())
            {
                AttributeIds id = (AttributeIds)reader.GetValue(reader.GetOrdinal("ATTRIBUTE_ID"));
                string query = reader.GetValue(reader.GetOrdinal("SQL_TEXT")).ToString();
                string[] stringsToBeRemoved = { "\n", "\r", "\t" };

                // Line breaks and tabs each become a space and double quotes become single quotes,
                // so SELECT "X" followed by CR LF and FROM T comes out as SELECT 'X', two spaces,
                // FROM T.
                foreach (string stringToBeRemoved in stringsToBeRemoved)
                {
                    query = query.Replace(stringToBeRemoved, " ");
                }
                query = query.Replace("\"", "'");
                SelectableAttribute a = new SelectableAttribute(id, query, _connection);
                _attributes.Add(a.AttributeId, a);
 

            }
        }
        /// <summary>
        /// The copy gets a new command and selected-value parameter on this configuration's
        /// connection. Each dependency becomes a new parameter holding the original's value at copy
        /// time, so later selections in one configuration do not reach the other's queries.
        /// </summary>
        private SelectableAttribute Clone(SelectableAttribute attribute)
        {
            SelectableAttribute attributeCopy = new SelectableAttribute(attribute.AttributeId, attribute.QueryText, _connection);
            attributeCopy.UsesNamedParameters = attribute.UsesNamedParameters;

            attributeCopy.SelectedValue = attribute.SelectedValue;
            foreach (IDataParameter originalParameter in attribute.DependencyCollection)
            {
                
                DbParameter p = _connection.CreateCommand().CreateParameter();
                TransferProperties(originalParameter, p);
                attributeCopy.DependencyCollection.Add(p);
            }



            return attributeCopy;
        }

        /// <summary>
        /// Only these five properties are carried over; Value is assigned by reference, so a
        /// reference-typed value is shared, not duplicated.
        /// </summary>
        private void TransferProperties(IDataParameter source, IDataParameter destination)
        {
            destination.ParameterName = source.ParameterName;
            destination.DbType = source.DbType;
            destination.Direction = source.Direction;
            destination.SourceColumn = source.SourceColumn;
            destination.Value = source.Value;
        }
        private DbConnection CreateNewConnection()
        {
            DbConnection connection = _factory.CreateConnection();
            connection.ConnectionString = _connectionString;
            return connection;
        }
    }
}
