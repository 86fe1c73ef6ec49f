/*
 * Represents one node in the item tree and owns its Machine children. It is built either from live
 * node information returned by the ProEasy API, reading machines through that API when asked, or
 * from one of four tag-config schema elements, each of which fixes the NodeType and wraps its
 * devices as machines. ToInternalXmlElement picks the schema element name from NodeType.
 * GetNPXItems reads the node's machines from the API again, and Verify checks that the live node
 * still exists with the same type.
 */
using System.Collections.Generic;
using System.Collections;
using System.Xml;

using DalmeVik.Config.Schemas.TagConfig;

namespace DalmeVik.Config.Items
{
    public class Node : ItemManager
    {
        private NodeType _NodeType;

        public Node(ProEasy.NPX_NodeInformation nodeInfo, bool readAllChildren)
            : base(nodeInfo.NodeName)
        {
            // The API reports the node type as an int that is cast straight to NodeType; Verify
            // compares the same int the other way.
            NodeType = (NodeType)nodeInfo.NodeType;

            if (readAllChildren)
            {
                // The flag is passed on so each machine also reads its own children.
                Machine[] machines = ReadNpxMachines(nodeInfo.MachineCount, true);
                AddRange(machines);
            }
        }

        internal Node(tProServerEX proServerEX)
            : base(proServerEX.Name)
        {
            NodeType = NodeType.ProServerEX;
            Enable = proServerEX.Enable;
            // ProServerEX and GP elements carry one device; without it the node has no machine.
            if (proServerEX.Device == null)
            {
                return;
            }

            Machine machine = new Machine(this, proServerEX.Device);
            InternalAdd(machine);
        }

        internal Node(tGP3000Series gp3000)
            : base(gp3000.Name)
        {
            NodeType = NodeType.AGP;
            Enable = gp3000.Enable;
            Machine machine;

            // The GP3000 and WinGP forms hold an array of devices, while ProServerEX and GP hold
            // one device. A node without machine is saved without devices.
            foreach (tGP3000Device device in gp3000.Device ?? new tGP3000Device[0])
            {
                if (device == null)
                {
                    continue;
                }

                machine = new Machine(this, device);
                InternalAdd(machine);
            }
        }

        internal Node(tGPSeries gp)
            : base(gp.Name)
        {
            NodeType = NodeType.GP;
            Enable = gp.Enable;
            if (gp.Device == null)
            {
                return;
            }

            Machine machine = new Machine(this, gp.Device);
            InternalAdd(machine);
        }

        internal Node(tWinGP winGP)
            : base(winGP.Name)
        {
            NodeType = NodeType.WinGP;
            Enable = winGP.Enable;
            Machine machine;

            // WinGP uses the same device type as GP3000Series and skips null entries the same way.
            foreach (tGP3000Device device in winGP.Device ?? new tGP3000Device[0])
            {
                if (device == null)
                {
                    continue;
                }

                machine = new Machine(this, device);
                InternalAdd(machine);
            }
        }

        public NodeType NodeType
        {
            get { return _NodeType; }
            private set { _NodeType = value; }
        }

        public override ItemType ItemType
        {
            get { return ItemType.Node; }
        }

        private Machine[] ReadNpxMachines(int machineCount, bool readAllChildren)
        {
            ArrayList machines = new ArrayList();
            // Machines are requested from index 0 for the count the caller gives, and the untyped
            // list is turned into a Machine array.
            ProEasy.NPX_MachineInformation[] machineInfos = ProEasy.ProEasyAPI.GetMachineInfosFromIndex(Name, 0, machineCount);

            foreach (ProEasy.NPX_MachineInformation info in machineInfos)
            {
                machines.Add(new Machine(this, info, readAllChildren));
            }

            return (Machine[])machines.ToArray(typeof(Machine));
        }

        protected override XmlElement ToInternalXmlElement(XmlDocument config)
        {
            string name = null;

            switch (NodeType)
            {
                case NodeType.ProServerEX:
                    name = "ProServerEX";
                    break;
                case NodeType.AGP:
                    name = "GP3000Series";
                    break;
                case NodeType.GP:
                    name = "GPSeries";
                    break;
                case NodeType.WinGP:
                    name = "WinGP";
                    break;
                // Node types outside the four schema forms produce no element; the method returns
                // null instead.
                default:
                    return null;
            }

            XmlElement element = config.CreateElement(null, name, TagConfig.XML_NS_TAGCONFIG);
            element.SetAttribute("Name", Name);
            // XmlConvert writes the flag as lowercase true or false, whatever the culture.
            element.SetAttribute("Enable", XmlConvert.ToString(Enable));
            return element;
        }

        public override ItemManager[] GetNPXItems(bool readAllChildren)
        {
            ProEasy.NPX_NodeInformation nodeInfo = ProEasy.ProEasyAPI.GetNodeInfoFromNodeName(Name);
            // Machines are read without children and then filled one by one. They are returned
            // without being added to this node, unlike in the public constructor.
            Machine[] machines = ReadNpxMachines(nodeInfo.MachineCount, false);

            if (readAllChildren && machines != null)
            {
                ItemManager[] childs;
                foreach (Machine machine in machines)
                {
                    childs = machine.GetNPXItems(true);
                    machine.AddRange(childs);
                }
            }

            return machines;
        }

        public override TagConfigurationError Verify()
        {
            TagConfigurationError error = null;

            try
            {
                // Returns null when the node exists with the same type; only NodeNotFoundException
                // becomes an error, and other exceptions propagate.
                if (ProEasy.ProEasyAPI.GetNodeInfoFromNodeName(Name).NodeType != (int)NodeType)
                {
                    error = new NodeTypeNotEqualError(this);
                }
            }
            catch (ProEasy.NodeNotFoundException)
            {
                error = new NodeNotFoundError(this);
            }

            return error;
        }
    }
}
