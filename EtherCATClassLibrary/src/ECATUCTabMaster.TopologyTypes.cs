/*
 * Holds the master tab's topology data in two nested classes. A port stores the index of the slave
 * linked behind it and its port type. A slave stores its position, IDs, three ports, depth and
 * width figures, predecessor port, transmission delay, name and type.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;



namespace EtherCATClassLibrary
{
    internal partial class ECATUCTabMaster : UserControl
    {
        private class port
        {
            public int next_slave;//-1 if no node is connected
            public drabetix.aec_slave_port_desc_t port_type;
            /// <summary>
            /// Stores the given slave index as is, without range checks. Like the parameterless
            /// constructor, it sets the port type to MII.
            /// </summary>
            public port(int i)
            {
                next_slave = i;
                port_type = drabetix.aec_slave_port_desc_t.ECAT_PORT_MII;

            }
            /// <summary>
            /// Gives an unconnected port, with next_slave set to -1.
            /// </summary>
            public port()
            {
                next_slave = -1;
                port_type = drabetix.aec_slave_port_desc_t.ECAT_PORT_MII;

            }
        }
        private class slave
        {
            public UInt32 positon;
            public UInt32 ID;
            public UInt32 VendorID;
            public port port1;
            public port port2; 
            public port port3; 
            public UInt32 depth;
            public UInt32 width;
            public UInt32 port1_width;
            public UInt32 port2_width;
            public UInt32 port3_width;
            public UInt32 pre_slavePort;
            public UInt32 trans_delay;
            public string slaveName;
            public drabetix.aec_slave_port_desc_t slave_type;
            /// <summary>
            /// Every numeric field starts at zero and the type at MII. Each of the three ports is a
            /// new unconnected port, so no port is null after construction. slaveName is left null.
            /// </summary>
            public slave()
            {
                positon = 0;
                ID = 0;
                VendorID = 0;
                depth = 0;
                width = 0;
                port1 = new port();
                port2 = new port();
                port3 = new port();
                port1_width = 0;
                port2_width = 0;
                port3_width = 0;
                pre_slavePort = 0;
                trans_delay = 0;
                slave_type = drabetix.aec_slave_port_desc_t.ECAT_PORT_MII;
            }
        }

    }
}
