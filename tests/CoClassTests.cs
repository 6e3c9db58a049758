namespace NUMERICCONTROLLib.Tests
{
    using System;
    using System.Runtime.InteropServices;
    using Xunit;

    public class CoClassTests
    {
        // Creating the control needs COM and the registered control, so this checks the
        // declarations as the runtime reads them when a caller writes new NumericControl().
        [Fact]
        public void CoClassAndEventInterfacesAreJoined()
        {
            CoClassAttribute coClass = (CoClassAttribute) Attribute.GetCustomAttribute(typeof(NumericControl), typeof(CoClassAttribute));
            Assert.Equal(typeof(NumericControlClass), coClass.CoClass);

            ComSourceInterfacesAttribute source = (ComSourceInterfacesAttribute) Attribute.GetCustomAttribute(typeof(NumericControlClass), typeof(ComSourceInterfacesAttribute));
            Assert.Equal(typeof(_INumericControlEvents), typeof(NumericControlClass).Assembly.GetType(source.Value.Split('\0')[0]));

            ComEventInterfaceAttribute events = (ComEventInterfaceAttribute) Attribute.GetCustomAttribute(typeof(_INumericControlEvents_Event), typeof(ComEventInterfaceAttribute));
            Assert.Equal(typeof(_INumericControlEvents), events.SourceInterface);
            Assert.Equal(typeof(NumericControlClass).Assembly.GetType("NUMERICCONTROLLib._INumericControlEvents_EventProvider"), events.EventProvider);
        }
    }
}
