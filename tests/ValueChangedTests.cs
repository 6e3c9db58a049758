/*
 * Tests ValueChanged delivery on a control holding the sequence 1, 2, 3, with handlers added and
 * removed through the interface event. The tests cover several handlers at once, one add undone
 * per remove, removing a handler that was never added, and silence after Dispose. Each test builds
 * its own control, so no handler or position carries over between them.
 */
namespace NUMERICCONTROLLib.Tests
{
    using System.Collections.Generic;
    using NUMERICCONTROLLib.Stubs;
    using Xunit;

    public class ValueChangedTests
    {
        /// <summary>
        /// The values are inserted out of order but end up sorted as 1, 2, 3, with the current
        /// value 1 at index 0; the expected lists below rely on this.
        /// </summary>
        private static NumericControlStandIn CreateControl()
        {
            NumericControlStandIn control = new NumericControlStandIn();
            control.InsertIntoSequence(3);
            control.InsertIntoSequence(1);
            control.InsertIntoSequence(2);
            return control;
        }

        [Fact]
        public void EachHandlerReceivesEveryValueAsTheControlSpins()
        {
            NumericControl control = CreateControl();
            List<double> first = new List<double>();
            List<double> second = new List<double>();
            control.ValueChanged += first.Add;
            control.ValueChanged += second.Add;

            control.SpoofSpinUp();
            control.SpoofSpinUp();
            control.SpoofSpinDown();

            Assert.Equal(new double[] { 2, 3, 2 }, first);
            Assert.Equal(new double[] { 2, 3, 2 }, second);
        }

        [Fact]
        public void RemoveDropsOneAddAtATime()
        {
            NumericControl control = CreateControl();
            List<double> received = new List<double>();
            _INumericControlEvents_ValueChangedEventHandler handler = received.Add;
            // A remove before any add, and a remove of a new lambda that was never added, must
            // leave both adds in place, so the one SpoofValueChanged records 1 twice.
            control.ValueChanged -= handler;
            control.ValueChanged += handler;
            control.ValueChanged += handler;
            control.ValueChanged -= x => received.Add(-x);
            control.SpoofValueChanged();
            Assert.Equal(new double[] { 1, 1 }, received);

            // One remove drops only one of the two adds, so the spin to 2 is recorded once.
            control.ValueChanged -= handler;
            control.SpoofSpinUp();
            Assert.Equal(new double[] { 1, 1, 2 }, received);

            control.ValueChanged -= handler;
            control.ValueChanged -= handler;
            control.SpoofSpinUp();
            Assert.Equal(new double[] { 1, 1, 2 }, received);

            control.ValueChanged += handler;
            control.SpoofSpinDown();
            Assert.Equal(new double[] { 1, 1, 2, 2 }, received);
        }

        [Fact]
        public void AfterDisposeNoHandlerReceives()
        {
            NumericControlStandIn control = CreateControl();
            List<double> received = new List<double>();
            control.ValueChanged += received.Add;
            control.ValueChanged += received.Add;

            // Dispose unadvises every sink through the provider, so the spin and SpoofValueChanged
            // that follow reach no handler.
            control.Dispose();
            control.SpoofSpinUp();
            control.SpoofValueChanged();
            Assert.Empty(received);

            // A control whose handlers were all removed is released without error.
            NumericControlStandIn emptied = CreateControl();
            emptied.ValueChanged += received.Add;
            emptied.ValueChanged -= received.Add;
            emptied.Dispose();
        }
    }
}
