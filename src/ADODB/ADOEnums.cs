using System.Runtime.InteropServices;

namespace ADODB
{
    [ComVisible(true)]
    [Guid("0000051F-0000-0010-8000-00AA006D2EA4")]
    public enum DataTypeEnum
    {
        adEmpty = 0,
        adInteger = 3,
        adVarWChar = 202
    }

    [ComVisible(true)]
    [Guid("00000525-0000-0010-8000-00AA006D2EA4")]
    public enum FieldAttributeEnum
    {
        adFldUnspecified = -1
    }

    [ComVisible(true)]
    [Guid("00000521-0000-0010-8000-00AA006D2EA4")]
    public enum ConnectModeEnum
    {
        adModeUnknown = 0
    }

    [ComVisible(true)]
    [Guid("00000533-0000-0010-8000-00AA006D2EA4")]
    public enum SchemaEnum
    {
    }

    [ComVisible(true)]
    [Guid("00000530-0000-0010-8000-00AA006D2EA4")]
    public enum EventStatusEnum
    {
        adStatusOK = 1,
        adStatusCancel = 4
    }

    [ComVisible(true)]
    [Guid("00000531-0000-0010-8000-00AA006D2EA4")]
    public enum EventReasonEnum
    {
        adRsnAddNew = 1,
        adRsnUpdate = 3,
        adRsnRequery = 7,
        adRsnClose = 9,
        adRsnMoveFirst = 12,
        adRsnMoveNext = 13,
        adRsnMoveLast = 15
    }
}
