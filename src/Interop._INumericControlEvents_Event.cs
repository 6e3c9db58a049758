/*
 * Exposes the control's ValueChanged event to .NET; the runtime routes each handler add and remove
 * through _INumericControlEvents_EventProvider.
 */
namespace NUMERICCONTROLLib
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(_INumericControlEvents), typeof(_INumericControlEvents_EventProvider)), ComVisible(false)]
    public interface _INumericControlEvents_Event
    {
        event _INumericControlEvents_ValueChangedEventHandler ValueChanged;
    }
}
