using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADODB
{
    [ComVisible(true)]
    [Guid("00000534-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface _ADO
    {
        [DispId(500)]
        Properties Properties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(500)]
            [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.PropertiesToInternalPropertiesMarshaler")]
            get;
        }
    }

    [ComVisible(true)]
    [Guid("00000515-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface Connection15 : _ADO
    {
        [DispId(11)]
        Errors Errors
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.ErrorsToInternalErrorsMarshaler")]
            get;
        }
    }

    [ComVisible(true)]
    [Guid("00000550-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    public interface Connection : _Connection
    {
    }

    [ComVisible(true)]
    [Guid("0000054E-0000-0010-8000-00AA006D2EA4")]
    [DefaultMember("Parameters")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface Command25 : _ADO
    {
        [DispId(0)]
        Parameters Parameters
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "ADODB.ParametersToInternalParametersMarshaler")]
            get;
        }
    }

    [ComVisible(true)]
    [Guid("00000556-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    public interface Recordset
    {
    }

    [ComVisible(true)]
    [Guid("0000050C-0000-0010-8000-00AA006D2EA4")]
    [CoClass(typeof(ParameterClass))]
    [ComImport]
    public interface Parameter : _Parameter
    {
    }

    [ComVisible(true)]
    [Guid("00000562-0000-0010-8000-00AA006D2EA4")]
    [CoClass(typeof(RecordClass))]
    [ComImport]
    public interface Record : _Record
    {
    }

    [ComVisible(true)]
    [Guid("00000569-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    public interface Field
    {
    }

    [ComVisible(true)]
    [Guid("00000501-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface Errors : _Collection
    {
        [DispId(1)]
        new int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        new void Refresh();

        [DispId(0)]
        Error this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        void Clear();
    }

    [ComVisible(true)]
    [Guid("00000565-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface _Stream
    {
    }

    [ComVisible(true)]
    [Guid("00000565-0000-0010-8000-00AA006D2EA4")]
    [CoClass(typeof(StreamClass))]
    [ComImport]
    public interface Stream : _Stream
    {
    }
}
