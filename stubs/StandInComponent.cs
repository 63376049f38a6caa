// Stand-in for the native eye tracker component's event side, for machines without COM. It is a
// connection-point container made for one coclass: it advises and unadvises the sinks that the
// project's event providers hand it, and lets a caller raise an event on every advised sink. In the
// runtime's place, it also creates the event provider that an _Event interface names. Nothing that
// the runtime forwards to the native component (connecting, tracking, calibrating) is stood in for.
namespace StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class StandInComponent : IConnectionPointContainer
    {
        /// <summary>
        /// The HRESULTs that COM's connection points return for an unknown interface or cookie and
        /// for a sink of the wrong interface.
        /// </summary>
        public const int CONNECT_E_NOCONNECTION = unchecked((int) 0x80040200);
        public const int CONNECT_E_CANNOTCONNECT = unchecked((int) 0x80040202);

        private readonly Type coclass;
        private readonly Dictionary<Guid, StandInConnectionPoint> connectionPoints = new Dictionary<Guid, StandInConnectionPoint>();
        private readonly Dictionary<Type, object> eventProviders = new Dictionary<Type, object>();

        /// <summary>
        /// Offers one connection point for each source interface that the coclass's
        /// ComSourceInterfaces lists, resolved to the type of that name in the coclass's assembly.
        /// </summary>
        public StandInComponent(Type coclass)
        {
            this.coclass = coclass;
            ComSourceInterfacesAttribute sources = (ComSourceInterfacesAttribute) Attribute.GetCustomAttribute(coclass, typeof(ComSourceInterfacesAttribute));
            if (sources == null)
                return;
            foreach (string name in sources.Value.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Type source = coclass.Assembly.GetType(name, true);
                connectionPoints.Add(source.GUID, new StandInConnectionPoint(source));
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            StandInConnectionPoint connectionPoint;
            if (!connectionPoints.TryGetValue(riid, out connectionPoint))
                throw new COMException(coclass.Name + " has no connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = connectionPoint;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The sinks advised on the connection point of TSource, in the order they were advised, so
        /// that a caller can raise an event on each.
        /// </summary>
        public IList<TSource> Sinks<TSource>()
        {
            IConnectionPoint connectionPoint;
            Guid iid = typeof(TSource).GUID;
            FindConnectionPoint(ref iid, out connectionPoint);
            return ((StandInConnectionPoint) connectionPoint).Sinks<TSource>();
        }

        /// <summary>
        /// What the runtime does when a caller casts the component to an _Event interface: the
        /// provider that the interface's ComEventInterface attribute names, created once for this
        /// component and interface. A coclass that does not implement the interface, or an
        /// interface that names no provider, fails as the cast would.
        /// </summary>
        public TEvent Events<TEvent>() where TEvent : class
        {
            Type eventInterface = typeof(TEvent);
            ComEventInterfaceAttribute names = (ComEventInterfaceAttribute) Attribute.GetCustomAttribute(eventInterface, typeof(ComEventInterfaceAttribute));
            if (!eventInterface.IsAssignableFrom(coclass) || names == null)
                throw new InvalidCastException(coclass.Name + " cannot be cast to " + eventInterface.Name);
            lock (eventProviders)
            {
                object provider;
                if (!eventProviders.TryGetValue(eventInterface, out provider))
                {
                    provider = Activator.CreateInstance(names.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
                    eventProviders.Add(eventInterface, provider);
                }
                return (TEvent) provider;
            }
        }
    }

    /// <summary>
    /// One source interface's connection point: each advised sink gets a new cookie, and unadvising
    /// by that cookie ends its connection.
    /// </summary>
    public sealed class StandInConnectionPoint : IConnectionPoint
    {
        private readonly Type source;
        private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        private int lastCookie;

        internal StandInConnectionPoint(Type source)
        {
            this.source = source;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            if (!source.IsInstanceOfType(pUnkSink))
                throw new COMException("The sink does not implement " + source.Name, StandInComponent.CONNECT_E_CANNOTCONNECT);
            lock (sinks)
            {
                pdwCookie = ++lastCookie;
                sinks.Add(pdwCookie, pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
            {
                if (!sinks.Remove(dwCookie))
                    throw new COMException("No sink is advised with cookie " + dwCookie, StandInComponent.CONNECT_E_NOCONNECTION);
            }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        internal IList<TSource> Sinks<TSource>()
        {
            lock (sinks)
            {
                List<TSource> advised = new List<TSource>();
                foreach (object sink in sinks.Values)
                    advised.Add((TSource) sink);
                return advised;
            }
        }
    }
}
