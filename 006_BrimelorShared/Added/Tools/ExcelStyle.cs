/*
 * Holds one NPOI cell style of an ExcelBook's workbook and sets it up for the cells it is applied
 * to, with book, border and color enums that ExcelLibrary turns into NPOI values. Every setter
 * changes the one shared style object, so cells already given this style change too. The font is
 * made only when a font setter first runs. ApplyToCell creates the cell if needed and points it at
 * the style.
 */
using NPOI.SS.UserModel;

namespace Brimelor.Shared.Tools
{
	public enum ExcelBookFormat
	{
		Unknown = 0,
		XLS = 1,
		XLSX = 2,
		/// <summary>
		/// Xlsx and Excel2007 share the value 2 with XLSX, so all three names parse to the same
		/// member.
		/// </summary>
		Xlsx = XLSX,
		Excel2007 = XLSX
	}

	public enum ExcelBorder
	{
		None = 0,
		Thin = 1,
		/// <summary>
		/// Solid is the same value as Thin.
		/// </summary>
		Solid = Thin
	}

	public enum ExcelColor
	{
		Automatic,
		Aqua, Black, Blue, BlueGrey, BrightGreen, Brown, Coral, CornflowerBlue, DarkBlue, DarkGreen, DarkRed, DarkTeal,
		DarkYellow, Gold, Green, Grey25Percent, Grey40Percent, Grey50Percent, Grey80Percent, Indigo, Lavender, LemonChiffon,
		LightBlue, LightCornflowerBlue, LightGreen, LightOrange, LightTurquoise, LightYellow, Lime, Maroon, OliveGreen, Orange,
		Orchid, PaleBlue, Pink, Plum, Red, Rose, RoyalBlue, SeaGreen, SkyBlue, Tan, Teal, Turquoise, Violet, White, Yellow
	}

	/// <summary>
	/// A cell style of an <see cref="ExcelBook"/> (NPOI cell style plus its own font), applied cell by cell.
	/// </summary>
	public class ExcelStyle
	{
		/// <summary>
		/// These are format strings for SetDataFormat; "@" is Excel's text format, which keeps an
		/// entry such as 007 as typed.
		/// </summary>
		public const string TextFormat = "@";
		public const string DateFormat = "m/d/yy";
		public const string DateTimeFormat = "yyyy-mm-dd hh:mm:ss";
		public const string NumericIntegerFormat = "0";
		public const string NumericDecimalFormat = "#,##0.00";

		private readonly ExcelBook book;
		private readonly IWorkbook workbook;
		private readonly ICellStyle style;
		private IFont font;

		internal ExcelStyle(ExcelBook book, IWorkbook workbook)
		{
			this.book = book;
			this.workbook = workbook;
			this.style = workbook.CreateCellStyle();
		}

		/// <summary>
		/// Creating the font on demand leaves styles without font settings on the workbook's
		/// default font and adds no font to the workbook.
		/// </summary>
		private IFont get_font()
		{
			if (font == null)
			{
				font = workbook.CreateFont();
				style.SetFont(font);
			}
			return font;
		}

		public void SetDataFormat(string format)
		{
			style.DataFormat = book.objIDataFormat.GetFormat(format);
		}

		public void SetLocked(bool locked)
		{
			style.IsLocked = locked;
		}

		public void SetWrapText(bool wrap)
		{
			style.WrapText = wrap;
		}

		public void SetBackgroundColor(ExcelColor color)
		{
			style.FillForegroundColor = ExcelLibrary.npoi_color_index(color);
			// Excel paints the fill color only with a fill pattern; SolidForeground fills the
			// whole cell with it.
			style.FillPattern = FillPattern.SolidForeground;
		}

		public void SetFontColor(ExcelColor color)
		{
			get_font().Color = ExcelLibrary.npoi_color_index(color);
		}

		public void SetFontBold(bool bold)
		{
			get_font().IsBold = bold;
		}

		public void SetFontHeight(double points)
		{
			get_font().FontHeightInPoints = points;
		}

		public void SetFontName(string name)
		{
			get_font().FontName = name;
		}

		public void SetBorderStyle(ExcelBorder border)
		{
			BorderStyle b = ExcelLibrary.npoi_border_style(border);
			style.BorderTop = b;
			style.BorderBottom = b;
			style.BorderLeft = b;
			style.BorderRight = b;
		}

		public void SetBorderColor(ExcelColor color)
		{
			short c = ExcelLibrary.npoi_color_index(color);
			style.TopBorderColor = c;
			style.BottomBorderColor = c;
			style.LeftBorderColor = c;
			style.RightBorderColor = c;
		}

		public void ApplyToCell(ExcelSheet sheet, int row, int col)
		{
			ExcelLibrary.npoi_ensure_cell(sheet.objISheet, row, col).CellStyle = style;
		}
	}
}
