/*
 * Holds details of the current NPX as reported by ProEasyAPI: its base file path, build number and
 * node count. The parameterless constructor and Update query the API. The other constructor copies
 * the path and build number from a stored record. GetNodes reads node records from the API,
 * GetXmlElement writes the path and build number as attributes, and CompareTo compares two
 * instances.
 */
using System.Xml;
using DalmeVik.Config.ProEasy;
using DalmeVik.Config.Schemas.TagConfig;

namespace DalmeVik.Config.Items
{
    /// <summary>
    /// NPX文件信息类
    /// </summary>
    public class NPXInformation
    {
        string _BaseFileName;
        uint _BuiledNumber;
        int _NodeCount;

        internal NPXInformation()
        {
            this.Update();
        }
        
        /// <summary>
        /// The node count is not copied here, so it stays zero and GetNodes on this instance
        /// returns an empty array.
        /// </summary>
        internal NPXInformation(tNPXInformation info)
        {
            this.BaseFileName = info.BaseFileName;
            this.BuiledNumber = info.BuiledNumber;
        }
        
        /// <summary>
        /// 获取此NPX基于的ppj工程
        /// </summary>
        public string BaseFileName
        {
            get
            {
                return _BaseFileName;
            }
            private set
            {
                _BaseFileName = value;
            }
        }

        /// <summary>
        /// 获取编译的NPX文件的Build号
        /// </summary>
        public uint BuiledNumber
        {
            get
            {
                return _BuiledNumber;
            }
            private set
            {
                _BuiledNumber = value;
            }
        }

        private int NodeCount
        {
            get
            {
                return _NodeCount;
            }
            set
            {
                _NodeCount = value;
            }
        }
        
        public bool IsEmpty
        {
            // NJ 方法返回FileName是根目录
            get
            {
                // A path of just "\" counts as empty, the same as null or "".
                return string.IsNullOrEmpty(BaseFileName) || BaseFileName == @"\";
            }
        }
        
        public Node[] GetNodes(bool readAllChildren)
        {
            System.Collections.ArrayList arrList = new System.Collections.ArrayList();

            // A zero count skips the API call and yields an empty array.
            if (_NodeCount > 0)
            {
                NPX_NodeInformation[] nodeInfos = ProEasyAPI.GetNodeInfosFromIndex(0, _NodeCount);

                for (int i = 0; i < nodeInfos.Length; i++)
                {
                    NodeType nType = (NodeType)(nodeInfos[i].NodeType);
                    // The cast does not check the value, so records whose type is not a defined
                    // NodeType are skipped.
                    if (!System.Enum.IsDefined(typeof(NodeType), nType))
                    {
                        continue;
                    }
                    // readAllChildren is passed through to each Node as it is built.
                    Node node = new Node(nodeInfos[i], readAllChildren);
                    arrList.Add(node);
                }
            }
            return (Node[])arrList.ToArray(typeof(Node));
        }
        
        public XmlElement GetXmlElement(XmlDocument config)
        {
            XmlElement element = config.CreateElement(null,
                "NPXInformation",
                TagConfig.XML_NS_TAGCONFIG);

            // NJ测试，方法返回FileName是根目录
            element.SetAttribute("BaseFileName", BaseFileName);

            // The build number is written as a decimal string.
            element.SetAttribute("BuiledNumber", BuiledNumber.ToString());
            return element;
        }
        
        public void Update()
        {
            // This call refreshes all three fields together from one API result.
            NPX_NPXInformation info = ProEasyAPI.GetNPXInfo();
            this.BaseFileName = info.NPXFilePath;
            this.BuiledNumber = (uint)info.MIBENIXBuildNumber;
            this.NodeCount = (int)info.NodeCount;
        }
        
        public static NPXInformation GetNPXInfo()
        {
            // Each call queries the API again through the constructor.
            NPXInformation info = new NPXInformation();
            return info;
        }
        
        public NPXVerificationResult CompareTo(NPXInformation npx)
        {
            // The path is checked first and ignores case, so "A.npx" matches "a.NPX". A different
            // file reports FileNotEqual even when the build numbers also differ.
            if (string.Compare(this.BaseFileName, npx.BaseFileName, true) != 0)
            {
                return NPXVerificationResult.FileNotEqual;
            }
            else if (this.BuiledNumber != npx.BuiledNumber)
            {
                return NPXVerificationResult.BuildNumberNotEqual;
            }
            return NPXVerificationResult.Equal;
        }
    }
}
