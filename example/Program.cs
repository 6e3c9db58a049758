/*
 * Loads the numbers given on the command line into a numeric control. It spins the control up and
 * then down through them while a ValueChanged handler prints each new value, and prints the value
 * it ends on. It then removes the handler before one last spin and releases the control.
 */
namespace NUMERICCONTROLLib.Example
{
    using System;
    using System.Globalization;
    using NUMERICCONTROLLib.Stubs;

    internal static class Program
    {
        private static void Main(string[] args)
        {
            // With the real control this is new NumericControl().
            NumericControl control = new NumericControlStandIn();
            _INumericControlEvents_ValueChangedEventHandler handler = x => Console.WriteLine("ValueChanged " + x.ToString(CultureInfo.InvariantCulture));
            control.ValueChanged += handler;
            foreach (string arg in args)
            {
                control.InsertIntoSequence(double.Parse(arg, CultureInfo.InvariantCulture));
            }
            // Both loops run args.Length - 1 times, one step per gap between values: for args 3 1
            // 2 the sequence is 1 2 3, so spinning up prints 2 and 3 and spinning down prints 2
            // and 1.
            for (int i = 1; i < args.Length; i++)
            {
                control.SpoofSpinUp();
            }
            for (int i = 1; i < args.Length; i++)
            {
                control.SpoofSpinDown();
            }
            double value = 0;
            string text = null;
            control.GetValue(ref value);
            control.GetValueAsText(ref text);
            Console.WriteLine("GetValue " + value.ToString(CultureInfo.InvariantCulture) + ", GetValueAsText " + text);
            control.ValueChanged -= handler;
            control.SpoofSpinUp();
            Console.WriteLine("Handler removed; spun up once more.");
            // With the real control this is Marshal.FinalReleaseComObject(control).
            ((IDisposable) control).Dispose();
        }
    }
}
