using System;
using System.Runtime.InteropServices;
using System.Collections;
namespace ADODB
{
    internal sealed partial class RecordsetEvents_EventProvider : ADODB.RecordsetEvents_Event, IDisposable
    {
        // Local reference to container's IConnectionPointContainer
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        // Local reference to event sink's IConnectionPoint
        private UCOMIConnectionPoint m_ConnectionPoint;
        // ArrayList to store list of active connections
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private void Init()
        {
            UCOMIConnectionPoint pCP = null;
            // Create a Guid Structure
            byte[] g = new byte[16];
            g[0] = 0x66;
            g[1] = 0x02;
            g[2] = 0x00;
            g[3] = 0x00;
            g[4] = 0x00;
            g[5] = 0x00;
            g[6] = 0x10;
            g[7] = 0x00;
            g[8] = 0x80;
            g[9] = 0x00;
            g[10] = 0x00;
            g[11] = 0xAA;
            g[12] = 0x00;
            g[13] = 0x6D;
            g[14] = 0x2E;
            g[15] = 0xA4;
            Guid g2 = new Guid(g);
            //Find the connection point in the server and return to client
            m_ConnectionPointContainer.FindConnectionPoint(ref g2, out pCP);
            //Store the connection point reference
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }
        public void add_FetchComplete(RecordsetEvents_FetchCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Create a new _RecordsetEvents Event Sink Helper
                RecordsetEvents_SinkHelper oSink = new RecordsetEvents_SinkHelper();
                int dwCookie;
                //Start monitoring the Event Sink for events
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                //Store the cookie for this event and other information in the SinkHelper
                oSink.m_dwCookie = dwCookie;
                //Store the user specified delegate in the Sink Helper
                oSink.m_FetchCompleteDelegate = handler;
                //Store the Event Sink Helper in the Arraylist
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_FetchComplete(RecordsetEvents_FetchCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                //Number of active connections
                int iListLen = m_aEventSinkHelpers?.Count ?? 0;
                int iSinkIndex = 0;
                RecordsetEvents_SinkHelper oSinkHelper;
                //Find the connection in the ArrayList with the matching SourceDelegate
                while (iSinkIndex < iListLen)
                {
                    oSinkHelper = (RecordsetEvents_SinkHelper)m_aEventSinkHelpers[iSinkIndex];
                    if ((oSinkHelper.m_FetchCompleteDelegate != null) &&
                    (oSinkHelper.m_FetchCompleteDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSinkIndex);
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                        if (iListLen <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    iSinkIndex++;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_FetchProgress(RecordsetEvents_FetchProgressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Create a new _RecordsetEvents Event Sink Helper
                RecordsetEvents_SinkHelper oSink = new RecordsetEvents_SinkHelper();
                int dwCookie;
                //Start monitoring the Event Sink for events
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                //Store the cookie for this event and other information in the SinkHelper
                oSink.m_dwCookie = dwCookie;
                //Store the user specified delegate in the Sink Helper
                oSink.m_FetchProgressDelegate = handler;
                //Store the Event Sink Helper in the Arraylist
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_FetchProgress(RecordsetEvents_FetchProgressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                //Number of active connections
                int iListLen = m_aEventSinkHelpers?.Count ?? 0;
                int iSinkIndex = 0;
                RecordsetEvents_SinkHelper oSinkHelper;
                //Find the connection in the ArrayList with the matching SourceDelegate
                while (iSinkIndex < iListLen)
                {
                    oSinkHelper = (RecordsetEvents_SinkHelper)m_aEventSinkHelpers[iSinkIndex];
                    if ((oSinkHelper.m_FetchProgressDelegate != null) &&
                    (oSinkHelper.m_FetchProgressDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSinkIndex);
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                        if (iListLen <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    iSinkIndex++;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_EndOfRecordset(RecordsetEvents_EndOfRecordsetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Create a new _RecordsetEvents Event Sink Helper
                RecordsetEvents_SinkHelper oSink = new RecordsetEvents_SinkHelper();
                int dwCookie;
                //Start monitoring the Event Sink for events
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                //Store the cookie for this event and other information in the SinkHelper
                oSink.m_dwCookie = dwCookie;
                //Store the user specified delegate in the Sink Helper
                oSink.m_EndOfRecordsetDelegate = handler;
                //Store the Event Sink Helper in the Arraylist
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_EndOfRecordset(RecordsetEvents_EndOfRecordsetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                //Number of active connections
                int iListLen = m_aEventSinkHelpers?.Count ?? 0;
                int iSinkIndex = 0;
                RecordsetEvents_SinkHelper oSinkHelper;
                //Find the connection in the ArrayList with the matching SourceDelegate
                while (iSinkIndex < iListLen)
                {
                    oSinkHelper = (RecordsetEvents_SinkHelper)m_aEventSinkHelpers[iSinkIndex];
                    if ((oSinkHelper.m_EndOfRecordsetDelegate != null) &&
                    (oSinkHelper.m_EndOfRecordsetDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSinkIndex);
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                        if (iListLen <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    iSinkIndex++;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_MoveComplete(RecordsetEvents_MoveCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Create a new _RecordsetEvents Event Sink Helper
                RecordsetEvents_SinkHelper oSink = new RecordsetEvents_SinkHelper();
                int dwCookie;
                //Start monitoring the Event Sink for events
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                //Store the cookie for this event and other information in the SinkHelper
                oSink.m_dwCookie = dwCookie;
                //Store the user specified delegate in the Sink Helper
                oSink.m_MoveCompleteDelegate = handler;
                //Store the Event Sink Helper in the Arraylist
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_MoveComplete(RecordsetEvents_MoveCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                //Number of active connections
                int iListLen = m_aEventSinkHelpers?.Count ?? 0;
                int iSinkIndex = 0;
                RecordsetEvents_SinkHelper oSinkHelper;
                //Find the connection in the ArrayList with the matching SourceDelegate
                while (iSinkIndex < iListLen)
                {
                    oSinkHelper = (RecordsetEvents_SinkHelper)m_aEventSinkHelpers[iSinkIndex];
                    if ((oSinkHelper.m_MoveCompleteDelegate != null) &&
                    (oSinkHelper.m_MoveCompleteDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSinkIndex);
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                        if (iListLen <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    iSinkIndex++;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_WillMove(RecordsetEvents_WillMoveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Create a new _RecordsetEvents Event Sink Helper
                RecordsetEvents_SinkHelper oSink = new RecordsetEvents_SinkHelper();
                int dwCookie;
                //Start monitoring the Event Sink for events
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                //Store the cookie for this event and other information in the SinkHelper
                oSink.m_dwCookie = dwCookie;
                //Store the user specified delegate in the Sink Helper
                oSink.m_WillMoveDelegate = handler;
                //Store the Event Sink Helper in the Arraylist
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_WillMove(RecordsetEvents_WillMoveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                //Number of active connections
                int iListLen = m_aEventSinkHelpers?.Count ?? 0;
                int iSinkIndex = 0;
                RecordsetEvents_SinkHelper oSinkHelper;
                //Find the connection in the ArrayList with the matching SourceDelegate
                while (iSinkIndex < iListLen)
                {
                    oSinkHelper = (RecordsetEvents_SinkHelper)m_aEventSinkHelpers[iSinkIndex];
                    if ((oSinkHelper.m_WillMoveDelegate != null) &&
                    (oSinkHelper.m_WillMoveDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSinkIndex);
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                        if (iListLen <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    iSinkIndex++;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_RecordsetChangeComplete(RecordsetEvents_RecordsetChangeCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Create a new _RecordsetEvents Event Sink Helper
                RecordsetEvents_SinkHelper oSink = new RecordsetEvents_SinkHelper();
                int dwCookie;
                //Start monitoring the Event Sink for events
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                //Store the cookie for this event and other information in the SinkHelper
                oSink.m_dwCookie = dwCookie;
                //Store the user specified delegate in the Sink Helper
                oSink.m_RecordsetChangeCompleteDelegate = handler;
                //Store the Event Sink Helper in the Arraylist
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_RecordsetChangeComplete(RecordsetEvents_RecordsetChangeCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                //Number of active connections
                int iListLen = m_aEventSinkHelpers?.Count ?? 0;
                int iSinkIndex = 0;
                RecordsetEvents_SinkHelper oSinkHelper;
                //Find the connection in the ArrayList with the matching SourceDelegate
                while (iSinkIndex < iListLen)
                {
                    oSinkHelper = (RecordsetEvents_SinkHelper)m_aEventSinkHelpers[iSinkIndex];
                    if ((oSinkHelper.m_RecordsetChangeCompleteDelegate != null) &&
                    (oSinkHelper.m_RecordsetChangeCompleteDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSinkIndex);
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                        if (iListLen <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    iSinkIndex++;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_WillChangeRecordset(RecordsetEvents_WillChangeRecordsetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Create a new _RecordsetEvents Event Sink Helper
                RecordsetEvents_SinkHelper oSink = new RecordsetEvents_SinkHelper();
                int dwCookie;
                //Start monitoring the Event Sink for events
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                //Store the cookie for this event and other information in the SinkHelper
                oSink.m_dwCookie = dwCookie;
                //Store the user specified delegate in the Sink Helper
                oSink.m_WillChangeRecordsetDelegate = handler;
                //Store the Event Sink Helper in the Arraylist
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_WillChangeRecordset(RecordsetEvents_WillChangeRecordsetEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                //Number of active connections
                int iListLen = m_aEventSinkHelpers?.Count ?? 0;
                int iSinkIndex = 0;
                RecordsetEvents_SinkHelper oSinkHelper;
                //Find the connection in the ArrayList with the matching SourceDelegate
                while (iSinkIndex < iListLen)
                {
                    oSinkHelper = (RecordsetEvents_SinkHelper)m_aEventSinkHelpers[iSinkIndex];
                    if ((oSinkHelper.m_WillChangeRecordsetDelegate != null) &&
                    (oSinkHelper.m_WillChangeRecordsetDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSinkIndex);
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                        if (iListLen <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    iSinkIndex++;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_RecordChangeComplete(RecordsetEvents_RecordChangeCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Create a new _RecordsetEvents Event Sink Helper
                RecordsetEvents_SinkHelper oSink = new RecordsetEvents_SinkHelper();
                int dwCookie;
                //Start monitoring the Event Sink for events
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                //Store the cookie for this event and other information in the SinkHelper
                oSink.m_dwCookie = dwCookie;
                //Store the user specified delegate in the Sink Helper
                oSink.m_RecordChangeCompleteDelegate = handler;
                //Store the Event Sink Helper in the Arraylist
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_RecordChangeComplete(RecordsetEvents_RecordChangeCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                //Number of active connections
                int iListLen = m_aEventSinkHelpers?.Count ?? 0;
                int iSinkIndex = 0;
                RecordsetEvents_SinkHelper oSinkHelper;
                //Find the connection in the ArrayList with the matching SourceDelegate
                while (iSinkIndex < iListLen)
                {
                    oSinkHelper = (RecordsetEvents_SinkHelper)m_aEventSinkHelpers[iSinkIndex];
                    if ((oSinkHelper.m_RecordChangeCompleteDelegate != null) &&
                    (oSinkHelper.m_RecordChangeCompleteDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSinkIndex);
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                        if (iListLen <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    iSinkIndex++;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_WillChangeRecord(RecordsetEvents_WillChangeRecordEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Create a new _RecordsetEvents Event Sink Helper
                RecordsetEvents_SinkHelper oSink = new RecordsetEvents_SinkHelper();
                int dwCookie;
                //Start monitoring the Event Sink for events
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                //Store the cookie for this event and other information in the SinkHelper
                oSink.m_dwCookie = dwCookie;
                //Store the user specified delegate in the Sink Helper
                oSink.m_WillChangeRecordDelegate = handler;
                //Store the Event Sink Helper in the Arraylist
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_WillChangeRecord(RecordsetEvents_WillChangeRecordEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                //Number of active connections
                int iListLen = m_aEventSinkHelpers?.Count ?? 0;
                int iSinkIndex = 0;
                RecordsetEvents_SinkHelper oSinkHelper;
                //Find the connection in the ArrayList with the matching SourceDelegate
                while (iSinkIndex < iListLen)
                {
                    oSinkHelper = (RecordsetEvents_SinkHelper)m_aEventSinkHelpers[iSinkIndex];
                    if ((oSinkHelper.m_WillChangeRecordDelegate != null) &&
                    (oSinkHelper.m_WillChangeRecordDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSinkIndex);
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                        if (iListLen <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    iSinkIndex++;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_FieldChangeComplete(RecordsetEvents_FieldChangeCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Create a new _RecordsetEvents Event Sink Helper
                RecordsetEvents_SinkHelper oSink = new RecordsetEvents_SinkHelper();
                int dwCookie;
                //Start monitoring the Event Sink for events
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                //Store the cookie for this event and other information in the SinkHelper
                oSink.m_dwCookie = dwCookie;
                //Store the user specified delegate in the Sink Helper
                oSink.m_FieldChangeCompleteDelegate = handler;
                //Store the Event Sink Helper in the Arraylist
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_FieldChangeComplete(RecordsetEvents_FieldChangeCompleteEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                //Number of active connections
                int iListLen = m_aEventSinkHelpers?.Count ?? 0;
                int iSinkIndex = 0;
                RecordsetEvents_SinkHelper oSinkHelper;
                //Find the connection in the ArrayList with the matching SourceDelegate
                while (iSinkIndex < iListLen)
                {
                    oSinkHelper = (RecordsetEvents_SinkHelper)m_aEventSinkHelpers[iSinkIndex];
                    if ((oSinkHelper.m_FieldChangeCompleteDelegate != null) &&
                    (oSinkHelper.m_FieldChangeCompleteDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSinkIndex);
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                        if (iListLen <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    iSinkIndex++;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_WillChangeField(RecordsetEvents_WillChangeFieldEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                // Create a new _RecordsetEvents Event Sink Helper
                RecordsetEvents_SinkHelper oSink = new RecordsetEvents_SinkHelper();
                int dwCookie;
                //Start monitoring the Event Sink for events
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                //Store the cookie for this event and other information in the SinkHelper
                oSink.m_dwCookie = dwCookie;
                //Store the user specified delegate in the Sink Helper
                oSink.m_WillChangeFieldDelegate = handler;
                //Store the Event Sink Helper in the Arraylist
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_WillChangeField(RecordsetEvents_WillChangeFieldEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                //Number of active connections
                int iListLen = m_aEventSinkHelpers?.Count ?? 0;
                int iSinkIndex = 0;
                RecordsetEvents_SinkHelper oSinkHelper;
                //Find the connection in the ArrayList with the matching SourceDelegate
                while (iSinkIndex < iListLen)
                {
                    oSinkHelper = (RecordsetEvents_SinkHelper)m_aEventSinkHelpers[iSinkIndex];
                    if ((oSinkHelper.m_WillChangeFieldDelegate != null) &&
                    (oSinkHelper.m_WillChangeFieldDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSinkIndex);
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);
                        if (iListLen <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    iSinkIndex++;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public RecordsetEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)connectionPointContainer;
        }
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
