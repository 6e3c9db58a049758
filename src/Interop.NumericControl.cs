/*
 * Combines the control's methods with its ValueChanged event; new NumericControl() creates
 * NumericControlClass.
 */
namespace NUMERICCONTROLLib
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("DB181505-A65C-11D2-9752-0060B0F8C976"), CoClass(typeof(NumericControlClass))]
    public interface NumericControl : INumericControl, _INumericControlEvents_Event
    {
    }
}
