/*
 * Connects ValueChanged handlers to the COM object's connection point. Each added handler gets its
 * own advised sink helper, and its cookie is kept for unadvising. The connection point and helper
 * list are created lazily on the first add and dropped when the last helper is removed.
 */
namespace NUMERICCONTROLLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;

    internal sealed partial class _INumericControlEvents_EventProvider : _INumericControlEvents_Event, IDisposable
    {
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private UCOMIConnectionPoint m_ConnectionPoint;
        private ArrayList m_aEventSinkHelpers;

        private void Init()
        {
            // The Guid identifies the event interface to look up on the container.
            Guid eventsGuid = new Guid(new byte[] { 7, 0x15, 0x18, 0xdb, 0x5c, 0xa6, 0xd2, 0x11, 0x97, 0x52, 0, 0x60, 0xb0, 0xf8, 0xc9, 0x76 });
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_ValueChanged(_INumericControlEvents_ValueChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _INumericControlEvents_SinkHelper helper = new _INumericControlEvents_SinkHelper();
                // Advise fills the helper's cookie before the delegate is set. An event arriving
                // in between finds a null delegate and is skipped.
                m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_ValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_ValueChanged(_INumericControlEvents_ValueChangedEventHandler handler)
        {
            lock (this)
            {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 >= count)
                {
                    return;
                }
                while (true)
                {
                    _INumericControlEvents_SinkHelper helper = (_INumericControlEvents_SinkHelper) m_aEventSinkHelpers[index];
                    // Only the first matching helper is removed per call, so a handler added twice
                    // needs two removals.
                    if ((helper.m_ValueChangedDelegate != null) && helper.m_ValueChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // After the last helper is removed, the fields are cleared so the next add
                        // runs Init again.
                        if (count <= 1)
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    index++;
                    if (index >= count)
                    {
                        break;
                    }
                }
            }
        }

        public _INumericControlEvents_EventProvider(object ConnectionPointContainer)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer) ConnectionPointContainer;
        }

        #region IDisposable Members
        /// <summary>
        /// Suppressing finalization stops the cleanup from running a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
