namespace NUMERICCONTROLLib
{
    internal sealed partial class _INumericControlEvents_EventProvider
    {
        event _INumericControlEvents_ValueChangedEventHandler _INumericControlEvents_Event.ValueChanged
        {
            add
            {
                add_ValueChanged(value);
            }
            remove
            {
                remove_ValueChanged(value);
            }
        }

        /// <summary>
        /// Called by Dispose. It unadvises every sink still held, then clears both fields so that a
        /// later add runs Init again.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_INumericControlEvents_SinkHelper helper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
