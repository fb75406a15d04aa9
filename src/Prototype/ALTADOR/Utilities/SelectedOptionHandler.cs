/*
 * Keeps an attribute's selected value together with the query parameter that carries it, in a
 * generic and an object-typed form that share the same logic. Setting the value updates the
 * parameter and then raises SelectedOptionChanged, which the owning attribute re-raises.
 */
using System;
using System.Data;

using ALTADOR.ALTADOR2.Configuration;

namespace ALTADOR.ALTADOR2
{
    class SelectedOptionHandler<T>
    {
        /// <summary>
        /// Assigned only when the constructor receives a non-null parameter.
        /// </summary>
        readonly IDataParameter _dataParameter;
        T _selectedValue;

        public event EventHandler SelectedOptionChanged;

        public SelectedOptionHandler(IDataParameter parameter)
        {
            if (parameter != null)
            {
                _dataParameter = parameter;
            }
        }

        public T SelectedValue
        {
            get
            {
                return _selectedValue;
            }
            // An IId value writes its Id to the parameter, so an option with Id 12 binds 12. An
            // IId with no Id leaves the parameter's previous value in place, and any other value,
            // null included, is written as is.
            set
            {
                _selectedValue = value;
                if (value is IId)
                {
                    var v = value as IId;
                    if (v.Id.HasValue)
                    {
                        _dataParameter.Value = v.Id;
                    }
                }
                else
                {
                    _dataParameter.Value = value;
                }
    
                // Raised on every assignment, including one that repeats the current value.
                OnSelectedOptionChanged(EventArgs.Empty);
            }
        }

        public IDataParameter DataParameter
        {
            get 
            {
                return _dataParameter;
            }
        }

        protected virtual void OnSelectedOptionChanged(EventArgs e)
        {
            if (SelectedOptionChanged != null)
            {
                SelectedOptionChanged(this, e);
            }
        }
    }

    /// <summary>
    /// Object-typed counterpart used by the non-generic Attribute.
    /// </summary>
    public class SelectedOptionHandler
    {
        readonly IDataParameter _dataParameter;
        object _selectedValue;

        public event EventHandler SelectedOptionChanged;

        public SelectedOptionHandler(IDataParameter parameter)
        {
            if (parameter != null)
            {
                _dataParameter = parameter;
            }
        }

        public object SelectedValue
        {
            get
            {
                return _selectedValue;
            }
            // Same rules as the generic setter: an Id is bound when present, other values are
            // bound directly, and the event fires on every set.
            set
            {
                _selectedValue = value;
                if (value is IId)
                {
                    var v = value as IId;
                    if (v.Id.HasValue)
                    {
                        _dataParameter.Value = v.Id;
                    }
                }
                else
                {
                    _dataParameter.Value = value;
                }

                OnSelectedOptionChanged(EventArgs.Empty);
            }
        }

        public IDataParameter DataParameter
        {
            get
            {
                return _dataParameter;
            }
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
