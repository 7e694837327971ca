/*
 * Turns configured port descriptions into live named-pipe port objects. EnumPortsNamedPipe keeps
 * the entries whose PortType is MasterRemoteControl and passes them on to
 * EnumPortsNamedPipeMasterRemoteControl. That class further keeps the entries whose ConnectionType
 * is NamedPipe and appends one PortNamedPipe, built from the first pipe name, to the caller's
 * list. PortClassNamedPipe is the description type, carrying a pipe name and a port type. Null
 * arguments and exceptions leave the list untouched.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent; //ConcurrentQueue
using System.Linq;

namespace Syrovio.Port.NamedPipe
{
    public class EnumPortsNamedPipe
    {


        public void AddConnectedPorts(IEnumerable<IPortClass> parPorts2Search, List<IPort> parPortsFound)
        {
            try
            {

                if (parPorts2Search != null && parPortsFound != null)
                {

                    // A deferred LINQ query; it is filtered here and filtered again by the next
                    // class.
                    var remoteMasterPorts = parPorts2Search.Where(port => port.PortType == PortTypeEnum.MasterRemoteControl);

                    var enumPipeRemoteMaster = new EnumPortsNamedPipeMasterRemoteControl();
                    enumPipeRemoteMaster.AddConnectedPorts(remoteMasterPorts, parPortsFound);
                }

            }
            catch
            {
            }
        }


    }

    public class EnumPortsNamedPipeMasterRemoteControl
    {

        public void AddConnectedPorts(IEnumerable<IPortClass> parPorts2Search, List<IPort> parPortsFound)
        {
            try
            {

                if (parPorts2Search != null && parPortsFound != null)
                {

                    var pipeMasterConfigPorts = parPorts2Search.Where(port => port.PortType == PortTypeEnum.MasterRemoteControl && port.ConnectionType == ConnectionTypeEnum.NamedPipe);

                    // The as-cast yields null for an entry that reports NamedPipe but is not a
                    // PortClassNamedPipe; reading PipeName then throws, the catch swallows it, and
                    // nothing is added.
                    var pipeNames = pipeMasterConfigPorts.Select(port => (port as PortClassNamedPipe).PipeName);

                    // Only the first name is used: three matching entries still yield a single
                    // PortNamedPipe.
                    if (pipeNames.Count() != 0)
                    {
                        var port = new PortNamedPipe { PipeName = pipeNames.ElementAt(0)};
                        parPortsFound.Add(port);
                    }

                }

            }
            catch
            {
            }
        }


    }

    public class PortClassNamedPipe : IPortClass, IDisposable
    {
        public PortClassNamedPipe(string parPipeName, PortTypeEnum parPortType)
        {
            PipeName = parPipeName;
            // The connection type is fixed to NamedPipe by the property below, while the port type
            // comes from the caller.
            portType = parPortType;
        }

        public ConnectionTypeEnum ConnectionType
        {
            get
            {
                return ConnectionTypeEnum.NamedPipe;
            }

        }

        private PortTypeEnum portType;
        public PortTypeEnum PortType
        {
            get
            {
                return portType;
            }

        }


        public string PipeName { get; private set; }


        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
