/*
 * Receives ValueChanged calls as an advised sink and forwards the value to its single delegate,
 * doing nothing while that delegate is null.
 */
namespace NUMERICCONTROLLib
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _INumericControlEvents_SinkHelper : _INumericControlEvents
    {
        public void ValueChanged(double x)
        {
            if (m_ValueChangedDelegate != null)
            {
                m_ValueChangedDelegate(x);
            }
        }

        internal _INumericControlEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ValueChangedDelegate = null;
        }

        public _INumericControlEvents_ValueChangedEventHandler m_ValueChangedDelegate;
        public int m_dwCookie;
    }
}
