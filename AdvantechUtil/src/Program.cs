using System.Security.Permissions;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

using Advantech.Motion;

namespace Advantech.Util
{
    class Program
    {
        [SecurityPermissionAttribute(SecurityAction.Demand)]
        static void Main(string[] args)
        {
            IpcChannel chan = new IpcChannel("localhost:9090");
            
            //Register the channel, secured where the runtime supports it (Mono's ipc channel is not securable).
            ChannelServices.RegisterChannel(chan, System.Type.GetType("Mono.Runtime") == null);
            
            //Registers an object type for .NET remoting.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(FoeFWUpgrade), "FoeFWUpgrade.rem", WellKnownObjectMode.Singleton);

            while (true)
            {
                System.Threading.Thread.Sleep(100);
            }  
        }
    }
}
