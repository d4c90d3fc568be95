/*
 * Receives event callbacks from a COM source and forwards each one to a matching delegate field.
 * Advise casts the source to IConnectionPointContainer and finds the connection point for the
 * _IMPEvents interface by its GUID. It then creates a sink, registers it, and stores the returned
 * cookie in m_dwCookie. Callers assign the delegate fields afterwards, and a callback whose
 * delegate is null does nothing. Every callback has the same shape: check the field, invoke it
 * with the arguments unchanged, then return.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace MP_CORELib
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IMPEvents_SinkHelper : _IMPEvents
    {
        /// <summary>
        /// There is one delegate per event, and a null field makes the matching callback a no-op.
        /// The fields are public so the holder of the sink can set them after Advise returns.
        /// </summary>
        public _IMPEvents_OnStartJobEventHandler m_OnStartJobDelegate;
        public _IMPEvents_OnErrorEventHandler m_OnErrorDelegate;
        public _IMPEvents_OnPagePrintedEventHandler m_OnPagePrintedDelegate;
        public _IMPEvents_OnAllPagesPrintedEventHandler m_OnAllPagesPrintedDelegate;
        public _IMPEvents_OnProgressEventHandler m_OnProgressDelegate;
        public _IMPEvents_OnPageReadyEventHandler m_OnPageReadyDelegate;
        public _IMPEvents_OnCancelJobEventHandler m_OnCancelJobDelegate;
        public _IMPEvents_OnUnloadEventHandler m_OnUnloadDelegate;
        public _IMPEvents_OnProcessingEventEventHandler m_OnProcessingEventDelegate;
        public _IMPEvents_OnChangePrinterEventHandler m_OnChangePrinterDelegate;
        public _IMPEvents_OnAddRemovePrinterEventHandler m_OnAddRemovePrinterDelegate;
        public _IMPEvents_OnSettingsAutoChangedEventHandler m_OnSettingsAutoChangedDelegate;
        public _IMPEvents_OnSettingChangedEventHandler m_OnSettingChangedDelegate;

        /// <summary>
        /// Holds the cookie that IConnectionPoint.Advise returns for this sink's connection, the
        /// value IConnectionPoint.Unadvise takes to end it. It stays 0 until Advise fills it.
        /// </summary>
        public int m_dwCookie;

        public void OnStartJob()
        {
            if (m_OnStartJobDelegate != null)
            {
                m_OnStartJobDelegate();

                return;
            }
        }

        /// <summary>
        /// Both arguments pass through unchanged, and with no delegate set the error is dropped
        /// silently.
        /// </summary>
        public void OnError(int a, string b)
        {
            if (m_OnErrorDelegate != null)
            {
                m_OnErrorDelegate(a, b);

                return;
            }
        }

        public void OnPagePrinted(int page)
        {
            if (m_OnPagePrintedDelegate != null)
            {
                m_OnPagePrintedDelegate(page);

                return;
            }
        }

        public void OnAllPagesPrinted()
        {
            if (m_OnAllPagesPrintedDelegate != null)
            {
                m_OnAllPagesPrintedDelegate();

                return;
            }
        }

        public void OnProgress(string a, int b)
        {
            if (m_OnProgressDelegate != null)
            {
                m_OnProgressDelegate(a, b);

                return;
            }
        }

        /// <summary>
        /// Forwards the page number and the image string exactly as the source supplied them.
        /// </summary>
        public void OnPageReady(int page, string image)
        {
            if (m_OnPageReadyDelegate != null)
            {
                m_OnPageReadyDelegate(page, image);

                return;
            }
        }

        public void OnCancelJob()
        {
            if (m_OnCancelJobDelegate != null)
            {
                m_OnCancelJobDelegate();

                return;
            }
        }

        public void OnUnload()
        {
            if (m_OnUnloadDelegate != null)
            {
                m_OnUnloadDelegate();

                return;
            }
        }

        public void OnProcessingEvent(int a)
        {
            if (m_OnProcessingEventDelegate != null)
            {
                m_OnProcessingEventDelegate(a);

                return;
            }
        }

        public void OnChangePrinter()
        {
            if (m_OnChangePrinterDelegate != null)
            {
                m_OnChangePrinterDelegate();

                return;
            }
        }

        public void OnAddRemovePrinter(int a)
        {
            if (m_OnAddRemovePrinterDelegate != null)
            {
                m_OnAddRemovePrinterDelegate(a);

                return;
            }
        }

        public void OnSettingsAutoChanged(int a)
        {
            if (m_OnSettingsAutoChangedDelegate != null)
            {
                m_OnSettingsAutoChangedDelegate(a);

                return;
            }
        }

        /// <summary>
        /// The object argument is passed on as received, so the handler must cope with whatever
        /// runtime type the marshaled value has.
        /// </summary>
        public void OnSettingChanged(string a, string b, object c)
        {
            if (m_OnSettingChangedDelegate != null)
            {
                m_OnSettingChangedDelegate(a, b, c);

                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create sinks. Every delegate starts null and
        /// the cookie starts at 0, so no handler runs until one is assigned.
        /// </summary>
        internal _IMPEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStartJobDelegate = null;
            m_OnErrorDelegate = null;
            m_OnPagePrintedDelegate = null;
            m_OnAllPagesPrintedDelegate = null;
            m_OnProgressDelegate = null;
            m_OnPageReadyDelegate = null;
            m_OnCancelJobDelegate = null;
            m_OnUnloadDelegate = null;
            m_OnProcessingEventDelegate = null;
            m_OnChangePrinterDelegate = null;
            m_OnAddRemovePrinterDelegate = null;
            m_OnSettingsAutoChangedDelegate = null;
            m_OnSettingChangedDelegate = null;
        }

        public static _IMPEvents_SinkHelper Advise(object source)
        {
            IConnectionPoint connectionPoint;
            // The connection point is looked up by the GUID of _IMPEvents, the interface this sink
            // implements. If the source does not support IConnectionPointContainer, the cast
            // throws before any sink is created.
            Guid iid = typeof(_IMPEvents).GUID;
            ((IConnectionPointContainer)source).FindConnectionPoint(ref iid, out connectionPoint);
            _IMPEvents_SinkHelper sink = new _IMPEvents_SinkHelper();
            // Advise writes the cookie straight into the new sink's field. The sink is then
            // returned so the caller can set delegates and later end the connection with that
            // cookie.
            connectionPoint.Advise(sink, out sink.m_dwCookie);
            return sink;
        }
    }
}
