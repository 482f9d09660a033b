/*
 * Writes a DataTable as one worksheet of an Excel 2003 XML workbook. Called again with the same
 * file, it adds another worksheet, so a long export becomes one workbook of several sheets.
 */
using System.Data;
using System.IO;
using System.Xml;

namespace ProtocolClass
{
    public class JExcel
    {
        /// <summary>
        /// One URI serves as both the default namespace and the ss prefix, so elements and ss:Name
        /// / ss:Type attributes share it as the spreadsheet format expects.
        /// </summary>
        const string ss = "urn:schemas-microsoft-com:office:spreadsheet";

        public static void DataTableToExcel(DataTable dt, string filename)
        {
            XmlDocument doc = new XmlDocument();
            // An existing file is loaded and appended to. This is what turns repeated calls into
            // one workbook of several sheets.
            if (File.Exists(filename))
                doc.Load(filename);
            else
                doc.LoadXml("<?xml version=\"1.0\"?><?mso-application progid=\"Excel.Sheet\"?><Workbook xmlns=\"" + ss + "\" xmlns:ss=\"" + ss + "\"/>");
            // Each call adds a new Worksheet named after dt.TableName.
            XmlElement sheet = add(doc.DocumentElement, "Worksheet", null);
            sheet.SetAttribute("Name", ss, dt.TableName);
            XmlElement table = add(sheet, "Table", null);
            // The first row holds the column names as a header.
            XmlElement row = add(table, "Row", null);
            foreach (DataColumn c in dt.Columns)
                add(add(row, "Cell", null), "Data", c.ColumnName).SetAttribute("Type", ss, "String");
            foreach (DataRow r in dt.Rows)
            {
                row = add(table, "Row", null);
                foreach (object v in r.ItemArray)
                    add(add(row, "Cell", null), "Data", v.ToString()).SetAttribute("Type", ss, "String");
            }
            doc.Save(filename);
        }

        /// <summary>
        /// Elements are created in the ss namespace so they match the root's default namespace and
        /// carry no xmlns="" of their own. A null text leaves the element empty.
        /// </summary>
        private static XmlElement add(XmlElement parent, string name, string text)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name, ss);
            if (text != null) e.InnerText = text;
            parent.AppendChild(e);
            return e;
        }
    }
}
