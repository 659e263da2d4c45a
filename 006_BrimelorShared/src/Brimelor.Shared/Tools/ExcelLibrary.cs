/*
 * Provides helper functions over NPOI sheets: reading a cell without changing the sheet, getting a
 * cell or its style while creating whatever is absent, and translating the library's own
 * ExcelBorder and ExcelColor values into NPOI border styles and palette indexes. The ensure
 * functions build on each other, so the style helper first makes the row and cell exist and then
 * attaches a new workbook-level style only when the cell has none. Enum values with no explicit
 * mapping fall through to a neutral default rather than throwing.
 */
using System;
using NPOI.SS.UserModel;

namespace Brimelor.Shared.Tools
{
    internal static class ExcelLibrary
    {
        /// <summary>
        /// Read-only lookup: returns null when either the row or the cell at that column has never
        /// been created, and never adds anything to the sheet.
        /// </summary>
        public static ICell npoi_get_cell(ISheet sheet, int row, int col)
        {
            IRow r = sheet.GetRow(row);
            // GetRow yields null for a row that was never created, so the row must be checked
            // before asking it for a cell.
            if (r != null)
            {
                ICell c = r.GetCell(col);
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Get-or-create: unlike npoi_get_cell this mutates the sheet, adding the row and then the
        /// cell when absent, while an existing cell is returned untouched so its value and style
        /// are kept.
        /// </summary>
        public static ICell npoi_ensure_cell(ISheet sheet, int row, int col)
        {
            IRow r = sheet.GetRow(row);
            // The row has to exist before a cell can be created in it.
            if (r == null)
            {
                r = sheet.CreateRow(row);
            }
            ICell c = r.GetCell(col);
            if (c == null)
            {
                c = r.CreateCell(col);
            }
            return c;
        }

        /// <summary>
        /// Only a cell without any style gets a fresh style object; an existing style is returned
        /// as is, so editing it also changes any other cell holding that same style object.
        /// </summary>
        public static ICellStyle npoi_ensure_cell_style(ISheet sheet, int row, int col)
        {
            ICell c = npoi_ensure_cell(sheet, row, col);
            ICellStyle s = c.CellStyle;
            if (s == null)
            {
                // Styles are created at workbook level and then attached to this one cell.
                s = sheet.Workbook.CreateCellStyle();
                c.CellStyle = s;
            }
            return s;
        }

        /// <summary>
        /// Only Thin has an NPOI counterpart here; None and any unlisted ExcelBorder value map to
        /// no border.
        /// </summary>
        public static BorderStyle npoi_border_style(ExcelBorder border)
        {
            switch (border)
            {
                case ExcelBorder.Thin:
                    return BorderStyle.Thin;
                case ExcelBorder.None:
                default:
                    return BorderStyle.None;
            }
        }

        /// <summary>
        /// Maps each named ExcelColor to the NPOI IndexedColors entry of the same name and returns
        /// that palette index, for example ExcelColor.Teal gives IndexedColors.Teal.Index.
        /// </summary>
        public static short npoi_color_index(ExcelColor color)
        {
            switch (color)
            {
                case ExcelColor.Aqua:
                    return IndexedColors.Aqua.Index;
                case ExcelColor.Black:
                    return IndexedColors.Black.Index;
                case ExcelColor.Blue:
                    return IndexedColors.Blue.Index;
                case ExcelColor.BlueGrey:
                    return IndexedColors.BlueGrey.Index;
                case ExcelColor.BrightGreen:
                    return IndexedColors.BrightGreen.Index;
                case ExcelColor.Brown:
                    return IndexedColors.Brown.Index;
                case ExcelColor.Coral:
                    return IndexedColors.Coral.Index;
                case ExcelColor.CornflowerBlue:
                    return IndexedColors.CornflowerBlue.Index;
                case ExcelColor.DarkBlue:
                    return IndexedColors.DarkBlue.Index;
                case ExcelColor.DarkGreen:
                    return IndexedColors.DarkGreen.Index;
                case ExcelColor.DarkRed:
                    return IndexedColors.DarkRed.Index;
                case ExcelColor.DarkTeal:
                    return IndexedColors.DarkTeal.Index;
                case ExcelColor.DarkYellow:
                    return IndexedColors.DarkYellow.Index;
                case ExcelColor.Gold:
                    return IndexedColors.Gold.Index;
                case ExcelColor.Green:
                    return IndexedColors.Green.Index;
                case ExcelColor.Grey25Percent:
                    return IndexedColors.Grey25Percent.Index;
                case ExcelColor.Grey40Percent:
                    return IndexedColors.Grey40Percent.Index;
                case ExcelColor.Grey50Percent:
                    return IndexedColors.Grey50Percent.Index;
                case ExcelColor.Grey80Percent:
                    return IndexedColors.Grey80Percent.Index;
                case ExcelColor.Indigo:
                    return IndexedColors.Indigo.Index;
                case ExcelColor.Lavender:
                    return IndexedColors.Lavender.Index;
                case ExcelColor.LemonChiffon:
                    return IndexedColors.LemonChiffon.Index;
                case ExcelColor.LightBlue:
                    return IndexedColors.LightBlue.Index;
                case ExcelColor.LightCornflowerBlue:
                    return IndexedColors.LightCornflowerBlue.Index;
                case ExcelColor.LightGreen:
                    return IndexedColors.LightGreen.Index;
                case ExcelColor.LightOrange:
                    return IndexedColors.LightOrange.Index;
                case ExcelColor.LightTurquoise:
                    return IndexedColors.LightTurquoise.Index;
                case ExcelColor.LightYellow:
                    return IndexedColors.LightYellow.Index;
                case ExcelColor.Lime:
                    return IndexedColors.Lime.Index;
                case ExcelColor.Maroon:
                    return IndexedColors.Maroon.Index;
                case ExcelColor.OliveGreen:
                    return IndexedColors.OliveGreen.Index;
                case ExcelColor.Orange:
                    return IndexedColors.Orange.Index;
                case ExcelColor.Orchid:
                    return IndexedColors.Orchid.Index;
                case ExcelColor.PaleBlue:
                    return IndexedColors.PaleBlue.Index;
                case ExcelColor.Pink:
                    return IndexedColors.Pink.Index;
                case ExcelColor.Plum:
                    return IndexedColors.Plum.Index;
                case ExcelColor.Red:
                    return IndexedColors.Red.Index;
                case ExcelColor.Rose:
                    return IndexedColors.Rose.Index;
                case ExcelColor.RoyalBlue:
                    return IndexedColors.RoyalBlue.Index;
                case ExcelColor.SeaGreen:
                    return IndexedColors.SeaGreen.Index;
                case ExcelColor.SkyBlue:
                    return IndexedColors.SkyBlue.Index;
                case ExcelColor.Tan:
                    return IndexedColors.Tan.Index;
                case ExcelColor.Teal:
                    return IndexedColors.Teal.Index;
                case ExcelColor.Turquoise:
                    return IndexedColors.Turquoise.Index;
                case ExcelColor.Violet:
                    return IndexedColors.Violet.Index;
                case ExcelColor.White:
                    return IndexedColors.White.Index;
                case ExcelColor.Yellow:
                    return IndexedColors.Yellow.Index;
                // Automatic and any value not listed above both yield the Automatic index, so an
                // unexpected color falls back to the default rather than failing.
                default/*case ExcelColor.Automatic*/:
                    return IndexedColors.Automatic.Index;
            }
        }
    }
}
