// Stand-in for ADO (ADODB): the enum members that ucALTADOR uses.
namespace ADODB
{
    /// <summary>
    /// Each enum keeps ADO's numeric values, but ADO's own enums have many more members.
    /// </summary>
    public enum DataTypeEnum { adVariant = 12 }

    public enum FieldAttributeEnum { adFldUnspecified = -1, adFldFixed = 16 }

    public enum CursorTypeEnum { adOpenUnspecified = -1, adOpenDynamic = 2 }

    public enum LockTypeEnum { adLockUnspecified = -1, adLockOptimistic = 3 }

    public enum ObjectStateEnum { adStateClosed = 0, adStateOpen = 1 }
}
