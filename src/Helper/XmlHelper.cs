using System.Xml.Linq;
using Newtonsoft.Json;

namespace DordaVik.Helper
{
    /// <summary>
    /// XML and JSON conversion for the centre component, whose input and output are XML texts.
    /// </summary>
    public class XmlHelper
    {
        /// <summary>
        /// JSON转XML: {"input":{...}} gives &lt;input&gt;...&lt;/input&gt;; an array becomes
        /// repeated elements of its key's name.
        /// </summary>
        public string ToXML(string json)
        {
            return JsonConvert.DeserializeXNode(json).Root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// XML转JSON with the root element as the top key, e.g. {"output":{"prm_akc190":"..."}}.
        /// Repeated elements become an array, a single one stays an object. Text that is not XML
        /// throws.
        /// </summary>
        public string ToJSON(string xml)
        {
            return JsonConvert.SerializeXNode(XElement.Parse(xml));
        }

        /// <summary>
        /// 组件入参: the element as one line of XML text without a declaration.
        /// </summary>
        public string setInput(XElement root)
        {
            return root.ToString(SaveOptions.DisableFormatting);
        }
    }
}
