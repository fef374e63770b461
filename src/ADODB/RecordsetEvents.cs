/*
 * Declares the managed view of a COM dispinterface for recordset event notifications, a delegate
 * for each of its eleven methods, and five small enums. The event source calls the interface
 * methods by dispatch ID through IDispatch. A sink that implements the interface receives those
 * calls and can forward each one to the delegate with the same signature. Many callbacks pass
 * adStatus by reference, and one also passes fMoreData that way, so the sink can write a value
 * back for the caller to read after the call returns.
 */
namespace ADODB
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calls arrive by dispatch ID rather than by vtable slot, so the DispId values must match what
    /// the source fires, and the member order does not. PreserveSig keeps each signature exactly as
    /// declared instead of turning a returned HRESULT into an exception.
    /// </summary>
    [ComImport, Guid("00000266-0000-0010-8000-00AA006D2EA4"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), ComVisible(true)]
    public interface RecordsetEvents
    {
        /// <summary>
        /// UnmanagedType.Struct marshals Fields as a VARIANT, and cFields is passed alongside it.
        /// Because adStatus is [In, Out] by reference, any value the sink assigns to it is visible
        /// to the caller after return.
        /// </summary>
        [PreserveSig, DispId(9)]
        void WillChangeField([In] int cFields, [In, MarshalAs(UnmanagedType.Struct)] object Fields, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

        /// <summary>
        /// This is the completion partner of WillChangeField. It takes the same first two arguments
        /// and adds pError before adStatus.
        /// </summary>
        [PreserveSig, DispId(10)]
        void FieldChangeComplete([In] int cFields, [In, MarshalAs(UnmanagedType.Struct)] object Fields, [In, MarshalAs(UnmanagedType.Interface)] Error pError, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

        [PreserveSig, DispId(11)]
        void WillChangeRecord([In] EventReasonEnum adReason, [In] int cRecords, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

        /// <summary>
        /// The Will callbacks never take an Error argument, and each matching Complete callback
        /// inserts pError just before adStatus. For example, WillChangeRecord has four parameters
        /// and RecordChangeComplete has five.
        /// </summary>
        [PreserveSig, DispId(12)]
        void RecordChangeComplete([In] EventReasonEnum adReason, [In] int cRecords, [In, MarshalAs(UnmanagedType.Interface)] Error pError, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

        [PreserveSig, DispId(13)]
        void WillChangeRecordset([In] EventReasonEnum adReason, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

        [PreserveSig, DispId(14)]
        void RecordsetChangeComplete([In] EventReasonEnum adReason, [In, MarshalAs(UnmanagedType.Interface)] Error pError, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

        [PreserveSig, DispId(15)]
        void WillMove([In] EventReasonEnum adReason, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

        [PreserveSig, DispId(16)]
        void MoveComplete([In] EventReasonEnum adReason, [In, MarshalAs(UnmanagedType.Interface)] Error pError, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

        /// <summary>
        /// Both fMoreData and adStatus are by reference, so the sink can set either one and the
        /// caller reads the new values.
        /// </summary>
        [PreserveSig, DispId(17)]
        void EndOfRecordset([In, Out] ref bool fMoreData, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

        [PreserveSig, DispId(18)]
        void FetchProgress([In] int Progress, [In] int MaxProgress, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

        /// <summary>
        /// The dispatch IDs run from 9 to 19 without gaps, one for each of the eleven methods.
        /// </summary>
        [PreserveSig, DispId(19)]
        void FetchComplete([In, MarshalAs(UnmanagedType.Interface)] Error pError, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);
    }

    /// <summary>
    /// ComVisible(false) hides these delegates from COM. Each one copies one interface method's
    /// parameters and marshalling attributes, so a sink can pass its arguments straight through,
    /// including the ref ones, and any change the handler makes reaches the COM caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void RecordsetEvents_EndOfRecordsetEventHandler([In, Out] ref bool fMoreData, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

    [ComVisible(false)]
    public delegate void RecordsetEvents_FetchCompleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] Error pError, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

    [ComVisible(false)]
    public delegate void RecordsetEvents_FetchProgressEventHandler([In] int Progress, [In] int MaxProgress, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

    [ComVisible(false)]
    public delegate void RecordsetEvents_WillChangeRecordEventHandler([In] EventReasonEnum adReason, [In] int cRecords, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

    [ComVisible(false)]
    public delegate void RecordsetEvents_WillChangeFieldEventHandler([In] int cFields, [In, MarshalAs(UnmanagedType.Struct)] object Fields, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

    [ComVisible(false)]
    public delegate void RecordsetEvents_FieldChangeCompleteEventHandler([In] int cFields, [In, MarshalAs(UnmanagedType.Struct)] object Fields, [In, MarshalAs(UnmanagedType.Interface)] Error pError, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

    [ComVisible(false)]
    public delegate void RecordsetEvents_RecordChangeCompleteEventHandler([In] EventReasonEnum adReason, [In] int cRecords, [In, MarshalAs(UnmanagedType.Interface)] Error pError, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

    [ComVisible(false)]
    public delegate void RecordsetEvents_WillChangeRecordsetEventHandler([In] EventReasonEnum adReason, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

    [ComVisible(false)]
    public delegate void RecordsetEvents_RecordsetChangeCompleteEventHandler([In] EventReasonEnum adReason, [In, MarshalAs(UnmanagedType.Interface)] Error pError, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

    [ComVisible(false)]
    public delegate void RecordsetEvents_WillMoveEventHandler([In] EventReasonEnum adReason, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

    [ComVisible(false)]
    public delegate void RecordsetEvents_MoveCompleteEventHandler([In] EventReasonEnum adReason, [In, MarshalAs(UnmanagedType.Interface)] Error pError, [In, Out] ref EventStatusEnum adStatus, [In, MarshalAs(UnmanagedType.Interface)] Recordset pRecordset);

    /// <summary>
    /// The values start at 1, so default(SaveOptionsEnum), which is 0, matches no member.
    /// </summary>
    [Guid("0000057C-0000-0010-8000-00AA006D2EA4"), ComVisible(true)]
    public enum SaveOptionsEnum
    {
        adSaveCreateNotExist = 1,
        adSaveCreateOverWrite = 2
    }

    /// <summary>
    /// As with the save options, 0 is not a member here, so an uninitialised field holds an unnamed
    /// value.
    /// </summary>
    [Guid("00000544-0000-0010-8000-00AA006D2EA4"), ComVisible(true)]
    public enum ResyncEnum
    {
        adResyncUnderlyingValues = 1,
        adResyncAllValues = 2
    }

    /// <summary>
    /// Each member is a single distinct bit from 0x1 to 0x20, yet there is no Flags attribute.
    /// ToString on a combined value such as 0x3 therefore prints the number rather than member
    /// names.
    /// </summary>
    [Guid("00000552-0000-0010-8000-00AA006D2EA4"), ComVisible(true)]
    public enum SeekEnum
    {
        adSeekFirstEQ = 0x1,
        adSeekLastEQ = 0x2,
        adSeekAfterEQ = 0x4,
        adSeekAfter = 0x8,
        adSeekBeforeEQ = 0x10,
        adSeekBefore = 0x20
    }

    /// <summary>
    /// Forward is 1 and backward is -1, and 0 names no member.
    /// </summary>
    [Guid("00000547-0000-0010-8000-00AA006D2EA4"), ComVisible(true)]
    public enum SearchDirectionEnum
    {
        adSearchForward = 1,
        adSearchBackward = -1
    }

    /// <summary>
    /// This enum has the same GUID and values as SearchDirectionEnum, so casting between the two
    /// through int keeps the meaning. FHidden marks this copy as hidden in the type library.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("00000547-0000-0010-8000-00AA006D2EA4"), ComVisible(true)]
    public enum SearchDirection
    {
        adSearchForward = 1,
        adSearchBackward = -1
    }
}
