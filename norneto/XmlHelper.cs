/*
 * XML file helpers that each load the whole file, select one node by XPath and, for writes, save
 * the document back over the same path. An empty attribute name switches each method from the
 * attribute to the node itself: Read returns its InnerText, Insert and Update set it, and Delete
 * removes the node. Update is Insert with no new element, so both write paths share one body.
 */
using System.Xml;

namespace norneto
{
    /// <summary>
    /// XML文件的读写
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// 读取节点的属性值,属性为空时读取节点的文本;节点或属性不存在时为空串
        /// </summary>
        public static string Read(string path, string node, string attribute)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlNode xn = doc.SelectSingleNode(node);
            if (xn == null)
                return "";
            // A missing node or attribute reads as "", so callers cannot tell an absent entry from
            // an empty one.
            return attribute == "" ? xn.InnerText : xn.Attributes[attribute] == null ? "" : xn.Attributes[attribute].Value;
        }

        /// <summary>
        /// 元素名为空时设置所选节点的属性,否则在所选节点下添加子元素
        /// </summary>
        public static void Insert(string path, string node, string element, string attribute, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // The selected node must exist and be an element; otherwise this or the next write
            // fails before Save, leaving the file unchanged.
            XmlElement xe = (XmlElement)doc.SelectSingleNode(node);
            // With an element name the value goes on a new child: Insert(path, "/UserStat/uinfo",
            // "add", "key", "x") appends <add key="x"/>.
            if (element != "")
                xe = (XmlElement)xe.AppendChild(doc.CreateElement(element));
            if (attribute == "")
                xe.InnerText = value;
            else
                xe.SetAttribute(attribute, value);
            doc.Save(path);
        }

        /// <summary>
        /// 修改所选节点的属性值,属性为空时修改节点的文本
        /// </summary>
        public static void Update(string path, string node, string attribute, string value)
        {
            Insert(path, node, "", attribute, value);
        }

        /// <summary>
        /// 删除所选节点的属性,属性为空时删除节点
        /// </summary>
        public static void Delete(string path, string node, string attribute)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement xe = (XmlElement)doc.SelectSingleNode(node);
            // Removing the node also removes all of its children.
            if (attribute == "")
                xe.ParentNode.RemoveChild(xe);
            else
                xe.RemoveAttribute(attribute);
            doc.Save(path);
        }
    }
}
