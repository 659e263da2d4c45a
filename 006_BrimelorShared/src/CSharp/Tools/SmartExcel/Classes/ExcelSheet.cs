using System;
using System.Text;
using NPOI.SS.UserModel;

namespace Brimelor.Shared.Tools
{
	/// <summary>
	/// Represents a sheet in an Excel document.
	/// </summary>
	public class ExcelSheet
	{
		/// <summary>
		/// The NPOI worksheet object.
		/// </summary>
		internal readonly ISheet objISheet;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExcelSheet"/> class.
		/// </summary>
		/// <param name="sheet">The NPOI worksheet object.</param>
		internal ExcelSheet(ISheet sheet) { objISheet = sheet; }

		#region Properties

		/// <summary>
		/// Gets the name of the sheet.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get { return objISheet.SheetName; }
		}

		/// <summary>
		/// Gets the number of physically defined rows in the current sheet.
		/// </summary>
		/// <value>The row count.</value>
		public int RowCount
		{
			get { return objISheet.PhysicalNumberOfRows; }
		}

		/// <summary>
		/// Gets the number of columns in the current sheet.
		/// </summary>
		/// <value>The column count.</value>
		public int ColumnCount
		{
			get
			{
				int count = 0;
				for (int i = 0; i < RowCount; i++)
				{
					IRow row = objISheet.GetRow(i);
					if (row != null)
					{
						int j = count;
						while (row.GetCell(j) != null)
						{
							j++;
						}
						count = j;
					}
				}
				return count;
			}
		}

		#endregion

		#region GET

		/// <summary>
		/// Gets the string value of the cell specified by row index 
		/// and col index. Returns null if the cell does not exist.
		/// </summary>
		/// <param name="row">The row index.</param>
		/// <param name="col">The col index.</param>
		/// <returns></returns>
		public string GetString(int row, int col)
		{
			ICell cell = ExcelLibrary.npoi_get_cell(objISheet, row, col);
			if (cell != null)
			{
				return cell.ToString();
			}
			else
				return null;
		}

		/// <summary>
		/// Gets the date time.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <returns></returns>
		public DateTime? GetDateTime(int row, int col)
		{
			ICell cell = ExcelLibrary.npoi_get_cell(objISheet, row, col);
			if (cell != null)
			{
				if (cell.CellType == CellType.Blank)
				{
					return null;
				}
				else
				{
					try
					{
						return cell.DateCellValue;
					}
					catch { return Transform.ToDateTime(cell.ToString()); }
				}
			}
			else
				return null;
		}

		/// <summary>
		/// Gets the boolean.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <returns></returns>
		public bool? GetBoolean(int row, int col)
		{
			ICell cell = ExcelLibrary.npoi_get_cell(objISheet, row, col);
			if (cell != null)
			{
				if (cell.CellType == CellType.Blank)
				{
					return null;
				}
				else
				{
					try
					{
						return cell.BooleanCellValue;
					}
					catch { return Transform.ToBoolean(cell.ToString()); }
				}
			}
			else
				return null;
		}

		/// <summary>
		/// Gets the value as a double. null if non-existence.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <returns></returns>
		public double? GetDouble(int row, int col)
		{
			
			ICell cell = ExcelLibrary.npoi_get_cell(objISheet, row, col);
			if (cell != null)
			{
				if (cell.CellType == CellType.Blank)
				{
					return null;
				}
				else
				{
					try
					{
						return cell.NumericCellValue;
					}
					catch { return (double)Transform.ToDecimal(cell.ToString()); }
				}
			}
			else
				return null;
		}

		/// <summary>
		/// Gets the value as a decimal. null if non-existence.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <returns></returns>
		public decimal? GetDecimal(int row, int col)
		{
			ICell cell = ExcelLibrary.npoi_get_cell(objISheet, row, col);
			if (cell != null)
			{
				if (cell.CellType == CellType.Blank)
				{
					return null;
				}
				else
				{
					try
					{
						return (decimal)cell.NumericCellValue;
					}
					catch { return Transform.ToDecimal(cell.ToString()); }
				}
			}
			else
				return null;
		}

