/*
 * Walks through the CommonClass helpers once and prints each result to the console. It builds an
 * Order element with a Line child that has a qty attribute, and it parses an XML string back to
 * its root element. It then filters and sorts a small DataTable, runs a pattern replace with a
 * cap, and shows a message through an ExceptionHelper listener.
 */
namespace CommonLibrary.Example
{
    using System;
    using System.Data;
    using System.Xml;

    public static class Program
    {
        public static void Main()
        {
            XmlNode order = CommonClass.GetSysXmlNode("Order");
            CommonClass.AddNodeAttribute(CommonClass.AddChildXmlNode(order, "Line"), "qty", "2");
            Console.WriteLine("Built XML:    " + order.OuterXml);

            XmlNode root = CommonClass.GetXmlFromString("<?xml version=\"1.0\"?><root a=\"1\"><c/></root>");
            Console.WriteLine("Read XML:     " + root.Name + " a=" + root.Attributes["a"].Value);

            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(int));
            dt.Rows.Add(1);
            dt.Rows.Add(3);
            dt.Rows.Add(2);
            // The filter keeps ids above 1 and the sort puts them in descending order, so the
            // printed ids are 3 and 2.
            DataTable table = CommonClass.GetFilterTable(dt, "id > 1", "id DESC");
            Console.WriteLine("Filtered ids: " + table.Rows[0]["id"] + ", " + table.Rows[1]["id"]);

            Console.WriteLine("Replaced:     " + CommonClass.Replace("a1b2c3", "\\d", "_", 2));

            // The listener is attached before Exception is assigned, because the tests show a
            // message reaching only the listeners subscribed at the time of assignment.
            ExceptionHelper.onShowException += msg => Console.WriteLine("Shown:        " + msg);
            ExceptionHelper.Exception = new Exception("boom");
        }
    }
}
