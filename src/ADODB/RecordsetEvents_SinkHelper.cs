/*
 * Receives recordset event callbacks through the RecordsetEvents interface and forwards each one
 * to the .NET delegate stored for that event, doing nothing when that delegate is null.
 * RecordsetEvents_EventProvider creates a new sink for every handler added, advises it on the
 * connection point, records the returned cookie here and sets exactly one delegate field. Removing
 * the handler finds the sink by that delegate and unadvises it with the stored cookie. So each
 * sink answers all eleven event methods, but only one of them reaches user code.
 */
using System.Runtime.InteropServices;
namespace ADODB
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM callers reach this
    /// object only through the RecordsetEvents interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class RecordsetEvents_SinkHelper : RecordsetEvents
    {
        /// <summary>
        /// Cookie from IConnectionPoint.Advise, written by the provider right after advising; the
        /// matching remove_ method passes it to Unadvise to detach this sink.
        /// </summary>
        public int m_dwCookie;
        public RecordsetEvents_FetchCompleteEventHandler m_FetchCompleteDelegate;
        public void FetchComplete(
        ADODB.Error pError,
        ref ADODB.EventStatusEnum adStatus,
        ADODB.Recordset pRecordset
        )
        {
            // The provider sets only one delegate per sink, so for most events on a given sink
            // this field is null and the call returns without effect.
            if (m_FetchCompleteDelegate != null)
            {
                // adStatus is passed by ref, so a value the handler writes to it goes back to the
                // COM caller when this method returns.
                m_FetchCompleteDelegate(pError, ref adStatus, pRecordset);
            }
        }
        public RecordsetEvents_FetchProgressEventHandler m_FetchProgressDelegate;
        public void FetchProgress(
        int Progress,
        int MaxProgress,
        ref ADODB.EventStatusEnum adStatus,
        ADODB.Recordset pRecordset
        )
        {
            if (m_FetchProgressDelegate != null)
            {
                // Progress and MaxProgress are passed through unchanged; this method applies no
                // range check or scaling of its own.
                m_FetchProgressDelegate(Progress, MaxProgress, ref adStatus, pRecordset);
            }
        }
        public RecordsetEvents_EndOfRecordsetEventHandler m_EndOfRecordsetDelegate;
        public void EndOfRecordset(
        ref bool fMoreData,
        ref ADODB.EventStatusEnum adStatus,
        ADODB.Recordset pRecordset
        )
        {
            if (m_EndOfRecordsetDelegate != null)
            {
                // fMoreData and adStatus are both by ref, so the handler can change either and the
                // caller sees the new values.
                m_EndOfRecordsetDelegate(ref fMoreData, ref adStatus, pRecordset);
            }
        }
        public RecordsetEvents_MoveCompleteEventHandler m_MoveCompleteDelegate;
        public void MoveComplete(
        ADODB.EventReasonEnum adReason,
        ADODB.Error pError,
        ref ADODB.EventStatusEnum adStatus,
        ADODB.Recordset pRecordset
        )
        {
            if (m_MoveCompleteDelegate != null)
            {
                m_MoveCompleteDelegate(adReason, pError, ref adStatus, pRecordset);
            }
        }
        public RecordsetEvents_WillMoveEventHandler m_WillMoveDelegate;
        public void WillMove(
        ADODB.EventReasonEnum adReason,
        ref ADODB.EventStatusEnum adStatus,
        ADODB.Recordset pRecordset
        )
        {
            if (m_WillMoveDelegate != null)
            {
                m_WillMoveDelegate(adReason, ref adStatus, pRecordset);
            }
        }
        public RecordsetEvents_RecordsetChangeCompleteEventHandler m_RecordsetChangeCompleteDelegate;
        public void RecordsetChangeComplete(
        ADODB.EventReasonEnum adReason,
        ADODB.Error pError,
        ref ADODB.EventStatusEnum adStatus,
        ADODB.Recordset pRecordset
        )
        {
            if (m_RecordsetChangeCompleteDelegate != null)
            {
                m_RecordsetChangeCompleteDelegate(adReason, pError, ref adStatus, pRecordset);
            }
        }
        public RecordsetEvents_WillChangeRecordsetEventHandler m_WillChangeRecordsetDelegate;
        public void WillChangeRecordset(
        ADODB.EventReasonEnum adReason,
        ref ADODB.EventStatusEnum adStatus,
        ADODB.Recordset pRecordset
        )
        {
            if (m_WillChangeRecordsetDelegate != null)
            {
                m_WillChangeRecordsetDelegate(adReason, ref adStatus, pRecordset);
            }
        }
        public RecordsetEvents_RecordChangeCompleteEventHandler m_RecordChangeCompleteDelegate;
        public void RecordChangeComplete(
        ADODB.EventReasonEnum adReason,
        int cRecords,
        ADODB.Error pError,
        ref ADODB.EventStatusEnum adStatus,
        ADODB.Recordset pRecordset
        )
        {
            if (m_RecordChangeCompleteDelegate != null)
            {
                // cRecords is passed through as received; this method does not check it against
                // any range.
                m_RecordChangeCompleteDelegate(adReason, cRecords, pError, ref adStatus, pRecordset);
            }
        }
        public RecordsetEvents_WillChangeRecordEventHandler m_WillChangeRecordDelegate;
        public void WillChangeRecord(
        ADODB.EventReasonEnum adReason,
        int cRecords,
        ref ADODB.EventStatusEnum adStatus,
        ADODB.Recordset pRecordset
        )
        {
            if (m_WillChangeRecordDelegate != null)
            {
                m_WillChangeRecordDelegate(adReason, cRecords, ref adStatus, pRecordset);
            }
        }
        public RecordsetEvents_FieldChangeCompleteEventHandler m_FieldChangeCompleteDelegate;
        public void FieldChangeComplete(
        int cFields,
        object Fields,
        ADODB.Error pError,
        ref ADODB.EventStatusEnum adStatus,
        ADODB.Recordset pRecordset
        )
        {
            if (m_FieldChangeCompleteDelegate != null)
            {
                // Fields arrives as a plain object and is handed on as is; the handler must cast
                // it to the type it expects.
                m_FieldChangeCompleteDelegate(cFields, Fields, pError, ref adStatus, pRecordset);
            }
        }
        public RecordsetEvents_WillChangeFieldEventHandler m_WillChangeFieldDelegate;
        public void WillChangeField(
        int cFields,
        object Fields,
        ref ADODB.EventStatusEnum adStatus,
        ADODB.Recordset pRecordset
        )
        {
            if (m_WillChangeFieldDelegate != null)
            {
                m_WillChangeFieldDelegate(cFields, Fields, ref adStatus, pRecordset);
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly, such as the provider's add_ methods, can create
        /// sinks.
        /// </summary>
        internal RecordsetEvents_SinkHelper()
        {
            // The cookie stays 0 until Advise supplies the real value, and every delegate starts
            // null, so the sink forwards nothing until the provider assigns a handler.
            m_dwCookie = 0;
            m_FetchCompleteDelegate = null;
            m_FetchProgressDelegate = null;
            m_EndOfRecordsetDelegate = null;
            m_MoveCompleteDelegate = null;
            m_WillMoveDelegate = null;
            m_RecordsetChangeCompleteDelegate = null;
            m_WillChangeRecordsetDelegate = null;
            m_RecordChangeCompleteDelegate = null;
            m_WillChangeRecordDelegate = null;
            m_FieldChangeCompleteDelegate = null;
            m_WillChangeFieldDelegate = null;
        }
    }
}
