// Stands in for the MP_CORE COM server, which cannot be had here: its _IMPEvents connection point and page images.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace MP_CORELib
{
    public sealed class EngineStub : IConnectionPointContainer, IConnectionPoint, IImageCollection
    {
        private readonly Dictionary<int, _IMPEvents> m_sinks = new Dictionary<int, _IMPEvents>();
        private readonly List<string> m_images = new List<string>();
        private int m_lastCookie;

        public void AddImage(string image)
        {
            m_images.Add(image);
        }

        public string Item(int index)
        {
            return m_images[index];
        }

        public void Raise(Action<_IMPEvents> fire)
        {
            foreach (_IMPEvents sink in m_sinks.Values)
            {
                fire(sink);
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            // Any other IID yields null here, whereas COM's FindConnectionPoint fails with
            // CONNECT_E_NOCONNECTION.
            ppCP = riid == typeof(_IMPEvents).GUID ? this : null;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_lastCookie;
            m_sinks.Add(pdwCookie, (_IMPEvents)pUnkSink);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotSupportedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotSupportedException();
        }

        public void Unadvise(int dwCookie)
        {
            // This throws here, whereas a COM connection point's Unadvise ends the connection for
            // that cookie.
            throw new NotSupportedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }
    }
}
