using System.Runtime.InteropServices;
namespace ADODB
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class RecordsetEvents_SinkHelper : RecordsetEvents
    {
        public int m_dwCookie;
        public RecordsetEvents_FetchCompleteEventHandler m_FetchCompleteDelegate;
        public void FetchComplete(
        ADODB.Error A_1,
        ref ADODB.EventStatusEnum A_2,
        ADODB.Recordset A_3
        )
        {
            if (m_FetchCompleteDelegate != null)
            {
                m_FetchCompleteDelegate(A_1, ref A_2, A_3);
            }
        }
        public RecordsetEvents_FetchProgressEventHandler m_FetchProgressDelegate;
        public void FetchProgress(
        int A_1,
        int A_2,
        ref ADODB.EventStatusEnum A_3,
        ADODB.Recordset A_4
        )
        {
            if (m_FetchProgressDelegate != null)
            {
                m_FetchProgressDelegate(A_1, A_2, ref A_3, A_4);
            }
        }
        public RecordsetEvents_EndOfRecordsetEventHandler m_EndOfRecordsetDelegate;
        public void EndOfRecordset(
        ref bool A_1,
        ref ADODB.EventStatusEnum A_2,
        ADODB.Recordset A_3
        )
        {
            if (m_EndOfRecordsetDelegate != null)
            {
                m_EndOfRecordsetDelegate(ref A_1, ref A_2, A_3);
            }
        }
        public RecordsetEvents_MoveCompleteEventHandler m_MoveCompleteDelegate;
        public void MoveComplete(
        ADODB.EventReasonEnum A_1,
        ADODB.Error A_2,
        ref ADODB.EventStatusEnum A_3,
        ADODB.Recordset A_4
        )
        {
            if (m_MoveCompleteDelegate != null)
            {
                m_MoveCompleteDelegate(A_1, A_2, ref A_3, A_4);
            }
        }
        public RecordsetEvents_WillMoveEventHandler m_WillMoveDelegate;
        public void WillMove(
        ADODB.EventReasonEnum A_1,
        ref ADODB.EventStatusEnum A_2,
        ADODB.Recordset A_3
        )
        {
            if (m_WillMoveDelegate != null)
            {
                m_WillMoveDelegate(A_1, ref A_2, A_3);
            }
        }
        public RecordsetEvents_RecordsetChangeCompleteEventHandler m_RecordsetChangeCompleteDelegate;
        public void RecordsetChangeComplete(
        ADODB.EventReasonEnum A_1,
        ADODB.Error A_2,
        ref ADODB.EventStatusEnum A_3,
        ADODB.Recordset A_4
        )
        {
            if (m_RecordsetChangeCompleteDelegate != null)
            {
                m_RecordsetChangeCompleteDelegate(A_1, A_2, ref A_3, A_4);
            }
        }
        public RecordsetEvents_WillChangeRecordsetEventHandler m_WillChangeRecordsetDelegate;
        public void WillChangeRecordset(
        ADODB.EventReasonEnum A_1,
        ref ADODB.EventStatusEnum A_2,
        ADODB.Recordset A_3
        )
        {
            if (m_WillChangeRecordsetDelegate != null)
            {
                m_WillChangeRecordsetDelegate(A_1, ref A_2, A_3);
            }
        }
        public RecordsetEvents_RecordChangeCompleteEventHandler m_RecordChangeCompleteDelegate;
        public void RecordChangeComplete(
        ADODB.EventReasonEnum A_1,
        int A_2,
        ADODB.Error A_3,
        ref ADODB.EventStatusEnum A_4,
        ADODB.Recordset A_5
        )
        {
            if (m_RecordChangeCompleteDelegate != null)
            {
                m_RecordChangeCompleteDelegate(A_1, A_2, A_3, ref A_4, A_5);
            }
        }
        public RecordsetEvents_WillChangeRecordEventHandler m_WillChangeRecordDelegate;
        public void WillChangeRecord(
        ADODB.EventReasonEnum A_1,
        int A_2,
        ref ADODB.EventStatusEnum A_3,
        ADODB.Recordset A_4
        )
        {
            if (m_WillChangeRecordDelegate != null)
            {
                m_WillChangeRecordDelegate(A_1, A_2, ref A_3, A_4);
            }
        }
        public RecordsetEvents_FieldChangeCompleteEventHandler m_FieldChangeCompleteDelegate;
        public void FieldChangeComplete(
        int A_1,
        object A_2,
        ADODB.Error A_3,
        ref ADODB.EventStatusEnum A_4,
        ADODB.Recordset A_5
        )
        {
            if (m_FieldChangeCompleteDelegate != null)
            {
                m_FieldChangeCompleteDelegate(A_1, A_2, A_3, ref A_4, A_5);
            }
        }
        public RecordsetEvents_WillChangeFieldEventHandler m_WillChangeFieldDelegate;
        public void WillChangeField(
        int A_1,
        object A_2,
        ref ADODB.EventStatusEnum A_3,
        ADODB.Recordset A_4
        )
        {
            if (m_WillChangeFieldDelegate != null)
            {
                m_WillChangeFieldDelegate(A_1, A_2, ref A_3, A_4);
            }
        }
        internal RecordsetEvents_SinkHelper()
        {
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
