/*
 * Create must run first, because AppendChildToRoot hangs elements on the root element it makes.
 * Elements must come from that same document's CreateElement, since XmlNode.AppendChild refuses a
 * node from another document.
 */
using System.Xml;

namespace Util
{
    /// <summary>
    /// 组装传给存储过程的 XML 参数(chrXML):根节点下挂数据元素,字段为元素属性
    /// </summary>
    public static class XmlToSqlxml
    {
        /// <summary>
        /// 创建带根节点的 XmlDocument
        /// </summary>
        public static XmlDocument Create(string rootName)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement(rootName));
            return doc;
        }

        /// <summary>
        /// 为元素添加属性,返回该元素以便连续调用
        /// </summary>
        public static XmlElement AddAttibute(XmlElement element, string name, string value)
        {
            // A null value is written as an empty attribute, so the attribute is always present.
            element.SetAttribute(name, value ?? "");
            return element;
        }

        /// <summary>
        /// 把元素添加到根节点下
        /// </summary>
        public static void AppendChildToRoot(XmlDocument doc, XmlElement element)
        {
            doc.DocumentElement.AppendChild(element);
        }
    }
}
