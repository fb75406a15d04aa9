/*
 * Pairs a nullable integer Id with a typed Value. Its Id satisfies IId, which OptionSelector reads
 * when a selection is made.
 */
using System;

namespace ALTADOR.ALTADOR2.Configuration
{
    /// <summary>
    /// Option represents a sql value that a Attribute returns. Identified by a
    /// Id and Value.
    /// </summary>
    public class Option<T> : IId
    {
        private int? _id;
        private T _value;
        #region Constructors

        public Option()
        {
        }

        public Option(int? Id, T Value)
        {
            _id = Id;
            _value = Value;
        }

        #endregion

        #region Public Properties

        public int? Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public T Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion


        public override string ToString()
        {
            // Shows only Value; when Value is a null reference, this throws
            // NullReferenceException.
            return Value.ToString();
        }
    }
}
