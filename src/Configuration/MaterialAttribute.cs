/*
 * Wraps a SelectableAttribute so that material choices can be read as MaterialOption objects.
 * Dependencies, UsesNamedParameters and ToString pass straight through to the wrapped attribute,
 * and GetOptions converts each raw option. The wrapper keeps the same reference it was given, so
 * setting UsesNamedParameters here changes that shared attribute for every other holder of it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;

namespace ALTADOR.ALTADOR2.Configuration
{
    public class MaterialAttribute : Attribute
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
        /// Construct a new material attribute.
        /// </summary>
        /// <param name="attribute">An attribute object to copy</param>
        public MaterialAttribute(SelectableAttribute attribute)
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
        /// Return a MaterialOption array of MaterialOption objects
        /// </summary>
        /// <returns>An array of MaterialOptions</returns>
        public MaterialOption[] GetOptions()
        {
            // Each raw option's Value must be an object array, or the cast throws
            // InvalidCastException. WrapToValue returns a new MaterialOption with no Id, named
            // from element 0 when there are at least three elements. The raw option's Id is
            // therefore copied onto it afterwards.
            List<MaterialOption> sl = new List<MaterialOption>(selectableAttribute.GetOptions().Length);

            foreach (Option o in selectableAttribute.GetOptions())
            {
                MaterialOption so = new MaterialOption();
                so = so.WrapToValue((Object[])o.Value);
                so.Id = o.Id;
                sl.Add(so);
            }

            return sl.ToArray();
        }
        #endregion

        /// <summary>
        /// Nothing is raised when no handler is attached.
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
