/*
 * Runs one attribute's option query with the current values of the attributes it depends on.
 * RunReader resets the command text, adds a PARAMETERS header built from the dependencies when
 * named parameters are on, and binds every dependency parameter in collection order. It then
 * executes the query and removes the parameters again.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ALTADOR.ALTADOR2.Configuration
{
    class OptionRetrievalHandler
    {
        IDbCommand _command;
        string _query;
        bool _usesNamedParameters;
        ICollection<IDataParameter> _dependencies = new HashCollection<IDataParameter>();
        /// <summary>
        /// The command's text at this point is kept as the base query, so header prefixes from
        /// earlier runs never pile up.
        /// </summary>
        public OptionRetrievalHandler(IDbCommand Command)
        {
            if (Command != null)
            {
                _command = Command;
                _query = Command.CommandText;
            }
        }
        internal ICollection<IDataParameter> Dependencies
        {
            get
            {
                return _dependencies;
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
            }
        } 
        public IDataReader RunReader()
        {
            IDataReader rdr = null;
            if (UsesNamedParameters)
            {
                _command.CommandText = PreparedStatement();
            }
            else
            {
                _command.CommandText = _query;
            }
            foreach (IDataParameter parameter in _dependencies)
            {
     
                _command.Parameters.Add(parameter);
            }
            // When the connection is not open, nothing runs and null is returned.
            if (_command.Connection.State == ConnectionState.Open)
            {
                rdr = _command.ExecuteReader();
            }
            // Removing the parameters after each run lets the same parameter objects, which
            // dependency links share between attributes, be bound again on the next run.
            _command.Parameters.Clear();
            return rdr;
        }
        private string PreparedStatement()
        {
            return PrepareParameterStatement() + _query;
        
        }
        private string PrepareParameterStatement()
        {
            string parameterStatement = "PARAMETERS ";
            foreach (IDataParameter parameter in _dependencies)
            {
                string pName = parameter.ParameterName;
                
                
                if (UsesNamedParameters)
                {
                    if (!pName.Equals("MinTempF") && !pName.Equals("MaxTempF"))
                    {
                        pName += "ID";
                    }
                    parameterStatement += "[@" + pName + "] " + DbTypetoSQLMapper.GetSQLText(parameter.DbType) + ",";
    
                }
            }
            parameterStatement = parameterStatement.TrimEnd(new char[]{ ',' }) + ";";
            return parameterStatement;
        }
    }
}
