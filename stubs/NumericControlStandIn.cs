// Stand-in for the NumericControl ActiveX control and for the runtime's COM event wiring, which
// these machines lack. It keeps the control's sequence and current value, serves as the control's
// connection point for _INumericControlEvents, and joins ValueChanged handlers through the event
// provider that _INumericControlEvents_Event names, as the runtime does for a COM object.
namespace NUMERICCONTROLLib.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using stdole;

    public sealed class NumericControlStandIn : NumericControl, UCOMIConnectionPointContainer, UCOMIConnectionPoint, IDisposable
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int) 0x80040200);

        private readonly List<double> sequence = new List<double>();
        private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        private int index;
        private int lastCookie;
        private bool enabled = true;
        private _INumericControlEvents_Event provider;

        private double Current
        {
            get
            {
                return sequence.Count > 0 ? sequence[index] : 0;
            }
        }

        public event _INumericControlEvents_ValueChangedEventHandler ValueChanged
        {
            add
            {
                Provider.ValueChanged += value;
            }
            remove
            {
                Provider.ValueChanged -= value;
            }
        }

        private _INumericControlEvents_Event Provider
        {
            get
            {
                if (provider == null)
                {
                    ComEventInterfaceAttribute events = (ComEventInterfaceAttribute) Attribute.GetCustomAttribute(typeof(_INumericControlEvents_Event), typeof(ComEventInterfaceAttribute));
                    provider = (_INumericControlEvents_Event) Activator.CreateInstance(events.EventProvider, this);
                }
                return provider;
            }
        }

        // The stand-in has no display, so the font and the control's visibility change nothing.
        public void let_Font(IFontDisp ppFont)
        {
        }

        public void ClearSequence()
        {
            sequence.Clear();
            index = 0;
        }

        public void InsertIntoSequence(double x)
        {
            int at = sequence.BinarySearch(x);
            sequence.Insert(at < 0 ? ~at : at, x);
        }

        public void Enable()
        {
            enabled = true;
        }

        public void Disable()
        {
            enabled = false;
        }

        public void SpoofValueChanged()
        {
            Fire(Current);
        }

        public void GetValue(ref double Value)
        {
            Value = Current;
        }

        public void GetValueAsText(ref string Value)
        {
            Value = Current.ToString(CultureInfo.InvariantCulture);
        }

        public void SpoofSpinUp()
        {
            if (enabled && index + 1 < sequence.Count)
            {
                index++;
                Fire(Current);
            }
        }

        public void SpoofSpinDown()
        {
            if (enabled && index > 0)
            {
                index--;
                Fire(Current);
            }
        }

        public void ShowControl()
        {
        }

        public void HideControl()
        {
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(_INumericControlEvents).GUID)
            {
                throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(_INumericControlEvents).GUID;
        }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        /// <summary>
        /// Any object is stored without checking that it implements _INumericControlEvents, so a
        /// wrong sink fails only at the cast in Fire; a COM connection point refuses such a sink in
        /// Advise with CONNECT_E_CANNOTCONNECT.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, pUnkSink);
        }

        /// <summary>
        /// An unknown cookie is silently ignored here, where a COM connection point reports
        /// CONNECT_E_NOCONNECTION.
        /// </summary>
        public void Unadvise(int dwCookie)
        {
            sinks.Remove(dwCookie);
        }

        public void EnumConnections(out UCOMIEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Stands in for Marshal.FinalReleaseComObject: the runtime disposes the event provider.
        /// </summary>
        public void Dispose()
        {
            if (provider != null)
            {
                ((IDisposable) provider).Dispose();
            }
        }

        private void Fire(double x)
        {
            foreach (object sink in new List<object>(sinks.Values))
            {
                ((_INumericControlEvents) sink).ValueChanged(x);
            }
        }
    }
}
