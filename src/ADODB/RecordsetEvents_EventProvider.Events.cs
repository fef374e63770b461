using System;
using System.Runtime.InteropServices;

namespace ADODB
{
    internal sealed partial class RecordsetEvents_EventProvider
    {
        event RecordsetEvents_WillChangeFieldEventHandler RecordsetEvents_Event.WillChangeField { add { add_WillChangeField(value); } remove { remove_WillChangeField(value); } }
        event RecordsetEvents_FieldChangeCompleteEventHandler RecordsetEvents_Event.FieldChangeComplete { add { add_FieldChangeComplete(value); } remove { remove_FieldChangeComplete(value); } }
        event RecordsetEvents_WillChangeRecordEventHandler RecordsetEvents_Event.WillChangeRecord { add { add_WillChangeRecord(value); } remove { remove_WillChangeRecord(value); } }
        event RecordsetEvents_RecordChangeCompleteEventHandler RecordsetEvents_Event.RecordChangeComplete { add { add_RecordChangeComplete(value); } remove { remove_RecordChangeComplete(value); } }
        event RecordsetEvents_WillChangeRecordsetEventHandler RecordsetEvents_Event.WillChangeRecordset { add { add_WillChangeRecordset(value); } remove { remove_WillChangeRecordset(value); } }
        event RecordsetEvents_RecordsetChangeCompleteEventHandler RecordsetEvents_Event.RecordsetChangeComplete { add { add_RecordsetChangeComplete(value); } remove { remove_RecordsetChangeComplete(value); } }
        event RecordsetEvents_WillMoveEventHandler RecordsetEvents_Event.WillMove { add { add_WillMove(value); } remove { remove_WillMove(value); } }
        event RecordsetEvents_MoveCompleteEventHandler RecordsetEvents_Event.MoveComplete { add { add_MoveComplete(value); } remove { remove_MoveComplete(value); } }
        event RecordsetEvents_EndOfRecordsetEventHandler RecordsetEvents_Event.EndOfRecordset { add { add_EndOfRecordset(value); } remove { remove_EndOfRecordset(value); } }
        event RecordsetEvents_FetchProgressEventHandler RecordsetEvents_Event.FetchProgress { add { add_FetchProgress(value); } remove { remove_FetchProgress(value); } }
        event RecordsetEvents_FetchCompleteEventHandler RecordsetEvents_Event.FetchComplete { add { add_FetchComplete(value); } remove { remove_FetchComplete(value); } }

#pragma warning disable 465 // Dispose() calls Finalize() by name
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    //Unadvise every sink still listed, then release the connection point
                    foreach (RecordsetEvents_SinkHelper oSinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
