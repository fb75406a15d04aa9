/*
 * Ties a selected IId to a database parameter. The parameter is set up as Int64, and each
 * assignment to SelectedOption copies the selection's Id into its Value.
 */
using System;
using System.Data;

namespace ALTADOR.ALTADOR2.Configuration
{
    internal class OptionSelector
    {
        #region Fields

        IId _selectedOption;
        IDataParameter _parameter;

        #endregion


        #region Accessors

        public IDataParameter Parameter
        {
            get { return _parameter; }
        }

        #endregion


        public OptionSelector(IDataParameter parameter)
        {
            _parameter = parameter;
            // The name comes from the parameter's own ToString at this moment, because this
            // class's ToString only delegates to it.
            _parameter.ParameterName = ToString();
            _parameter.DbType = DbType.Int64;
        }


        public IId SelectedOption
        {
            get { return _selectedOption; }

            set
            {
                _selectedOption = value;

                if (_selectedOption != null)
                {
                    // A non-null selection stores only its Id in the parameter, not the selection
                    // object itself.
                    _parameter.Value = _selectedOption.Id;
                }
                else
                {
                    // This will force a reconsideration of dependent 
                    // attributes
                    _parameter.Value = _selectedOption;
                }
            }
        }

        public override string ToString()
        {
            return _parameter.ToString();
        }
    }
}
