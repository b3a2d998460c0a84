/*
 * Builds a multi-sheet report in the XML Spreadsheet format that Excel opens, from device service
 * data, a device configuration and an event log. CreateReport runs a fixed sequence. The file
 * header opens the workbook root and writes the properties and the cell styles. Each worksheet is
 * opened by WriteExcelWorksheetHeader, filled by section writers and closed by
 * WriteExcelWorksheetFooter, and the file footer closes the root. Section writers emit a block
 * header row and then label/value rows through WriteExcelBlockData, which takes style IDs and cell
 * text in one argument list. The shared _RowNr counter numbers the rows of the current worksheet,
 * and raw device fields are turned here into hex codes, scaled units, durations and enum labels.
 */
using System;
using System.Xml;
using System.Text;
using System.Globalization;

namespace BelvoTec
{
	/// <summary>
	/// Keeps per-report state in _RowNr, so two reports written through one instance at the same
	/// time would share a single row counter. All output goes through the XmlTextWriter handed to
	/// each method.
	/// </summary>
	public class Allevex_Piq_St_ReportCreator
	{
		/// <summary>
		/// Style IDs are written as ss:ID in the Styles section and referenced by ss:StyleID on
		/// cells. s50 is the plain style that WriteExcelBlockData starts every row with.
		/// </summary>
		private const string _XmlStyleDefault		= "s50";
		/// <summary>
		/// Gray fill with white bold text, used only by WriteExcelBlockHeader.
		/// </summary>
		private const string _XmlStyleBlockHeader	= "s51";
		/// <summary>
		/// Label cells: light gray fill and dark, non-bold text.
		/// </summary>
		private const string _XmlStyleBlockText		= "s52";
		/// <summary>
		/// Value cells: bordered, bold dark text and no fill.
		/// </summary>
		private const string _XmlStyleBlockData		= "s53";
		
		/// <summary>
		/// WriteExcelBlockData looks each argument up here. Any argument equal to one of these four
		/// IDs is taken as a style switch and never printed, so a value string equal to "s52" would
		/// be consumed rather than shown.
		/// </summary>
		private string[] _XmlStylesArray = new string[] {
			_XmlStyleDefault, _XmlStyleBlockHeader, _XmlStyleBlockText, _XmlStyleBlockData
		};
		
		/// <summary>
		/// Fixed separators make every string.Format call that receives _Nfi use "." as the decimal
		/// point whatever the current culture, so 25.3 never becomes "25,3". Plain ToString calls
		/// elsewhere do not receive it.
		/// </summary>
		private NumberFormatInfo _Nfi = new NumberFormatInfo { NumberDecimalSeparator = ".", NumberGroupSeparator = "," };
		
		/// <summary>
		/// 1-based index of the last row written in the current worksheet.
		/// WriteExcelWorksheetHeader resets it to 0, and each row method increments it before use,
		/// so the first row gets ss:Index 1.
		/// </summary>
		private ushort _RowNr = 0;
		
