/*
 * These xUnit facts fix how the CommonClass helpers behave when building and parsing XML,
 * filtering DataTables and replacing text by pattern.
 */
namespace CommonLibrary.Tests
{
    using System.Data;
    using System.Linq;
    using System.Xml;
    using Xunit;

    public class CommonClassTests
    {
        [Fact]
        public void BuildsXmlAndOverwritesAttribute()
        {
            XmlNode root = CommonClass.GetSysXmlNode("Order");
            XmlNode line = CommonClass.AddChildXmlNode(root, "Line");
            CommonClass.AddNodeAttribute(line, "qty", "1");
            // Setting qty a second time replaces its value instead of adding another qty
            // attribute, as the OuterXml check shows.
            CommonClass.AddNodeAttribute(line, "qty", "2");
            Assert.Equal("<Order><Line qty=\"2\" /></Order>", root.OuterXml);
            // Each GetSysXmlNode call is expected to return an element in a fresh owner document
            // that holds only that element, so the earlier Order does not carry over.
            Assert.Equal("<Next />", CommonClass.GetSysXmlNode("Next").OwnerDocument.OuterXml);
        }

        [Fact]
        public void ReadsRootPastDeclarationAndComment()
        {
            // The declaration and the comment come before the element, so the helper must return
            // the root element and not the document's first child.
            XmlNode root = CommonClass.GetXmlFromString("<?xml version=\"1.0\"?><!-- c --><root a=\"1\"><c/></root>");
            Assert.Equal("root", root.Name);
            Assert.Equal("1", root.Attributes["a"].Value);
            CommonClass.AddChildXmlNode(root, "d");
            Assert.Equal("<root a=\"1\"><c /><d /></root>", root.OuterXml);
            // An unclosed root is expected to raise XmlException rather than return a node.
            Assert.Throws<XmlException>(() => CommonClass.GetXmlFromString("<root>"));
        }

        [Fact]
        public void FiltersAndSortsIntoNewTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(int));
            foreach (int id in new[] { 1, 3, 2 })
            {
                dt.Rows.Add(id);
            }
            DataTable table = CommonClass.GetFilterTable(dt, "id > 1", "id DESC");
            Assert.Equal(new object[] { 3, 2 }, new[] { table.Rows[0]["id"], table.Rows[1]["id"] });
            // Every row in the returned table is expected to be Unchanged, which means its changes
            // were accepted.
            Assert.All(table.Rows.Cast<DataRow>(), r => Assert.Equal(DataRowState.Unchanged, r.RowState));
            // The sort argument can be left out.
            Assert.Single(CommonClass.GetFilterTable(dt, "id = 3").Rows);
            // The source table still has all three rows, so filtering does not remove rows from
            // it.
            Assert.Equal(3, dt.Rows.Count);
        }

        [Fact]
        public void ReplacesByPatternWithCap()
        {
            // A cap of -1 replaces every match, so all three digits become underscores.
            Assert.Equal("a_b_c_", CommonClass.Replace("a1b2c3", "\\d", "_", -1));
            Assert.Equal("a_b2c3", CommonClass.Replace("a1b2c3", "\\d", "_", 1));
        }
    }
}
