/*
 * Presents a SelectableAttribute as string-valued. Dependencies, UsesNamedParameters and ToString
 * pass straight through to the wrapped attribute, which is also handed to the base constructor.
 * GetOptions rebuilds the wrapped attribute's options as StringOption objects.
 * SelectedOptionChanged is raised only through OnSelectedOptionChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace ALTADOR.ALTADOR2.Configuration
{
    public class StringAttribute : Attribute
    {
        public event EventHandler SelectedOptionChanged;

        public StringAttribute(SelectableAttribute attribute)
            : base(attribute)
        {
            selectableAttribute = attribute;
        }

        public IEnumerable<IDataParameter> Dependencies
        {
            get
            {
                return selectableAttribute.Dependencies;
            }
        }

        public Boolean UsesNamedParameters
        {
            get
            {
                return selectableAttribute.UsesNamedParameters;
            }
            set
            {
                selectableAttribute.UsesNamedParameters = value;
            }
        }

        public override string ToString()
        {
            return selectableAttribute.ToString();
        }

        public StringOption[] GetOptions()
        {
            List<StringOption> stringList = new List<StringOption>(selectableAttribute.GetOptions().Length);

            foreach (Option option in selectableAttribute.GetOptions())
            {
                StringOption newOption = new StringOption();
                newOption.Id = option.Id;

                // Keeps the Id as is and takes the string of element 0 of the option's Object[]
                // value. A value that is not an Object[] throws InvalidCastException, and an empty
                // array throws IndexOutOfRangeException.
                newOption.Value = newOption.WrapToValue((Object[])option.Value).Value;
                stringList.Add(newOption);
            }

            return stringList.ToArray();
        }

        /// <summary>
        /// The null check skips raising the event when no handler is attached.
        /// </summary>
        protected virtual void OnSelectedOptionChanged(EventArgs e)
        {
            if (SelectedOptionChanged != null)
            {
                SelectedOptionChanged(this, e);
            }
        }

        private SelectableAttribute selectableAttribute;
    }
}