		/// <summary>
		/// Writes the prolog and opens the Workbook root, which stays open for the worksheets.
		/// Everything else it opens here (properties, settings, styles) is closed before it
		/// returns. It must run first and once per file, and WriteExcelFileFooter must close it.
		/// </summary>
		private void WriteExcelFileHeader (ref XmlTextWriter xmlTextWriter)
		{
			// The XML declaration is emitted as a processing instruction. Its utf-8 matches the
			// Encoding.UTF8 the writer is created with in CreateReport.
			xmlTextWriter.WriteProcessingInstruction
			(
				"xml", "version=\"1.0\" encoding=\"utf-8\""
			);
			// The mso-application instruction tells Windows and Office to open the file with Excel
			// rather than as generic XML.
			xmlTextWriter.WriteProcessingInstruction
			(
				"mso-application", "progid=\"Excel.Sheet\""
			);
			// Root element of the whole file; every Worksheet is written inside it.
			xmlTextWriter.WriteStartElement ("Workbook");
			// The default namespace and the o, x, ss and html prefixes are declared on the root.
			// Later attributes such as ("ss", "ID", null, ...) pass a null namespace and depend on
			// the writer resolving the prefix from these in-scope declarations.
			xmlTextWriter.WriteAttributeString
			(
				"xmlns", "urn:schemas-microsoft-com:office:spreadsheet"
			);
			xmlTextWriter.WriteAttributeString
			(
				"xmlns", "o", null, "urn:schemas-microsoft-com:office:office"
			);
			xmlTextWriter.WriteAttributeString
			(
				"xmlns", "x", null, "urn:schemas-microsoft-com:office:excel"
			);
			xmlTextWriter.WriteAttributeString
			(
				"xmlns", "ss", null, "urn:schemas-microsoft-com:office:spreadsheet"
			);
			xmlTextWriter.WriteAttributeString
			(
				"xmlns", "html", null, "http://www.w3.org/TR/REC-html40"
			);
			
			// DocumentProperties redeclares the default namespace as the office one, so its child
			// elements fall into that namespace rather than the spreadsheet one.
			xmlTextWriter.WriteStartElement ("DocumentProperties");
			xmlTextWriter.WriteAttributeString
			(
				"xmlns", "urn:schemas-microsoft-com:office:office"
			);
			// Author and LastAuthor both take the logged-on user name of the process that writes
			// the report.
			xmlTextWriter.WriteElementString ("Author", Environment.UserName);
			xmlTextWriter.WriteElementString ("LastAuthor", Environment.UserName);
			// Creation time in UTC with the "u" universal sortable pattern, which ends in "Z". The
			// General Information sheet shows local time instead.
			xmlTextWriter.WriteElementString ("Created", DateTime.UtcNow.ToString ("u"));
			xmlTextWriter.WriteElementString ("Version", "1.00");
			xmlTextWriter.WriteEndElement ();
			
			xmlTextWriter.WriteStartElement ("OfficeDocumentSettings");
			xmlTextWriter.WriteAttributeString
			(
				"xmlns", "urn:schemas-microsoft-com:office:office"
			);
			// A null content gives an empty element; the element being present is the setting.
			xmlTextWriter.WriteElementString ("AllowPNG", null);
			xmlTextWriter.WriteEndElement ();
			
			// Workbook window settings belong to the excel namespace, hence another redeclared
			// default namespace.
			xmlTextWriter.WriteStartElement ("ExcelWorkbook");
			xmlTextWriter.WriteAttributeString
			(
				"xmlns", "urn:schemas-microsoft-com:office:excel"
			);
			xmlTextWriter.WriteElementString ("WindowHeight", "13935");
			xmlTextWriter.WriteElementString ("WindowWidth", "28800");
			xmlTextWriter.WriteElementString ("WindowTopX", "32767");
			xmlTextWriter.WriteElementString ("WindowTopY", "32767");
			xmlTextWriter.WriteElementString ("ProtectStructure", "False");
			xmlTextWriter.WriteElementString ("ProtectWindows", "False");
			xmlTextWriter.WriteEndElement ();
			
			// Styles holds the Default/Normal base plus the four IDs from the constants. Every
			// custom style sets NumberFormat "@", Excel's text format, so values like "01:02" or
			// "[001A]" are not reinterpreted as times or numbers.
			xmlTextWriter.WriteStartElement ("Styles");
			
			// Base style that every cell inherits from. WrapText=1 here lets long text wrap unless
			// a derived style overrides it.
			xmlTextWriter.WriteStartElement ("Style");
			xmlTextWriter.WriteAttributeString ("ss", "ID", null, "Default");
			xmlTextWriter.WriteAttributeString ("ss", "Name", null, "Normal");
			xmlTextWriter.WriteStartElement ("Alignment");
			xmlTextWriter.WriteAttributeString ("ss", "Vertical", null, "Bottom");
			xmlTextWriter.WriteAttributeString ("ss", "WrapText", null, "1");
			xmlTextWriter.WriteEndElement ();
			// Empty Borders, Interior, NumberFormat and Protection elements give the base style no
			// borders, no fill and the general format.
			xmlTextWriter.WriteElementString ("Borders", null);
			xmlTextWriter.WriteStartElement ("Font");
			xmlTextWriter.WriteAttributeString ("ss", "FontName", null, "Calibri");
			xmlTextWriter.WriteAttributeString ("x", "Family", null, "Swiss");
			xmlTextWriter.WriteAttributeString ("ss", "Size", null, "11");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#000000");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteElementString ("Interior", null);
			xmlTextWriter.WriteElementString ("NumberFormat", null);
			xmlTextWriter.WriteElementString ("Protection", null);
			xmlTextWriter.WriteEndElement ();
			
			// XML comments in the output label each style block for readers of the file; they do
			// not change how it is parsed.
			xmlTextWriter.WriteComment (" STYLE -> DEFAULT ");
			
			// s50 only sets vertical centring, a monospaced font and the text format. It has no
			// borders or fill and is used for cells written before any style token in a row.
			xmlTextWriter.WriteStartElement ("Style");
			xmlTextWriter.WriteAttributeString ("ss", "ID", null, _XmlStyleDefault);
			xmlTextWriter.WriteStartElement ("Alignment");
			xmlTextWriter.WriteAttributeString ("ss", "Vertical", null, "Center");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Font");
			xmlTextWriter.WriteAttributeString ("ss", "FontName", null, "Consolas");
			xmlTextWriter.WriteAttributeString ("x", "Family", null, "Modern");
			xmlTextWriter.WriteAttributeString ("ss", "Size", null, "11");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("NumberFormat");
			xmlTextWriter.WriteAttributeString ("ss", "Format", null, "@");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteEndElement ();
			
			xmlTextWriter.WriteComment (" STYLE -> BLOCK-HEADER ");
			
			// The header style draws all four borders at weight 2 in #808080, the same gray as its
			// fill.
			xmlTextWriter.WriteStartElement ("Style");
			xmlTextWriter.WriteAttributeString ("ss", "ID", null, _XmlStyleBlockHeader);
			xmlTextWriter.WriteStartElement ("Alignment");
			xmlTextWriter.WriteAttributeString ("ss", "Vertical", null, "Center");
			xmlTextWriter.WriteAttributeString ("ss", "WrapText", null, "1");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Borders");
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Bottom");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Left");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Right");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Top");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Interior");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteAttributeString ("ss", "Pattern", null, "Solid");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Font");
			xmlTextWriter.WriteAttributeString ("ss", "FontName", null, "Consolas");
			xmlTextWriter.WriteAttributeString ("x", "Family", null, "Modern");
			xmlTextWriter.WriteAttributeString ("ss", "Size", null, "11");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#FFFFFF");
			xmlTextWriter.WriteAttributeString ("ss", "Bold", null, "1");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("NumberFormat");
			xmlTextWriter.WriteAttributeString ("ss", "Format", null, "@");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteEndElement ();
			
			xmlTextWriter.WriteComment (" STYLE -> BLOCK-TEXT ");
			
			// Label style: the same borders as the header but a #F2F2F2 fill and non-bold #333333
			// text.
			xmlTextWriter.WriteStartElement ("Style");
			xmlTextWriter.WriteAttributeString ("ss", "ID", null, _XmlStyleBlockText);
			xmlTextWriter.WriteStartElement ("Alignment");
			xmlTextWriter.WriteAttributeString ("ss", "Vertical", null, "Center");
			xmlTextWriter.WriteAttributeString ("ss", "WrapText", null, "1");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Borders");
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Bottom");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Left");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Right");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Top");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Font");
			xmlTextWriter.WriteAttributeString ("ss", "FontName", null, "Consolas");
			xmlTextWriter.WriteAttributeString ("x", "Family", null, "Modern");
			xmlTextWriter.WriteAttributeString ("ss", "Size", null, "11");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#333333");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Interior");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#F2F2F2");
			xmlTextWriter.WriteAttributeString ("ss", "Pattern", null, "Solid");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("NumberFormat");
			xmlTextWriter.WriteAttributeString ("ss", "Format", null, "@");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteEndElement ();
			
			xmlTextWriter.WriteComment (" STYLE -> BLOCK-DATA ");
			
			// Value style: the same borders as the label style with bold text and no Interior
			// element, so it keeps the base style's empty fill.
			xmlTextWriter.WriteStartElement ("Style");
			xmlTextWriter.WriteAttributeString ("ss", "ID", null, _XmlStyleBlockData);
			xmlTextWriter.WriteStartElement ("Alignment");
			xmlTextWriter.WriteAttributeString ("ss", "Vertical", null, "Center");
			xmlTextWriter.WriteAttributeString ("ss", "WrapText", null, "1");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Borders");
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Bottom");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Left");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Right");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Border");
			xmlTextWriter.WriteAttributeString ("ss", "Position", null, "Top");
			xmlTextWriter.WriteAttributeString ("ss", "LineStyle", null, "Continuous");
			xmlTextWriter.WriteAttributeString ("ss", "Weight", null, "2");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#808080");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("Font");
			xmlTextWriter.WriteAttributeString ("ss", "FontName", null, "Consolas");
			xmlTextWriter.WriteAttributeString ("x", "Family", null, "Modern");
			xmlTextWriter.WriteAttributeString ("ss", "Size", null, "11");
			xmlTextWriter.WriteAttributeString ("ss", "Color", null, "#333333");
			xmlTextWriter.WriteAttributeString ("ss", "Bold", null, "1");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteStartElement ("NumberFormat");
			xmlTextWriter.WriteAttributeString ("ss", "Format", null, "@");
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteEndElement ();
			
			// Closes Styles only; Workbook stays open until WriteExcelFileFooter.
			xmlTextWriter.WriteEndElement ();
		}
		
		/// <summary>
		/// WriteEndElement closes the innermost open element, so this closes Workbook only if every
		/// worksheet footer has already run. Otherwise it would close an inner element instead.
		/// </summary>
		private void WriteExcelFileFooter (ref XmlTextWriter xmlTextWriter)
		{
			xmlTextWriter.WriteEndElement ();
		}
		
		/// <summary>
		/// Opens Worksheet and Table and leaves both open for rows. rows and columns go to
		/// ExpandedRowCount and ExpandedColumnCount, and each columnWidth entry becomes one Column
		/// element in order, with auto-fit off. For example, ("Event Log", 250, 100, 100, 100, 100,
		/// 100, 600) declares 250 rows, 100 columns and five widths, the last 600 wide. Columns
		/// past the list use DefaultColumnWidth 100.
		/// </summary>
		private void WriteExcelWorksheetHeader (ref XmlTextWriter xmlTextWriter, string name, uint rows, uint columns, params int[] columnWidth)
		{
			xmlTextWriter.WriteStartElement ("Worksheet");
			xmlTextWriter.WriteAttributeString ("ss", "Name", null, name);
			// Rows are written straight into this Table by the block methods until
			// WriteExcelWorksheetFooter ends it.
			xmlTextWriter.WriteStartElement ("Table");
			xmlTextWriter.WriteAttributeString ("ss", "ExpandedColumnCount", null, columns.ToString ());
			xmlTextWriter.WriteAttributeString ("ss", "ExpandedRowCount", null, rows.ToString ());
			xmlTextWriter.WriteAttributeString ("x", "FullColumns", null, "1");
			xmlTextWriter.WriteAttributeString ("x", "FullRows", null, "1");
			xmlTextWriter.WriteAttributeString ("ss", "DefaultColumnWidth", null, "100");
			xmlTextWriter.WriteAttributeString ("ss", "DefaultColumnHeight", null, "20");
			for (ushort u = 0; u < columnWidth.Length; u++)
			{
				xmlTextWriter.WriteStartElement ("Column");
				xmlTextWriter.WriteAttributeString ("ss", "AutoFitWidth", null, "0");
				xmlTextWriter.WriteAttributeString ("ss", "Width", null, columnWidth[u].ToString ());
				xmlTextWriter.WriteEndElement ();
			}
			
			// Row numbering restarts for every worksheet, so each sheet's first row has ss:Index 1
			// regardless of how many rows earlier sheets had.
			_RowNr = 0;
		}
		
		/// <summary>
		/// Ends Table and then Worksheet, the two elements WriteExcelWorksheetHeader opened.
		/// Calling it while a Row or Cell is still open would close the wrong elements, but every
		/// row method here closes its own Row.
		/// </summary>
		private void WriteExcelWorksheetFooter (ref XmlTextWriter xmlTextWriter)
		{
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteEndElement ();
		}
		
		/// <summary>
		/// Writes one row with a single String cell at column 1 in the header style. MergeAcross
		/// makes that cell span mergeColumns extra columns: with 1 it covers the label and value
		/// columns, and WriteEventLog passes 4 so it covers all five log columns.
		/// </summary>
		private void WriteExcelBlockHeader (ref XmlTextWriter xmlTextWriter, string headerText, int mergeColumns)
		{
			// Incremented before it is written, so the header takes the next free row number and
			// following data rows continue directly after it.
			_RowNr++;
			xmlTextWriter.WriteStartElement ("Row");
			xmlTextWriter.WriteAttributeString ("ss", "AutoFitHeight", null, "1");
			xmlTextWriter.WriteAttributeString ("ss", "Index", null, _RowNr.ToString ());
			xmlTextWriter.WriteAttributeString ("ss", "Height", null, "18");
			
			xmlTextWriter.WriteStartElement ("Cell");
			xmlTextWriter.WriteAttributeString ("ss", "Index", null, "1");
			xmlTextWriter.WriteAttributeString ("ss", "MergeAcross", null, mergeColumns.ToString ());
			xmlTextWriter.WriteAttributeString ("ss", "StyleID", null, _XmlStyleBlockHeader);
			xmlTextWriter.WriteStartElement ("Data");
			xmlTextWriter.WriteAttributeString ("ss", "Type", null, "String");
			xmlTextWriter.WriteString (headerText);
			xmlTextWriter.WriteEndElement ();
			xmlTextWriter.WriteEndElement ();			
			
			xmlTextWriter.WriteEndElement ();
		}
		
		/// <summary>
		/// Writes one row whose arguments are read left to right. A style ID from _XmlStylesArray
		/// changes the style for the cells that follow, and any other string becomes the next cell.
		/// For example, (s52, "Level", s53, "ERROR") gives cell 1 "Level" in s52 and cell 2 "ERROR"
		/// in s53. With no arguments it still writes an empty Row and uses up a row number.
		/// </summary>
		private void WriteExcelBlockData (ref XmlTextWriter xmlTextWriter, params string[] arguments)
		{
			_RowNr++;
			
			// The style resets to s50 on each call and carries over inside a call until the next
			// style token.
			string xmlStyle = _XmlStyleDefault;
			
			xmlTextWriter.WriteStartElement ("Row");
			xmlTextWriter.WriteAttributeString ("ss", "AutoFitHeight", null, "1");
			xmlTextWriter.WriteAttributeString ("ss", "Index", null, _RowNr.ToString ());
			
			// Only value arguments advance the column, so style tokens never shift cells; the
			// first value lands in column 1.
			int cellIndex = 0;
			for (ushort u = 0; u < arguments.Length; u++)
			{
				// A null argument is not found in the array and is written as a cell; WriteString
				// with null writes no text, giving an empty cell.
				if (Array.IndexOf (_XmlStylesArray, arguments[u]) >= 0)
				{
					xmlStyle = arguments[u];
				}
				else
				{
					cellIndex++;
					
					xmlTextWriter.WriteStartElement ("Cell");
					// The explicit ss:Index pins each cell to its column, even though cells are
					// also written in column order.
					xmlTextWriter.WriteAttributeString ("ss", "Index", null, cellIndex.ToString ());
					xmlTextWriter.WriteAttributeString ("ss", "StyleID", null, xmlStyle);
					xmlTextWriter.WriteStartElement ("Data");
					// Every cell is typed String, including counts and scaled numbers, so Excel
					// keeps them as text just as the "@" format does.
					xmlTextWriter.WriteAttributeString ("ss", "Type", null, "String");
					xmlTextWriter.WriteString (arguments[u]);
					xmlTextWriter.WriteEndElement ();
					xmlTextWriter.WriteEndElement ();
				}
			}
			xmlTextWriter.WriteEndElement ();
		}
		
		/// <summary>
		/// First block of the General Information sheet: a two-column header and four label/value
		/// rows.
		/// </summary>
		private void WriteGeneralInformation (ref XmlTextWriter xmlTextWriter)
		{		
			WriteExcelBlockHeader (ref xmlTextWriter, "Torrobex Report File", 1);
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Application",
				_XmlStyleBlockData, "PulseIQ™ Service Tool"
			);
			// Read once so the Date and Time rows come from the same instant; two separate Now
			// calls could fall on either side of midnight. The date is written month first.
			DateTime dateTime = DateTime.Now;
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Date",
				_XmlStyleBlockData, dateTime.ToString ("MM-dd-yyyy")
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Time",
				_XmlStyleBlockData, dateTime.ToString ("HH:mm:ss")
			);
			// The same user name as the workbook's Author property, repeated here as a visible
			// row.
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Author",
				_XmlStyleBlockData, Environment.UserName
			);
		}
  
		/// <summary>
		/// Each row pairs a label cell in s52 with a value cell in s53. String fields such as the
		/// model and order numbers are written exactly as received.
		/// </summary>
		private void WriteDeviceCharasteristics (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.ServiceData serviceData)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "Device Charasteristics", 1);
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Model Number",
				_XmlStyleBlockData, serviceData.device_modelNumber
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Order Number",
				_XmlStyleBlockData, serviceData.device_orderNumber
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Date Code",
				_XmlStyleBlockData, serviceData.device_dateCode
			);
			// X4 gives at least four uppercase hex digits, zero-padded, so 0x1A becomes "[001A]".
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Model Attributes",
				_XmlStyleBlockData, "[" + serviceData.device_modelAttributes.ToString ("X4") + "]"
			);
		}
		
		/// <summary>
		/// Written on the General Information sheet after a blank spacer row that follows the
		/// device block.
		/// </summary>
		private void WriteFirmwareCharasteristics (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.ServiceData serviceData)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "Firmware Charasteristics", 1);
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Firmware Version",
				_XmlStyleBlockData, serviceData.firmware_version
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Firmware Build Time",
				_XmlStyleBlockData, serviceData.firmware_buildTime
			);
			// Equal checksums show one bracketed hex value. Different ones show current then
			// stored, for example "[1234] != [ABCD]".
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Firmware Checksum",
				_XmlStyleBlockData, serviceData.firmware_checksumCurrent == serviceData.firmware_checksumStored 
					? "[" + serviceData.firmware_checksumCurrent.ToString ("X4") + "]" 
					: "[" + serviceData.firmware_checksumCurrent.ToString ("X4") + "] != [" + serviceData.firmware_checksumStored.ToString ("X4") + "]"
			);
		}
		
		/// <summary>
		/// Opens the Device Data sheet's content: run time, temperature and voltage with fixed
		/// scaling.
		/// </summary>
		private void WriteSystemData (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.ServiceData serviceData)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "System Data", 1);
			// Milliseconds become h:mm:ss.fff with unbounded hours. For example, 3723456 ms gives
			// 1 h, 62 % 60 = 2 min, 3723 % 60 = 3 s and 456 ms, so "1:02:03.456".
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Current Run Time",
				_XmlStyleBlockData, serviceData.system_localTime_Ms / 3600000 + ":" + (serviceData.system_localTime_Ms / 60000 % 60).ToString ("D2") + ":" + (serviceData.system_localTime_Ms / 1000 % 60).ToString ("D2") + "." + (serviceData.system_localTime_Ms % 1000).ToString ("D3")
			);
			// The value is in tenths of a degree, and the two-section format forces a sign. So 253
			// shows "+25.3 °C", -45 shows "-4.5 °C", and 0 falls in the positive section as "+0.0
			// °C".
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Current Temperature",
				_XmlStyleBlockData, string.Format (_Nfi, "{0:+0.0;-0.0} °C", serviceData.system_temperature_tc / 10.0)
			);
			// Millivolts become volts with three decimals and a forced sign, so 4987 gives "+4.987
			// V".
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Current Voltage",
				_XmlStyleBlockData, string.Format (_Nfi, "{0:+0.000;-0.000} V", serviceData.system_voltage_mV / 1000.0)
			);
		}
		
		/// <summary>
		/// Fills the Life Cycle Data sheet; counters are written with plain ToString.
		/// </summary>
		private void WriteLifeCycleData (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.ServiceData serviceData)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "Life Cycle Data", 1);
			// Seconds become d:hh:mm:ss with unbounded days. For example, 90061 s is 1 day with
			// 3661 s left, which is 1 h, 1 min and 1 s, so "1:01:01:01".
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Total Operating Time",
				_XmlStyleBlockData, serviceData.lifeCycle_operatingTime_sec / 86400 + ":" + (serviceData.lifeCycle_operatingTime_sec % 86400 / 3600).ToString ("D2") + ":" + (serviceData.lifeCycle_operatingTime_sec % 3600 / 60).ToString ("D2") + ":" + (serviceData.lifeCycle_operatingTime_sec % 60).ToString ("D2")
			);
			// The rotation count is printed as an integer followed by the unit " ROT".
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Total Circular Distance",
				_XmlStyleBlockData, serviceData.lifeCycle_circularDistance_rot.ToString () + " ROT"
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Nr of System Boots",
				_XmlStyleBlockData, serviceData.lifeCycle_nrOfSystemBoots.ToString ()
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Nr of Electronic Faults",
				_XmlStyleBlockData, serviceData.lifeCycle_nrOfElectronicFaults.ToString ()
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Nr of Temperature Faults",
				_XmlStyleBlockData, serviceData.lifeCycle_nrOfTemperatureFaults.ToString ()
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Nr of Cable Faults",
				_XmlStyleBlockData, serviceData.lifeCycle_nrOfCableFaults.ToString ()
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Nr of Coupling Slip Faults",
				_XmlStyleBlockData, serviceData.lifeCycle_nrOfCouplingSlipFaults.ToString ()
			);
		}
		
		/// <summary>
		/// The only block that reads deviceConfiguration. The other rows map serviceData enums to
		/// fixed labels, and "OUT OF RANGE" covers any value not listed.
		/// </summary>
		private void WriteDeviceConfiguration (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.ServiceData serviceData, ref Allevex_Piq_St_DeviceData.DeviceConfiguration deviceConfiguration)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "Device Configuration", 1);
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Pulser per Revolution",
				_XmlStyleBlockData, serviceData.encoder_pulsesPerRevolution.ToString ()
			);
			// Each conditional chain tests the listed enum members in order and falls through to
			// "OUT OF RANGE" for anything else, including values cast from unknown numbers.
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Z-Polarity",
				_XmlStyleBlockData, serviceData.encoder_zPolarity == Allevex_Piq_St_DeviceData.ZPolarity.Undefined						? "UNDEFINED" : 
									serviceData.encoder_zPolarity == Allevex_Piq_St_DeviceData.ZPolarity.StandardActiveHigh				? "STANDARD HIGH" :
									serviceData.encoder_zPolarity == Allevex_Piq_St_DeviceData.ZPolarity.InvertedActiveLow				? "INVERTED LOW" :
																																	  "OUT OF RANGE"
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Phasing (from clamp or shaft end)",
				_XmlStyleBlockData, serviceData.encoder_phasing == Allevex_Piq_St_DeviceData.Phasing.Undefined						? "UNDEFINED" : 
									serviceData.encoder_phasing == Allevex_Piq_St_DeviceData.Phasing.AleadingB						? "A LEADING B" :
									serviceData.encoder_phasing == Allevex_Piq_St_DeviceData.Phasing.BleadingA						? "B LEADING A" :
																																	  "OUT OF RANGE"
			);
			// This row reads the same zGating field as the Z-Gating row below, reduced to an
			// angle. The four A/B-pair gates map to 90°, the four single-level A or B gates to
			// 180°, and plain ZatA or ZatB to 360°.
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Index",
				_XmlStyleBlockData, serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.Undefined						? "UNDEFINED" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatAB_00						? "90°" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatAB_01						? "90°" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatAB_10						? "90°" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatAB_11						? "90°" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatA_0							? "180°" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatA_1							? "180°" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatB_0							? "180°" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatB_1							? "180°" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatA							? "360°" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatB							? "360°" :
																																	  "OUT OF RANGE"
			);
			// Full label for each gating value; this chain and the angle chain above must list the
			// same members to stay consistent.
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Z-Gating",
				_XmlStyleBlockData, serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.Undefined						? "UNDEFINED" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatAB_00						? "Z AT AB IS 00" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatAB_01						? "Z AT AB IS 01" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatAB_10						? "Z AT AB IS 10" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatAB_11						? "Z AT AB IS 11" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatA_0							? "Z AT A IS 0" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatA_1							? "Z AT A IS 1" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatB_0							? "Z AT B IS 0" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatB_1							? "Z AT B IS 1" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatA							? "Z AT A" :
									serviceData.encoder_zGating == Allevex_Piq_St_DeviceData.ZGating.ZatB							? "Z AT B" :
																																	  "OUT OF RANGE"
			);
			// Output voltage labels; Ttl and Htl are printed in upper case.
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Output Voltage",
				_XmlStyleBlockData, serviceData.encoder_outputVoltage == Allevex_Piq_St_DeviceData.OutputVoltage.Undefined			? "UNDEFINED" :
									serviceData.encoder_outputVoltage == Allevex_Piq_St_DeviceData.OutputVoltage.Ttl			? "TTL" :
									serviceData.encoder_outputVoltage == Allevex_Piq_St_DeviceData.OutputVoltage.Htl			? "HTL" :
																															  "OUT OF RANGE"
			);
			// Written with plain ToString inside brackets, unlike the hex-formatted codes
			// elsewhere.
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Configuration Code",
				_XmlStyleBlockData, "[" + deviceConfiguration.deviceConfiguration.ToString () + "]"
			);
		}
		
		/// <summary>
		/// Second block of the Device Data sheet, after a blank spacer row.
		/// </summary>
		private void WritePositionData (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.ServiceData serviceData)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "Position Data", 1);
			// Keeps the low 20 bits of the position as a fraction of 2^20, scales it by pulses per
			// revolution and shifts back. For example, 0x80000 (half of 2^20) with 1024 pulses
			// gives 524288 * 1024 >> 20 = 512. The multiply runs before the shift because * binds
			// tighter than >>, and both operands are cast to ulong so the product is computed in
			// 64 bits.
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Pulse Count",
				_XmlStyleBlockData, ((ulong) (serviceData.encoder_position_12x20 & 0x000FFFFF) * (ulong) serviceData.encoder_pulsesPerRevolution >> 20).ToString ()
			);
			// Bit 0 means error and bit 1 warning. Both set is tested first so it wins: status
			// 0x07 masks to 0x03 and shows "ERROR + WARNING". Higher bits are ignored.
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Position Status",
				_XmlStyleBlockData, (serviceData.encoder_positionStatus & 0x03) == 0x03	? "ERROR + WARNING" :
									(serviceData.encoder_positionStatus & 0x01) == 0x01 ? "ERROR" :
									(serviceData.encoder_positionStatus & 0x02) == 0x02	? "WARNING" :
																						  "OK"
			);
			// Hundredths of an RPM with a forced sign, so -1234 shows "-12.34 RPM".
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Circular Speed",
				_XmlStyleBlockData, string.Format (_Nfi, "{0:+0.00;-0.00} RPM", serviceData.encoder_circularSpeed_hrpm / 100.0)
			);
		}
		
		/// <summary>
		/// Raw code and mask words as eight uppercase hex digits, so 0x101 shows "[00000101]". The
		/// blocks that follow on the same sheet decode single bits of these words by name.
		/// </summary>
		private void WriteFaultMonitoring (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.ServiceData serviceData)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "Fault Monitoring", 1);
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "System Error Code",
				_XmlStyleBlockData, "[" + serviceData.system_errorCode.ToString ("X8") + "]"
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Error Disabled Mask",
				_XmlStyleBlockData, "[" + serviceData.system_errorDisabledMask.ToString ("X8") + "]"
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Error Inactive Mask",
				_XmlStyleBlockData, "[" + serviceData.system_errorInactiveMask.ToString ("X8") + "]"
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "System Warning Code",
				_XmlStyleBlockData, "[" + serviceData.system_warningCode.ToString ("X8") + "]"
			);
			WriteExcelBlockData
			(
				ref xmlTextWriter, 
				_XmlStyleBlockText, "Warning Disabled Mask",
				_XmlStyleBlockData, "[" + serviceData.system_warningDisabledMask.ToString ("X8") + "]"
			);
		}
		
		/// <summary>
		/// Shows the LED state, then one row for each entry of texts, each decoded from the code
		/// and mask words by bit number.
		/// </summary>
		private void WriteElectronicFaultMonitoring (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.ServiceData serviceData)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "Electronic Fault Monitoring", 1);
			// LED state labels: NotAvailable is shown as "INACTIVE" and Operational as "OK".
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Electronic Fault Led State",
				_XmlStyleBlockData, serviceData.system_electronicFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Undefined		? "UNDEFINED" :
									serviceData.system_electronicFaultLedState == Allevex_Piq_St_DeviceData.LedStates.NotAvailable	? "INACTIVE" :
									serviceData.system_electronicFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Operational	? "OK" :
									serviceData.system_electronicFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Warning		? "WARNING" :
									serviceData.system_electronicFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Failure		? "ERROR" :
									serviceData.system_electronicFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Recovered		? "RECOVERED" :
																																	  "OUT OF RANGE"
			);
			// Each identifier is a type letter, E for the error words or W for the warning words,
			// followed by a bit number. "E1" tests bit 1 (mask 0x2) of the error words and its row
			// reads "E1 LOW VOLTAGE".
			string[,] texts = 
			{
				{"E0", "FATAL ENCODER ERROR"},
				{"E1", "LOW VOLTAGE"},
				{"W0", "LED CURRENT LOW"},
				{"W1", "VDDIO VOLTAGE LOW"},
				{"W2", "ABZ-INTERFACE NOT READY"},
				{"W3", "SYSTEM STARTUP IN PROGRESS"}
			};
			for (ushort u = 0; u < texts.GetLength (0); u++)
			{
				string identifier = texts[u,0];
				string type = identifier.Substring (0, 1);
				// The text after the letter must be a plain integer; otherwise int.Parse throws,
				// and the exception leaves CreateReport after its finally block closes the file.
				int number = int.Parse (identifier.Substring (1));
				// Stays "UNDEFINED" only when the type letter is neither E nor W.
				string state = "UNDEFINED";
				if (type == "E")
				{
					// Order of checks for errors: disabled beats inactive, inactive beats an
					// active error, an active error beats the recovery bit, and otherwise "OK". A
					// bit set in both the error code and the disabled mask therefore shows
					// "DISABLED".
					if ((serviceData.system_errorDisabledMask & (1 << number)) != 0)
					{
						state = "DISABLED";
					}
					else if ((serviceData.system_errorInactiveMask & (1 << number)) != 0)
					{
						state = "INACTIVE";
					}
					else if ((serviceData.system_errorCode & (1 << number)) != 0)
					{
						state = "ERROR";
					}
					else if ((serviceData.system_recoveryCode & (1 << number)) != 0)
					{
						state = "RECOVERED";
					}
					else
					{
						state = "OK";
					}
				}
				else if (type == "W")
				{
					// Warnings follow the same order but have no recovery word, so they show "OK"
					// once disabled, inactive and active are all clear.
					if ((serviceData.system_warningDisabledMask & (1 << number)) != 0)
					{
						state = "DISABLED";
					}
					else if ((serviceData.system_warningInactiveMask & (1 << number)) != 0)
					{
						state = "INACTIVE";
					}
					else if ((serviceData.system_warningCode & (1 << number)) != 0)
					{
						state = "WARNING";
					}
					else
					{
						state = "OK";
					}
				}
				// The label cell combines the identifier and its description so the bit number
				// stays visible in the report.
				WriteExcelBlockData
				(
					ref xmlTextWriter,
					_XmlStyleBlockText, texts[u,0] + " " + texts[u,1],
					_XmlStyleBlockData, state
				);
			}
		}
		
		/// <summary>
		/// Same LED row and per-bit decoding as WriteElectronicFaultMonitoring, here for a single
		/// entry.
		/// </summary>
		private void WriteCouplingSlipFaultMonitoring (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.ServiceData serviceData)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "Coupling Slip Fault Monitoring", 1);
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Coupling Slip Fault Led State",
				_XmlStyleBlockData, serviceData.system_couplingSlipFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Undefined		? "UNDEFINED" :
									serviceData.system_couplingSlipFaultLedState == Allevex_Piq_St_DeviceData.LedStates.NotAvailable	? "INACTIVE" :
									serviceData.system_couplingSlipFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Operational	? "OK" :
									serviceData.system_couplingSlipFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Warning		? "WARNING" :
									serviceData.system_couplingSlipFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Failure		? "ERROR" :
									serviceData.system_couplingSlipFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Recovered		? "RECOVERED" :
																																	  "OUT OF RANGE"
			);
			// "E8" tests bit 8, mask 0x100, of the error words.
			string[,] texts = 
			{
				{"E8", "COUPLING SLIP"}
			};
			for (ushort u = 0; u < texts.GetLength (0); u++)
			{
				string identifier = texts[u,0];
				string type = identifier.Substring (0, 1);
				int number = int.Parse (identifier.Substring (1));
				string state = "UNDEFINED";
				if (type == "E")
				{
					if ((serviceData.system_errorDisabledMask & (1 << number)) != 0)
					{
						state = "DISABLED";
					}
					else if ((serviceData.system_errorInactiveMask & (1 << number)) != 0)
					{
						state = "INACTIVE";
					}
					else if ((serviceData.system_errorCode & (1 << number)) != 0)
					{
						state = "ERROR";
					}
					else if ((serviceData.system_recoveryCode & (1 << number)) != 0)
					{
						state = "RECOVERED";
					}
					else
					{
						state = "OK";
					}
				}
				else if (type == "W")
				{
					if ((serviceData.system_warningDisabledMask & (1 << number)) != 0)
					{
						state = "DISABLED";
					}
					else if ((serviceData.system_warningInactiveMask & (1 << number)) != 0)
					{
						state = "INACTIVE";
					}
					else if ((serviceData.system_warningCode & (1 << number)) != 0)
					{
						state = "WARNING";
					}
					else
					{
						state = "OK";
					}
				}
				WriteExcelBlockData
				(
					ref xmlTextWriter,
					_XmlStyleBlockText, texts[u,0] + " " + texts[u,1],
					_XmlStyleBlockData, state
				);
			}
		}
		
		/// <summary>
		/// Adds an output-type row between the LED state and the per-bit rows.
		/// </summary>
		private void WriteCableFaultMonitoring (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.ServiceData serviceData)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "Cable Fault Monitoring", 1);
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Cable Fault Led State",
				_XmlStyleBlockData, serviceData.system_cableFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Undefined			? "UNDEFINED" :
									serviceData.system_cableFaultLedState == Allevex_Piq_St_DeviceData.LedStates.NotAvailable	? "INACTIVE" :
									serviceData.system_cableFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Operational	? "OK" :
									serviceData.system_cableFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Warning		? "WARNING" :
									serviceData.system_cableFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Failure		? "ERROR" :
									serviceData.system_cableFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Recovered		? "RECOVERED" :
																																	  "OUT OF RANGE"
			);
			// The initial value is always replaced, because the default branch catches every
			// OutputType other than the two named.
			string cableType = "UNDEFINED";
			switch (serviceData.encoder_outputType)
			{
				case Allevex_Piq_St_DeviceData.OutputType.Differential:
				{
					cableType = "DIFFERENTIAL";
				}
				break;
				case Allevex_Piq_St_DeviceData.OutputType.SingleEnded:
				{
					cableType = "SINGLE-ENDED";
				}
				break;
				default:
				{
					cableType = "OUT OF RANGE";
				}
				break;
			}
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Output Type",
				_XmlStyleBlockData, cableType
			);
			// Bits 16 to 21 of the error words, one per signal line; E16 is mask 0x00010000.
			string[,] texts = 
			{
				{"E16", "CABLE FAULT A+ DETECTED"},
				{"E17", "CABLE FAULT A- DETECTED"},
				{"E18", "CABLE FAULT B+ DETECTED"},
				{"E19", "CABLE FAULT B- DETECTED"},
				{"E20", "CABLE FAULT Z+ DETECTED"},
				{"E21", "CABLE FAULT Z- DETECTED"}
			};
			for (ushort u = 0; u < texts.GetLength (0); u++)
			{
				string identifier = texts[u,0];
				string type = identifier.Substring (0, 1);
				int number = int.Parse (identifier.Substring (1));
				string state = "UNDEFINED";
				if (type == "E")
				{
					if ((serviceData.system_errorDisabledMask & (1 << number)) != 0)
					{
						state = "DISABLED";
					}
					else if ((serviceData.system_errorInactiveMask & (1 << number)) != 0)
					{
						state = "INACTIVE";
					}
					else if ((serviceData.system_errorCode & (1 << number)) != 0)
					{
						state = "ERROR";
					}
					else if ((serviceData.system_recoveryCode & (1 << number)) != 0)
					{
						state = "RECOVERED";
					}
					else
					{
						state = "OK";
					}
				}
				else if (type == "W")
				{
					if ((serviceData.system_warningDisabledMask & (1 << number)) != 0)
					{
						state = "DISABLED";
					}
					else if ((serviceData.system_warningInactiveMask & (1 << number)) != 0)
					{
						state = "INACTIVE";
					}
					else if ((serviceData.system_warningCode & (1 << number)) != 0)
					{
						state = "WARNING";
					}
					else
					{
						state = "OK";
					}
				}
				WriteExcelBlockData
				(
					ref xmlTextWriter,
					_XmlStyleBlockText, texts[u,0] + " " + texts[u,1],
					_XmlStyleBlockData, state
				);
			}
		}
		
		/// <summary>
		/// Last block of the Fault Monitoring sheet, followed by one spacer row before the sheet is
		/// closed.
		/// </summary>
		private void WriteTemperatureFaultMonitoring (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.ServiceData serviceData)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "Temperature Fault Monitoring", 1);
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Temperature Fault Led State",
				_XmlStyleBlockData, serviceData.system_temperatureFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Undefined		? "UNDEFINED" :
									serviceData.system_temperatureFaultLedState == Allevex_Piq_St_DeviceData.LedStates.NotAvailable	? "INACTIVE" :
									serviceData.system_temperatureFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Operational	? "OK" :
									serviceData.system_temperatureFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Warning		? "WARNING" :
									serviceData.system_temperatureFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Failure		? "ERROR" :
									serviceData.system_temperatureFaultLedState == Allevex_Piq_St_DeviceData.LedStates.Recovered	? "RECOVERED" :
																																	  "OUT OF RANGE"
			);
			// E24 and W24 use the same bit number but different words, so an error and a warning
			// on bit 24 are reported independently.
			string[,] texts = 
			{
				{"E24", "TEMPERATURE ABOVE UPPER ERROR LIMIT"},
				{"E25", "TEMPERATURE BELOW LOWER ERROR LIMIT"},
				{"W24", "TEMPERATURE BELOW LOWER WARNING LIMIT"},
				{"W25", "TEMPERATURE ABOVE UPPER WARNING-LIMIT"}
			};
			for (ushort u = 0; u < texts.GetLength (0); u++)
			{
				string identifier = texts[u,0];
				string type = identifier.Substring (0, 1);
				int number = int.Parse (identifier.Substring (1));
				string state = "UNDEFINED";
				if (type == "E")
				{
					if ((serviceData.system_errorDisabledMask & (1 << number)) != 0)
					{
						state = "DISABLED";
					}
					else if ((serviceData.system_errorInactiveMask & (1 << number)) != 0)
					{
						state = "INACTIVE";
					}
					else if ((serviceData.system_errorCode & (1 << number)) != 0)
					{
						state = "ERROR";
					}
					else if ((serviceData.system_recoveryCode & (1 << number)) != 0)
					{
						state = "RECOVERED";
					}
					else
					{
						state = "OK";
					}
				}
				else if (type == "W")
				{
					if ((serviceData.system_warningDisabledMask & (1 << number)) != 0)
					{
						state = "DISABLED";
					}
					else if ((serviceData.system_warningInactiveMask & (1 << number)) != 0)
					{
						state = "INACTIVE";
					}
					else if ((serviceData.system_warningCode & (1 << number)) != 0)
					{
						state = "WARNING";
					}
					else
					{
						state = "OK";
					}
				}
				WriteExcelBlockData
				(
					ref xmlTextWriter,
					_XmlStyleBlockText, texts[u,0] + " " + texts[u,1],
					_XmlStyleBlockData, state
				);
			}
		}
		
		/// <summary>
		/// Fills a five-column table. It writes a header spanning all five columns, then a row of
		/// column titles in label style, then one value-style row for each event from index 0 to
		/// nrOfEvents - 1. Level and description stay "UNDEFINED" for enum values the switches do
		/// not list.
		/// </summary>
		private void WriteEventLog (ref XmlTextWriter xmlTextWriter, ref Allevex_Piq_St_DeviceData.EventLog eventLog)
		{
			WriteExcelBlockHeader (ref xmlTextWriter, "Event Log", 4);
			WriteExcelBlockData
			(
				ref xmlTextWriter,
				_XmlStyleBlockText, "Counter",
				_XmlStyleBlockText, "Time-Stamp",
				_XmlStyleBlockText, "Identifier",
				_XmlStyleBlockText, "Level",
				_XmlStyleBlockText, "Description"
			);
			// nrOfEvents bounds the loop, so each per-event array must hold at least that many
			// entries.
			for (int u = 0; u < eventLog.nrOfEvents; u++)
			{
				// Entry 0 shows updateCounter itself and each later entry one less, so
				// updateCounter 42 gives 42, 41, 40.
				string counter = (eventLog.updateCounter - u).ToString ();
				// A zero time stamp prints "-". Otherwise seconds become d:hh:mm:ss, so 3661 gives
				// "0:01:01:01".
				string timeStamp = eventLog.timeStamp_sec_array[u] == 0 ? "-" : (eventLog.timeStamp_sec_array[u] / 86400) + ":" + (eventLog.timeStamp_sec_array[u] % 86400 / 3600).ToString ("D2") + ":" + ((eventLog.timeStamp_sec_array[u] % 3600 / 60) % 60).ToString ("D2") + ":" + (eventLog.timeStamp_sec_array[u] % 60).ToString ("D2");
				// The Identifier column shows the numeric enum value, not its name.
				string id = ((int) eventLog.eventType_array[u]).ToString ();
				string level = "UNDEFINED";
				// Only three levels are named; any other value keeps "UNDEFINED".
				switch (eventLog.eventLevel_array[u])
				{
					case Allevex_Piq_St_DeviceData.LogEventLevel.Notice:
						level = "NOTICE";
						break;
					case Allevex_Piq_St_DeviceData.LogEventLevel.Error:
						level = "ERROR";
						break;
					case Allevex_Piq_St_DeviceData.LogEventLevel.Warning:
						level = "WARNING";
						break;
				}
				string text = "UNDEFINED";
				switch (eventLog.eventType_array[u])
				{
					case Allevex_Piq_St_DeviceData.LogEventType.SystemStartup:
						text = "SYSTEM STARTUP";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.BootFailure:
						text = "BOOT FAILURE";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.DtcFault:
						// The parameter is appended as a decimal number after "#".
						text = "SELF DIAGNOSTIC FAULT => #" + eventLog.eventParameter_array[u].ToString ();
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.ElectronicFaultGeneral:
						text = "GENERAL ELECTRONIC FAULT";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.ElectronicFatalError:
						// The parameter is shown as at least two uppercase hex digits in brackets,
						// so 10 gives "[0A]".
						text = "FATAL ELECTRONIC FAULT => [" + eventLog.eventParameter_array[u].ToString ("X2") + "]";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.ElectronicLowVoltageFault:
						// The parameter is in millivolts, so 3150 gives "3.150 V"; the
						// high-voltage case below scales the same way.
						text = "LOW VOLTAGE FAULT => " + string.Format (_Nfi, "{0:0.000}", eventLog.eventParameter_array[u] / 1000.0) + " V";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.ElectronicHighVoltageFault:
						text = "HIGH VOLTAGE FAULT => " + string.Format (_Nfi, "{0:0.000}", eventLog.eventParameter_array[u] / 1000.0) + " V";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.ElectronicHightCurrentFault:
						text = "HIGH CURRENT FAULT";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.ElectronicLedCurrentLowWarning:
						text = "LED CURRENT LOW WARNING";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.ElectronicEfcVddiVoltageLowWarning:
						text = "EFC/VDDI VOLTAGE LOW WARNING";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.ElectronicAbzInterfaceNotReadyWarning:
						text = "ABZ INTERFACE NOT READY WARNING";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.ElectronicSystemStartupInProgressWarning:
						text = "SYSTEM STARTUP IN PROGRESS WARNING";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.CouplingSlipGeneralFault:
						// The high 16 bits are whole RPM and the low 16 bits hundredths of RPM/s.
						// For example, 0x00640096 gives 100 RPM and 150 / 100.0 = "1.50 RPM/s".
						text = "GENERAL COUPLING SLIP FAULT => " + ((eventLog.eventParameter_array[u] >> 16) & 0xffff).ToString () + " RPM, " + string.Format (_Nfi, "{0:0.00}", (eventLog.eventParameter_array[u] & 0xffff) / 100.0) + " RPM/s";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.CableFaultGeneral:
						text = "GENERAL CABLE FAULT";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.CableFaultA:
						// Two currents are packed in 16-bit halves, each in tenths of a mA, so
						// 0x00C8000A gives "20.0 mA, 1.0 mA". The five cable cases below decode
						// the same way.
						text = "CABLE FAULT A+ => " + string.Format (_Nfi, "{0:0.0}", ((eventLog.eventParameter_array[u] >> 16) & 0xffff) / 10.0) + " mA, " + string.Format (_Nfi, "{0:0.0}", (eventLog.eventParameter_array[u] & 0xffff) / 10.0) + " mA";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.CableFaultANOT:
						text = "CABLE FAULT A- => " + string.Format (_Nfi, "{0:0.0}", ((eventLog.eventParameter_array[u] >> 16) & 0xffff) / 10.0) + " mA, " + string.Format (_Nfi, "{0:0.0}", (eventLog.eventParameter_array[u] & 0xffff) / 10.0) + " mA";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.CableFaultB:
						text = "CABLE FAULT B+ => " + string.Format (_Nfi, "{0:0.0}", ((eventLog.eventParameter_array[u] >> 16) & 0xffff) / 10.0) + " mA, " + string.Format (_Nfi, "{0:0.0}", (eventLog.eventParameter_array[u] & 0xffff) / 10.0) + " mA";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.CableFaultBNOT:
						text = "CABLE FAULT B- => " + string.Format (_Nfi, "{0:0.0}", ((eventLog.eventParameter_array[u] >> 16) & 0xffff) / 10.0) + " mA, " + string.Format (_Nfi, "{0:0.0}", (eventLog.eventParameter_array[u] & 0xffff) / 10.0) + " mA";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.CableFaultZ:
						text = "CABLE FAULT Z+ => " + string.Format (_Nfi, "{0:0.0}", ((eventLog.eventParameter_array[u] >> 16) & 0xffff) / 10.0) + " mA, " + string.Format (_Nfi, "{0:0.0}", (eventLog.eventParameter_array[u] & 0xffff) / 10.0) + " mA";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.CableFaultZNOT:
						text = "CABLE FAULT Z- => " + string.Format (_Nfi, "{0:0.0}", ((eventLog.eventParameter_array[u] >> 16) & 0xffff) / 10.0) + " mA, " + string.Format (_Nfi, "{0:0.0}", (eventLog.eventParameter_array[u] & 0xffff) / 10.0) + " mA";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.TemperatureFaultGeneral:
						text = "GENERAL TEMPERATURE FAULT";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.TemperatureHighError:
						// Tenths of a degree: 853 gives "85.3 °C". The other temperature cases
						// below use the same scale.
						text = "HIGH TEMPERATURE FAULT => " + string.Format (_Nfi, "{0:0.0}", eventLog.eventParameter_array[u] / 10.0) + " °C";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.TemperatureHighWarning:
						text = "HIGH TEMPERATURE WARNING => " + string.Format (_Nfi, "{0:0.0}", eventLog.eventParameter_array[u] / 10.0) + " °C";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.TemperatureLowError:
						text = "LOW TEMPERATURE FAULT => " + string.Format (_Nfi, "{0:0.0}", eventLog.eventParameter_array[u] / 10.0) + " °C";
						break;
					case Allevex_Piq_St_DeviceData.LogEventType.TemperatureLowWarning:
						text = "LOW TEMPERATURE WARNING => " + string.Format (_Nfi, "{0:0.0}", eventLog.eventParameter_array[u] / 10.0) + " °C";
						break;
				}
				// Every cell in an event row uses s53; the style is restated before each value,
				// though one token would carry over.
				WriteExcelBlockData
				(
					ref xmlTextWriter,
					_XmlStyleBlockData, counter,
					_XmlStyleBlockData, timeStamp,
					_XmlStyleBlockData, id,
					_XmlStyleBlockData, level,
					_XmlStyleBlockData, text
				);
			}
		}
		
		/// <summary>
		/// Writes the whole report to reportFile, six worksheets in fixed order: General
		/// Information, Device Data, Fault Monitoring, Event Log, Life Cycle Data and Device
		/// Configuration. Each sheet declares 250 rows and 100 columns. The Event Log sets five
		/// column widths, and every other sheet sets two columns 300 wide.
		/// </summary>
		public void CreateReport (string reportFile, Allevex_Piq_St_DeviceData.ServiceData serviceData, Allevex_Piq_St_DeviceData.DeviceConfiguration deviceConfiguration, Allevex_Piq_St_DeviceData.EventLog eventLog)
		{
			// The writer owns the file until Close at the end, which runs even when writing throws.
			// Every header call has to be matched by its footer before that.
			XmlTextWriter xmlTextWriter = new XmlTextWriter (reportFile, Encoding.UTF8);
			try
			{
				// Indenting only adds whitespace between elements; the text inside each Data
				// element is still written exactly as given.
				xmlTextWriter.Formatting = Formatting.Indented;
				WriteExcelFileHeader (ref xmlTextWriter);
				// Arguments after the name are rows, columns and then the column widths.
				WriteExcelWorksheetHeader (ref xmlTextWriter, "General Information", 250, 100, 300, 300);
				WriteGeneralInformation (ref xmlTextWriter);
				// A call with no arguments leaves a blank row between blocks and still advances
				// _RowNr.
				WriteExcelBlockData (ref xmlTextWriter);
				WriteDeviceCharasteristics (ref xmlTextWriter, ref serviceData);
				WriteExcelBlockData (ref xmlTextWriter);
				WriteFirmwareCharasteristics (ref xmlTextWriter, ref serviceData);
				WriteExcelWorksheetFooter (ref xmlTextWriter);
				WriteExcelWorksheetHeader (ref xmlTextWriter, "Device Data", 250, 100, 300, 300);
				WriteSystemData (ref xmlTextWriter, ref serviceData);
				WriteExcelBlockData (ref xmlTextWriter);
				WritePositionData (ref xmlTextWriter, ref serviceData);
				WriteExcelWorksheetFooter (ref xmlTextWriter);
				WriteExcelWorksheetHeader (ref xmlTextWriter, "Fault Monitoring", 250, 100, 300, 300);
				WriteFaultMonitoring (ref xmlTextWriter, ref serviceData);
				WriteExcelBlockData (ref xmlTextWriter);
				WriteElectronicFaultMonitoring (ref xmlTextWriter, ref serviceData);
				WriteExcelBlockData (ref xmlTextWriter);
				WriteCouplingSlipFaultMonitoring (ref xmlTextWriter, ref serviceData);
				WriteExcelBlockData (ref xmlTextWriter);
				WriteCableFaultMonitoring (ref xmlTextWriter, ref serviceData);
				WriteExcelBlockData (ref xmlTextWriter);
				WriteTemperatureFaultMonitoring (ref xmlTextWriter, ref serviceData);
				WriteExcelBlockData (ref xmlTextWriter);
				WriteExcelWorksheetFooter (ref xmlTextWriter);
				// Five widths, matching the five columns the event log writes and the header merge
				// of 4 extra columns.
				WriteExcelWorksheetHeader (ref xmlTextWriter, "Event Log", 250, 100, 100, 100, 100, 100, 600);
				WriteEventLog (ref xmlTextWriter, ref eventLog);
				WriteExcelWorksheetFooter (ref xmlTextWriter);
				WriteExcelWorksheetHeader (ref xmlTextWriter, "Life Cycle Data", 250, 100, 300, 300);
				WriteLifeCycleData (ref xmlTextWriter, ref serviceData);
				WriteExcelWorksheetFooter (ref xmlTextWriter);
				WriteExcelWorksheetHeader (ref xmlTextWriter, "Device Configuration", 250, 100, 300, 300);
				WriteDeviceConfiguration (ref xmlTextWriter, ref serviceData, ref deviceConfiguration);
				WriteExcelWorksheetFooter (ref xmlTextWriter);
				// Must follow the last worksheet footer so its end tag closes Workbook.
				WriteExcelFileFooter (ref xmlTextWriter);
			}
			finally
			{
				xmlTextWriter.Close ();
			}
		}
	}
}
