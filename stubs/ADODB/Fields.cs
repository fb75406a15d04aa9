// Stand-in for ADO (ADODB): the fields of a recordset, and each field's value in the current row.
using System.Collections.Generic;

namespace ADODB
{
    public class Fields
    {
        private readonly Recordset _recordset;
        private readonly List<Field> _fields = new List<Field>();

        internal Fields(Recordset recordset)
        {
            _recordset = recordset;
        }

        public int Count
        {
            get { return _fields.Count; }
        }

        public Field this[int index]
        {
            get { return _fields[index]; }
        }

        /// <summary>
        /// The Type, Attrib and FieldValue arguments are ignored in this stub, unlike ADO, where
        /// the field takes the given data type.
        /// </summary>
        public void Append(string Name, DataTypeEnum Type, int DefinedSize, FieldAttributeEnum Attrib, object FieldValue)
        {
            _fields.Add(new Field(_recordset, _fields.Count, Name, DefinedSize));
        }

        internal int IndexOf(string name)
        {
            return _fields.FindIndex(f => f.Name == name);
        }
    }

    public class Field
    {
        private readonly Recordset _recordset;
        private readonly int _index;

        internal Field(Recordset recordset, int index, string name, int definedSize)
        {
            _recordset = recordset;
            _index = index;
            Name = name;
            DefinedSize = definedSize;
        }

        public string Name { get; }

        public int DefinedSize { get; }

        public object Value
        {
            get { return _recordset.CurrentValue(_index); }
        }
    }
}