		/// <summary>
		/// Gets the typed value: DateTime, bool or double.
		/// Empty cells will be returned as string.
		/// Non existing cells will be returned as null.
		/// </summary>
		/// <param name="row">The row index</param>
		/// <param name="col">The col index.</param>
		/// <returns></returns>
		public object GetValue(int row, int col)
		{
			ICell cell = ExcelLibrary.npoi_get_cell(objISheet, row, col);
			if (cell != null)
			{
				switch (cell.CellType)
				{
					case CellType.Blank:
						return string.Empty;
					case CellType.Numeric:
						if (cell.CellStyle != null)
						{
							if (cell.CellStyle.DataFormat == 164 || cell.CellStyle.DataFormat == 14)
							{
								return cell.DateCellValue;
							}
						}
						return cell.NumericCellValue; //double
					case CellType.Boolean:
						return cell.BooleanCellValue;
					default:
						return cell.ToString();
				}
			}
			return null;
		}

		/// <summary>
		/// Returns true if all the cells in the indicated range are either null or empty.
		/// </summary>
		/// <param name="row">The row index.</param>
		/// <param name="colStart">The col start.</param>
		/// <param name="colEnd">The col end.</param>
		/// <returns></returns>
		public bool IsRowEmpty(int row, int colStart, int colEnd)
		{
			IRow rowValue = objISheet.GetRow(row);
			if (rowValue != null)
			{
				for (int i = colStart; i <= colEnd; i++)
				{
					ICell cell = rowValue.GetCell(i);
					if (cell != null && cell.CellType != CellType.Blank)
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Determines whether [is cell empty] [the specified row].
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <returns>
		/// 	<c>true</c> if [is cell empty] [the specified row]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsCellEmpty(int row, int col)
		{
			IRow rowValue = objISheet.GetRow(row);
			if (rowValue != null)
			{
				ICell cell = rowValue.GetCell(col);
				if (cell != null)
				{
					if (cell.CellType != CellType.Blank)
						return false;
				}
			}
			return true;
		}

		#endregion

		/// <summary>
		/// Searches the given row, between the indicated columns trying to find
		/// a cell which contains the specified text. 
		/// Returns the index of the column in which it was found or null
		/// if the text could not be found.
		/// Useful for locating column headers.
		/// </summary>
		/// <param name="text">The value to search.</param>
		/// <param name="row">The row.</param>
		/// <param name="colStart">The col start.</param>
		/// <param name="colEnd">The col end.</param>
		/// <returns></returns>
		public int? SearchFirstColumnForTextInRow(string text, int row, int colStart, int colEnd)
		{
			for (int i = colStart; i <= colEnd; i++)
			{
				string cellText = this.GetString(row, i);
				if (cellText != null)
				{
					if (cellText.Equals(text))
						return i;
				}
			}
			return null;
		}

		/// <summary>
		/// Searches the given row, between the indicated columns trying to find
		/// a cell which contains the specified text. 
		/// Returns the index of the column in which it was found or throws an
		/// exception if the text could not be found.
		/// Useful for locating column headers.
		/// </summary>
		/// <param name="text">The value to search.</param>
		/// <param name="row">The row.</param>
		/// <param name="colStart">The col start.</param>
		/// <param name="colEnd">The col end.</param>
		/// <returns></returns>
		public int FindFirstColumnForTextInRow(string text, int row, int colStart, int colEnd)
		{
			int? columnIndex = this.SearchFirstColumnForTextInRow(text, row, colStart, colEnd);
			if (columnIndex.HasValue)
			{
				return columnIndex.Value;
			}
			else
				throw new Exception(
					"The text \"" + text + "\" was not found" +
					" in the row index #" + row +
					" between the column indices #" + colStart + " and #" + colEnd + ".");
		}

		#region SET

		/// <summary>
		/// Sets the value for the indicated cell according to the specified value and the
		/// type of the value.
		/// </summary>
		/// <param name="row">The row index.</param>
		/// <param name="col">The col index.</param>
		/// <param name="value">The value to set the cell by.</param>
		public void SetValue(int row, int col, object value)
		{
			if (value is decimal)
			{
				this.SetDecimal(row, col, (decimal)value);
			}
			else if (value is short)
			{
				this.SetDecimal(row, col, (short)value);
			}
			else if (value is int)
			{
				this.SetDecimal(row, col, (int)value);
			}
			else if (value is long)
			{
				this.SetDecimal(row, col, (long)value);
			}
			else if (value is double)
			{
				this.SetDouble(row, col, (double)value);
			}
			else if (value is float)
			{
				this.SetDouble(row, col, (float)value);
			}
			else if (value is DateTime)
			{
				this.SetDateTime(row, col, (DateTime)value);
			}
			else if (value is bool)
			{
				this.SetBoolean(row, col, (bool)value);
			}
			else if (value != null)
			{
				this.SetString(row, col, value.ToString());
			}
			else
			{
				this.SetCellEmpty(row, col);
			}
		}

		/// <summary>
		/// Sets the cell empty.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		public void SetCellEmpty(int row, int col)
		{
			ICell cell = ExcelLibrary.npoi_ensure_cell(objISheet, row, col);
			cell.SetCellValue(string.Empty);
			cell.SetCellType(CellType.Blank);
		}

		/// <summary>
		/// Sets the string.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <param name="value">The value.</param>
		public void SetString(int row, int col, string value)
		{
			ICell cell = ExcelLibrary.npoi_ensure_cell(objISheet, row, col);
			string temp = value ?? string.Empty;
			if (temp.Length > 32767)
				temp = temp.Substring(0, 32767);
			cell.SetCellValue(temp);
			cell.SetCellType(CellType.String);
		}

		/// <summary>
		/// Sets the date time.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <param name="value">The value.</param>
		public void SetDateTime(int row, int col, DateTime value)
		{
			ICell cell = ExcelLibrary.npoi_ensure_cell(objISheet, row, col);
			cell.SetCellValue(value);
			cell.SetCellType(CellType.Numeric);
		}

		/// <summary>
		/// Sets the boolean.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <param name="value">The value.</param>
		public void SetBoolean(int row, int col, bool value)
		{
			ICell cell = ExcelLibrary.npoi_ensure_cell(objISheet, row, col);
			cell.SetCellValue(value);
			cell.SetCellType(CellType.Boolean);
		}

		/// <summary>
		/// Sets the decimal.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <param name="value">The value.</param>
		public void SetDecimal(int row, int col, decimal value)
		{
			ICell cell = ExcelLibrary.npoi_ensure_cell(objISheet, row, col);
			cell.SetCellValue((double)value);
			cell.SetCellType(CellType.Numeric);
		}

		/// <summary>
		/// Sets the number.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <param name="value">The value.</param>
		public void SetNumber(int row, int col, object value)
		{
			ICell cell = ExcelLibrary.npoi_ensure_cell(objISheet, row, col);
			cell.SetCellValue(Convert.ToDouble(value));
			cell.SetCellType(CellType.Numeric);
		}

		/// <summary>
		/// Sets the double.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <param name="value">The value.</param>
		public void SetDouble(int row, int col, double value)
		{
			ICell cell = ExcelLibrary.npoi_ensure_cell(objISheet, row, col);
			cell.SetCellValue(value);
			cell.SetCellType(CellType.Numeric);
		}

		/// <summary>
		/// Sets the comment.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <param name="content">The content.</param>
		public void SetComment(int row, int col, string content)
		{
			// here is the docs: http://poi.apache.org/spreadsheet/quick-guide.html#Comments
			ICell cell = ExcelLibrary.npoi_ensure_cell(objISheet, row, col);
			IDrawing patr = objISheet.CreateDrawingPatriarch();
			IComment comment = patr.CreateCellComment(patr.CreateAnchor(0, 0, 0, 0, col, row, col + 3, row + 5));
			comment.String = objISheet.Workbook.GetCreationHelper().CreateRichTextString(content);
			cell.CellComment = comment;
		}

		/// <summary>
		/// Auto sizes a column.
		/// </summary>
		/// <param name="col">The col.</param>
		public void AutoSizeColumn(int col)
		{
			objISheet.AutoSizeColumn(col);
		}

		#endregion SET

		#region Security

		/// <summary>
		/// Protects the sheet with the specified password.
		/// </summary>
		/// <param name="password">The password.</param>
		public void Protect(string password)
		{
			objISheet.ProtectSheet(password);
		}

		/// <summary>
		/// Intended to turn the protection for the whole sheet on or off;
		/// currently has no effect.
		/// </summary>
		/// <param name="isLocked">if set to <c>true</c> [is locked].</param>
		public void SetLockSheet(bool isLocked)
		{
		}

		/// <summary>
		/// Locks/unlocks cells in the specified row and col.
		/// Obtains the style associated with the cell, modifies IsLocked then
		/// applies the changed style to the cell.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <param name="isLocked">if set to <c>true</c> [is locked].</param>
		public void SetLock(int row, int col, bool isLocked)
		{
			ICell cell = ExcelLibrary.npoi_ensure_cell(objISheet, row, col);
			ICellStyle style = cell.CellStyle;
			cell.CellStyle = objISheet.Workbook.CreateCellStyle();
			if (style != null)
			{
				cell.CellStyle.CloneStyleFrom(style);
			}
			cell.CellStyle.IsLocked = isLocked;
		}

		/// <summary>
		/// Locks the column.
		/// </summary>
		/// <param name="col">The col.</param>
		/// <param name="isLocked">if set to <c>true</c> [is locked].</param>
		public void SetLockColumn(int col, bool isLocked)
		{
			for (int i = 1; objISheet.GetRow(i) != null; i++)
			{
				this.SetLock(i, col, isLocked);
			}
		}

		/// <summary>
		/// Sets the wrap text.
		/// </summary>
		/// <param name="row">The row.</param>
		/// <param name="col">The col.</param>
		/// <param name="wrapText">if set to <c>true</c> [wrap text].</param>
		public void SetWrapText(int row, int col, bool wrapText)
		{
			ICell cell = ExcelLibrary.npoi_ensure_cell(objISheet, row, col);
			ICellStyle style = cell.CellStyle;
			cell.CellStyle = objISheet.Workbook.CreateCellStyle();
			if (style != null)
			{
				cell.CellStyle.CloneStyleFrom(style);
			}
			cell.CellStyle.WrapText = wrapText;
		}

		/// <summary>
		/// Sets the wrap text column.
		/// </summary>
		/// <param name="col">The col.</param>
		/// <param name="wrapText">if set to <c>true</c> [wrap text].</param>
		public void SetWrapTextColumn(int col, bool wrapText)
		{
			for (int i = 0; objISheet.GetRow(i) != null; i++)
			{
				ICell cell = ExcelLibrary.npoi_ensure_cell(objISheet, i, col);
				cell.CellStyle.WrapText = wrapText;
			}
		}

		#endregion Security
		#region Other

		/// <summary>
		/// Gets the name of the sheet.
		/// </summary>
		/// <returns></returns>
		[Obsolete("Use 'Name' property.")]
		public string SheetName()
		{
			return objISheet.SheetName;
		}

		/// <summary>
		/// Gets the string value automatically converting doubles and bools to strings.
		/// Empty cells, empty strings and non existing cells will be returned as string.Empty.
		/// </summary>
		/// <param name="row">The row index </param>
		/// <param name="col">The col index.</param>
		/// <returns></returns>
		public string GetValueLikeString(int row, int col)
		{
			string value = string.Empty;
			ICell cell = ExcelLibrary.npoi_get_cell(objISheet, row, col);
			if (cell != null)
			{
				switch (cell.CellType)
				{
					case CellType.Unknown:
						value = cell.ToString();
						break;
					case CellType.Numeric:
						value = cell.NumericCellValue.ToString().Contains("E") ? cell.NumericCellValue.ToString("#########0.#########") : cell.NumericCellValue.ToString();
						break;
					case CellType.String:
						value = cell.StringCellValue;
						break;
					case CellType.Formula:
						try
						{
							value = cell.StringCellValue;
						}
						catch
						{
							double val = cell.NumericCellValue;
							value = val.ToString();
						}
						break;
					case CellType.Blank:
						value = string.Empty;
						break;
					case CellType.Boolean:
						bool val1 = cell.BooleanCellValue;
						value = val1.ToString();
						break;
					case CellType.Error:
						break;
				}
			}
			return value;
		}
		#endregion Other
	}
}
