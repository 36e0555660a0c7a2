/*
 * Builds a spreadsheet XML document in memory and writes it to a file. The constructor loads a
 * fixed template and fills in its author, company and creation time. Callers then add named
 * worksheets and append rows of typed Cell values to them, and finally call Save. AddRow finds the
 * sheet by its ss:Name attribute and creates the sheet's Table element on first use. The Table's
 * ExpandedColumnCount and ExpandedRowCount attributes keep the sheet's width and row count between
 * calls.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace DorvaTo.BusinessTools.Help
{
	public class Workbook
	{
		#region Constants

		/// <summary>
		/// The root's default namespace is the spreadsheet one, while DocumentProperties redeclares
		/// the office namespace. Style s21 is the short-date format that AddRow attaches to
		/// DateTime cells.
		/// </summary>
		private const string EXCEL_TEMPLATE = @"<?xml version=""1.0""?><?mso-application progid=""Excel.Sheet""?><Workbook xmlns=""urn:schemas-microsoft-com:office:spreadsheet""" +
			@" xmlns:o=""urn:schemas-microsoft-com:office:office"" xmlns:x=""urn:schemas-microsoft-com:office:excel"" xmlns:ss=""urn:schemas-microsoft-com:office:spreadsheet""" +
			@" xmlns:html=""http://www.w3.org/TR/REC-html40""><DocumentProperties xmlns=""urn:schemas-microsoft-com:office:office""><Author></Author><Created></Created><Company>" +
			@"</Company></DocumentProperties><Styles><Style ss:ID=""s21""><NumberFormat ss:Format=""Short Date""/></Style></Styles></Workbook>";

		#endregion Constants

		#region Private fields

		/// <summary>
		/// Maps "dp" to the office namespace and "ss" to the spreadsheet namespace so the XPath
		/// queries can reach elements that sit in default namespaces.
		/// </summary>
		private XmlNamespaceManager namespaceManager;
		private XmlDocument xmlDocument = new XmlDocument();

		#endregion Private fields

		#region Constructors

		public Workbook(string author, string company)
		{
			namespaceManager = new XmlNamespaceManager(xmlDocument.NameTable);
			namespaceManager.AddNamespace("dp", "urn:schemas-microsoft-com:office:office");
			namespaceManager.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");

			xmlDocument.LoadXml(EXCEL_TEMPLATE);

			// Null or empty values leave the template's empty Author and Company elements as they
			// are.
			if (!String.IsNullOrEmpty(author))
			{
				XmlNode node = xmlDocument.DocumentElement.SelectSingleNode("dp:DocumentProperties/dp:Author", namespaceManager);
				node.InnerText = author;
			}

			if (!String.IsNullOrEmpty(company))
			{
				XmlNode node = xmlDocument.DocumentElement.SelectSingleNode("dp:DocumentProperties/dp:Company", namespaceManager);
				node.InnerText = company;
			}

			XmlNode createdNode = xmlDocument.DocumentElement.SelectSingleNode("dp:DocumentProperties/dp:Created", namespaceManager);
			// Written in UTC with a trailing Z, using the invariant culture so the digits do not
			// depend on the machine's locale.
			createdNode.InnerText = DateTime.Now.ToUniversalTime().ToString(@"yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
		}

		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// Duplicate names are not checked, and AddRow writes only to the first sheet with a given
		/// name.
		/// </summary>
		public void AddWorksheet(string name)
		{
			if (String.IsNullOrEmpty(name))
				throw new ArgumentNullException("name");

			XmlNode node = xmlDocument.CreateNode(XmlNodeType.Element, "", "Worksheet", "urn:schemas-microsoft-com:office:spreadsheet");
			xmlDocument.DocumentElement.AppendChild(node);

			XmlAttribute attribute = xmlDocument.CreateAttribute("ss", "Name", "urn:schemas-microsoft-com:office:spreadsheet");
			attribute.Value = name;
			node.Attributes.Append(attribute);
		}

		/// <summary>
		/// Throws if the sheet was never added. The first row sets the column count, so every later
		/// row must have the same number of cells.
		/// </summary>
		public void AddRow(string worksheetName, Cell[] cells)
		{
			if (String.IsNullOrEmpty(worksheetName))
				throw new ArgumentNullException("worksheetName");

			if (null == cells || 0 == cells.Length)
				throw new ArgumentNullException("cells");

			XmlNode worksheetNode = null;

			// The name is matched by exact, case-sensitive comparison against the namespaced Name
			// attribute.
			foreach (XmlNode node in xmlDocument.DocumentElement.SelectNodes("ss:Worksheet", namespaceManager))
			{
				XmlAttribute nameAttribute = node.Attributes["Name", "urn:schemas-microsoft-com:office:spreadsheet"];

				if (null != nameAttribute && worksheetName == nameAttribute.Value)
				{
					worksheetNode = node;
					break;
				}
			}

			if(null == worksheetNode)
				throw new ArgumentNullException("worksheetNode");

			XmlNode tableNode = worksheetNode.SelectSingleNode("ss:Table", namespaceManager);

			if (null == tableNode)
			{
				tableNode = createTable();
				worksheetNode.AppendChild(tableNode);
			}

			// Both count attributes are looked up by local name plus the spreadsheet namespace,
			// which is why createTable must create them in that namespace.
			XmlAttribute attrExpandedColumns = tableNode.Attributes["ExpandedColumnCount", "urn:schemas-microsoft-com:office:spreadsheet"];

			int expandedColumns = Int32.Parse(attrExpandedColumns.Value, CultureInfo.InvariantCulture);

			// A value of zero marks a new table. For example, a first row of 3 cells sets the
			// count to 3, and a later 4-cell row then throws ArgumentOutOfRangeException.
			if(0 == expandedColumns)
			{
				expandedColumns = cells.Length;
				attrExpandedColumns.Value = expandedColumns.ToString(CultureInfo.InvariantCulture);
			}

			if(expandedColumns != cells.Length)
				throw new ArgumentOutOfRangeException("cells");

			XmlAttribute attrExpandedRows = tableNode.Attributes["ExpandedRowCount", "urn:schemas-microsoft-com:office:spreadsheet"];

			int expandedRows = Int32.Parse(attrExpandedRows.Value, CultureInfo.InvariantCulture);
			// The count goes up before the row is appended. If a cell is turned into XML after
			// this point, the count will already include the row.
			attrExpandedRows.Value = (++expandedRows).ToString(CultureInfo.InvariantCulture);

			XmlNode rowNode = xmlDocument.CreateNode(XmlNodeType.Element, "", "Row", "urn:schemas-microsoft-com:office:spreadsheet");

			foreach(Cell cell in cells)
			{
				XmlNode cellNode = xmlDocument.CreateNode(XmlNodeType.Element, "", "Cell", "urn:schemas-microsoft-com:office:spreadsheet");

				// Date cells need the short-date style, or the ISO text would not be shown as a
				// date.
				if(DataType.DateTime == cell.TypeName)
				{
					XmlAttribute attrStyle = xmlDocument.CreateAttribute("ss", "StyleID", "urn:schemas-microsoft-com:office:spreadsheet");
					attrStyle.Value = "s21";
					cellNode.Attributes.Append( attrStyle );
				}

				XmlNode dataNode = xmlDocument.CreateNode(XmlNodeType.Element, "", "Data", "urn:schemas-microsoft-com:office:spreadsheet");
				dataNode.InnerText = cell.ToString();

				XmlAttribute attrType = xmlDocument.CreateAttribute("ss", "Type", "urn:schemas-microsoft-com:office:spreadsheet");
				// The enum member name is written as ss:Type, so Number, String and DateTime must
				// keep names the spreadsheet format accepts.
				attrType.Value = cell.TypeName.ToString();
				dataNode.Attributes.Append(attrType);

				cellNode.AppendChild(dataNode);
				rowNode.AppendChild(cellNode);
			}

			tableNode.AppendChild(rowNode);
		}

		public void Save(string fileName)
		{
			xmlDocument.Save(fileName);
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Starts both expanded counts at "0", which AddRow reads as "no rows yet". FullColumns and
		/// FullRows go in the excel namespace.
		/// </summary>
		private XmlNode createTable()
		{
			XmlNode tableNode = xmlDocument.CreateNode(XmlNodeType.Element, "", "Table", "urn:schemas-microsoft-com:office:spreadsheet");

			XmlAttribute attrExpandedColumns = xmlDocument.CreateAttribute("ss", "ExpandedColumnCount", "urn:schemas-microsoft-com:office:spreadsheet");
			attrExpandedColumns.Value = "0";

			XmlAttribute attrExpandedRows = xmlDocument.CreateAttribute("ss", "ExpandedRowCount", "urn:schemas-microsoft-com:office:spreadsheet");
			attrExpandedRows.Value = "0";

			XmlAttribute attrFullColumns = xmlDocument.CreateAttribute("x", "FullColumns", "urn:schemas-microsoft-com:office:excel");
			attrFullColumns.Value = "1";

			XmlAttribute attrFullRows = xmlDocument.CreateAttribute("x", "FullRows", "urn:schemas-microsoft-com:office:excel");
			attrFullRows.Value = "1";

			tableNode.Attributes.Append(attrExpandedColumns);
			tableNode.Attributes.Append(attrExpandedRows);
			tableNode.Attributes.Append(attrFullColumns);
			tableNode.Attributes.Append(attrFullRows);

			return tableNode;
		}

		#endregion Private Methods

		#region Inner

		/// <summary>
		/// Holds a value already turned into invariant-culture text, together with the spreadsheet
		/// type it will be written as.
		/// </summary>
		public class Cell
		{
			#region Constants

			/// <summary>
			/// No time zone suffix is added, so DateTime values are written as they are, whatever
			/// their Kind.
			/// </summary>
			private const string DATETIME_TEMPLATE = @"yyyy-MM-ddTHH:mm:ss.fff";

			#endregion Constants

			#region Private properties

			private DataType _dataType;
			private string _value;

			#endregion Private properties

			#region Public properties

			public DataType TypeName
			{
				get { return _dataType; }
			}

			#endregion Public properties

			#region Constructors

			public Cell(long value)
			{
				_value = value.ToString(CultureInfo.InvariantCulture);
				_dataType = DataType.Number;
			}

			public Cell(decimal value)
			{
				_value = value.ToString(CultureInfo.InvariantCulture);
				_dataType = DataType.Number;
			}

			public Cell(string value)
			{
				_value = value;
				_dataType = DataType.String;
			}

			public Cell(DateTime value)
			{
				_value = value.ToString(DATETIME_TEMPLATE, CultureInfo.InvariantCulture);
				_dataType = DataType.DateTime;
			}

			#endregion Constructors

			#region Public Methods

			/// <summary>
			/// A Cell built from a null string is written as an empty Data element.
			/// </summary>
			public override string ToString()
			{
				if (null == _value)
					return String.Empty;

				return _value;
			}

			#endregion Public Methods
		}

		/// <summary>
		/// The member names double as ss:Type attribute values.
		/// </summary>
		public enum DataType
		{
			Number,
			String,
			DateTime
		}

		#endregion Inner
	}
}
