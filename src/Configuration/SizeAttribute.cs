/*
 * Wraps a SelectableAttribute so that size choices can be read as StringOption objects.
 * Dependencies, UsesNamedParameters and ToString are forwarded to the wrapped attribute. That
 * attribute is kept by reference, so a UsesNamedParameters change reaches every other holder of
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ALTADOR.ALTADOR2.Configuration
{
    public class SizeAttribute : Attribute
    {
        #region Props

        public IEnumerable<IDataParameter> Dependencies
        {
            get { return selectableAttribute.Dependencies; }
        }

        public bool UsesNamedParameters
        {
            get { return selectableAttribute.UsesNamedParameters; }
            set { selectableAttribute.UsesNamedParameters = value; }
        }

        #endregion

        #region Data

        SelectableAttribute selectableAttribute;

        #endregion

        #region Events

        public event EventHandler SelectedOptionChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Construct a new size attribute.
        /// </summary>
        /// <param name="attribute">An attribute object to copy</param>
        public SizeAttribute(SelectableAttribute attribute)
            : base(attribute)
        {
            selectableAttribute = attribute;
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            return selectableAttribute.ToString();
        }

        /// <summary>
        /// Return a string array of StringOption objects
        /// </summary>
        /// <returns>An array of StringOptions</returns>
        public StringOption[] GetOptions()
        {
            // Unlike MaterialAttribute, the option built here keeps its own object. The raw
            // option's Id is set first, and then only the Value of the object returned by
            // WrapToValue is copied in. Each raw Value must be an object array, or the cast throws
            // InvalidCastException.
            List<StringOption> sl = new List<StringOption>(selectableAttribute.GetOptions().Length);

            foreach (Option o in selectableAttribute.GetOptions())
            {
                StringOption so = new StringOption();
                so.Id = o.Id;
                so.Value = so.WrapToValue((Object[])o.Value).Value;
                sl.Add(so);
            }

            return sl.ToArray();
        }
        #endregion

        /// <summary>
        /// Raises SelectedOptionChanged only when a handler is attached.
        /// </summary>
        protected virtual void OnSelectedOptionChanged(EventArgs e)
        {
            if (SelectedOptionChanged != null)
            {
                SelectedOptionChanged(this, e);
            }
        }
    }
}
