/*
 * Declares the creatable ADO Stream coclass and the enums used by its methods and related ADO
 * calls. StreamClass is ComImport with a class Guid, so creating it with new has the runtime
 * create the COM object. Each of its extern InternalCall methods is supplied by the runtime and
 * forwarded to that object. The enum values are sent to COM unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADODB
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so the object is reached
    /// through _Stream and Stream. FCanCreate marks the coclass as creatable.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
    [Guid("00000566-0000-0010-8000-00AA006D2EA4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class StreamClass : _Stream, Stream
    {
        /// <summary>
        /// NumBytes defaults to -1, the same value as StreamReadEnum.adReadAll. The data comes back
        /// as a VARIANT.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Read([In] int NumBytes = -1);

        /// <summary>
        /// Source is an optional VARIANT. Options defaults to adOpenStreamUnspecified (-1).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Open([Optional][MarshalAs(UnmanagedType.Struct)][In] object Source, [In] ConnectModeEnum Mode = ConnectModeEnum.adModeUnknown, [In] StreamOpenOptionsEnum Options = StreamOpenOptionsEnum.adOpenStreamUnspecified, [MarshalAs(UnmanagedType.BStr)][In] string UserName = "", [MarshalAs(UnmanagedType.BStr)][In] string Password = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Close();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SkipLine();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void Write([MarshalAs(UnmanagedType.Struct)][In] object Buffer);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void SetEOS();

        /// <summary>
        /// DestStream is passed as an interface pointer. CharNumber defaults to -1 and marshals as
        /// a 32-bit int despite its ADO_LONGPTR alias.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopyTo([MarshalAs(UnmanagedType.Interface)][In] Stream DestStream, [In][ComAliasName("ADODB.ADO_LONGPTR")] int CharNumber = -1);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void Flush();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveToFile([MarshalAs(UnmanagedType.BStr)][In] string FileName, [In] SaveOptionsEnum Options = SaveOptionsEnum.adSaveCreateNotExist);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromFile([MarshalAs(UnmanagedType.BStr)][In] string FileName);

        /// <summary>
        /// NumChars defaults to -1, equal to StreamReadEnum.adReadAll. adReadLine (-2) can also be
        /// passed, cast to int.
        /// </summary>
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string ReadText([In] int NumChars = -1);

        /// <summary>
        /// Options defaults to adWriteChar, which is 0.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteText([MarshalAs(UnmanagedType.BStr)][In] string Data, [In] StreamWriteEnum Options = StreamWriteEnum.adWriteChar);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Cancel();
    }

    [Guid("0000057A-0000-0010-8000-00AA006D2EA4")]
    [ComVisible(true)]
    public enum StreamOpenOptionsEnum
    {
        adOpenStreamUnspecified = -1,
        adOpenStreamAsync = 1,
        adOpenStreamFromRecord = 4
    }

    /// <summary>
    /// Both values are negative, so they lie outside the range of any real byte or character count
    /// passed to Read or ReadText.
    /// </summary>
    [ComVisible(true)]
    public enum StreamReadEnum
    {
        adReadAll = -1,
        adReadLine = -2
    }

    [ComVisible(true)]
    [Guid("00000576-0000-0010-8000-00AA006D2EA4")]
    public enum StreamTypeEnum
    {
        adTypeBinary = 1,
        adTypeText = 2
    }

    [Guid("0000057B-0000-0010-8000-00AA006D2EA4")]
    [ComVisible(true)]
    public enum StreamWriteEnum
    {
        /// <summary>
        /// Each hidden st name shares its value with an ad name (0 and 1), so the two compare equal
        /// and either can be passed. FHidden keeps the st names out of type-library browsers.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        stWriteChar = 0,
        adWriteChar = 0,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        stWriteLine = 1,
        adWriteLine = 1
    }

    [Guid("00000549-0000-0010-8000-00AA006D2EA4")]
    [ComVisible(true)]
    public enum StringFormatEnum
    {
        adClipString = 2
    }

    [Guid("00000524-0000-0010-8000-00AA006D2EA4")]
    [ComVisible(true)]
    public enum XactAttributeEnum
    {
        /// <summary>
        /// Each value is a distinct single bit: 131072 is 2^17, 262144 is 2^18, 524288 is 2^19 and
        /// 1048576 is 2^20. Combining them with OR therefore never merges two members.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        adXactSyncPhaseOne = 1048576,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        adXactAsyncPhaseOne = 524288,
        adXactCommitRetaining = 131072,
        adXactAbortRetaining = 262144
    }
}
