// Stand-in for ADO (ADODB), the Windows COM library that ucALTADOR hands its option lists in:
// a recordset that keeps its rows in memory, with only the members that ucALTADOR calls.
using System.Collections.Generic;

namespace ADODB
{
    public class Recordset
    {
        private readonly List<object[]> _rows = new List<object[]>();
        private int _position;

        public Recordset()
        {
            Fields = new Fields(this);
        }

        public Fields Fields { get; }

        public int State { get; private set; } = (int)ObjectStateEnum.adStateClosed;

        public bool EOF
        {
            get { return _position >= _rows.Count; }
        }

        /// <summary>
        /// Source, connection, cursor, lock and options are ignored in this stub: unlike ADO, Open
        /// reads no rows and only marks the recordset open, so rows come only from AddNew.
        /// </summary>
        public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
        {
            State = (int)ObjectStateEnum.adStateOpen;
        }

        public void AddNew(object FieldList, object Values)
        {
            object[] names = (object[])FieldList;
            object[] values = (object[])Values;
            object[] row = new object[Fields.Count];
            for (int i = 0; i < names.Length; i++)
            {
                row[Fields.IndexOf(names[i].ToString())] = values[i];
            }
            _rows.Add(row);
            _position = _rows.Count - 1;
        }

        public void MoveFirst()
        {
            _position = 0;
        }

        public void MoveNext()
        {
            if (!EOF) _position++;
        }

        public void Close()
        {
            State = (int)ObjectStateEnum.adStateClosed;
        }

        internal object CurrentValue(int index)
        {
            return _rows[_position][index];
        }
    }
}
