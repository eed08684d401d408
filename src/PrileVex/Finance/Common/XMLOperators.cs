using System.Xml;

namespace PrileVex.Finance.Common
{
    /// <summary>
    /// XML 读取辅助
    /// </summary>
    public class XMLOperators
    {
        /// <summary>
        /// 取 XPath 选中节点的文本，没有该节点时返回空串
        /// </summary>
        public static string getNodeValue(XmlNode node, string sXPath)
        {
            XmlNode n = node.SelectSingleNode(sXPath);
            return n == null ? "" : n.InnerText;
        }
    }
}
