/*
 * Static helpers for building XML elements and attributes, copying filtered rows out of a
 * DataTable, and regex-based replacement. GetSysXmlNode and GetXmlFromString share the single
 * static Doc: each call empties it before reuse, so a node returned by an earlier call is detached
 * from Doc once either method runs again.
 */
namespace CommonLibrary
{
    using System;
    using System.Data;
    using System.Text.RegularExpressions;
    using System.Xml;

    public abstract class CommonClass
    {
        public static string Identity = string.Empty;
        [NonSerialized]
        protected static XmlDocument Doc = null;

        protected CommonClass()
        {
        }

        public static void AddNodeAttribute(XmlNode node, string AttributeName, string AttributeValue)
        {
            // The attribute is created only when absent, so an existing value is overwritten
            // rather than duplicated.
            if (node.Attributes[AttributeName] == null)
            {
                node.Attributes.Append(node.OwnerDocument.CreateAttribute(AttributeName));
            }
            node.Attributes[AttributeName].Value = AttributeValue;
        }

        public static XmlNode AddChildXmlNode(XmlNode node, string NodeName)
        {
            XmlNode newChild = node.OwnerDocument.CreateElement(NodeName);
            node.AppendChild(newChild);
            return newChild;
        }

        public static DataTable GetFilterTable(DataTable dt, string strFilter)
        {
            // Clone copies columns and constraints but no rows; LoadDataRow with true then adds
            // each match in the Unchanged state.
            DataTable table = dt.Clone();
            foreach (DataRow row in dt.Select(strFilter))
            {
                table.LoadDataRow(row.ItemArray, true);
            }
            return table;
        }

        public static DataTable GetFilterTable(DataTable dt, string strFilter, string sort)
        {
            DataTable table = dt.Clone();
            // The sort string, such as "Name DESC", orders the matches, and the copy keeps that
            // order.
            foreach (DataRow row in dt.Select(strFilter, sort))
            {
                table.LoadDataRow(row.ItemArray, true);
            }
            return table;
        }

        public static XmlNode GetSysXmlNode(string NodeName)
        {
            if (Doc == null)
            {
                Doc = new XmlDocument();
            }
            else
            {
                // RemoveAll clears all child nodes of the shared document so that only one root
                // element exists.
                Doc.RemoveAll();
            }
            Doc.AppendChild(Doc.CreateElement(NodeName));
            // Because the document was just emptied, FirstChild is the new root element.
            return Doc.FirstChild;
        }

        public static XmlNode GetXmlFromString(string xmlstring)
        {
            if (Doc == null)
            {
                Doc = new XmlDocument();
            }
            else
            {
                Doc.RemoveAll();
            }
            // Malformed input makes LoadXml throw, and by then the previous content is already
            // gone.
            Doc.LoadXml(xmlstring);
            return Doc.DocumentElement;
        }

        public static string Replace(string Value, string oldValue, string newValue, int count)
        {
            // oldValue is a regex pattern and count caps the replacements from the left: for Value
            // "a.b.c", oldValue ".", newValue "-" and count 2, the result is "--b.c".
            return new Regex(oldValue).Replace(Value, newValue, count);
        }
    }
}
