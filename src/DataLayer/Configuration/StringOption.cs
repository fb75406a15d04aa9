/*
 * A string-valued Option whose WrapToValue builds a fresh option by calling ToString on element 0
 * of an Object[], leaving its Id unassigned.
 */
using System;

namespace ALTADOR.ALTADOR2.Configuration
{
    public class StringOption : Option<String>, IConvertible<StringOption>
    {
        public StringOption()
            : base() { }

        public StringOption(int Id, String Value)
            : base(Id, Value) { }

        public StringOption WrapToValue(Object[] values)
        {
            StringOption stringOption = new StringOption();

            stringOption.Value = values[0].ToString();
            return stringOption;
        }
    }
}
