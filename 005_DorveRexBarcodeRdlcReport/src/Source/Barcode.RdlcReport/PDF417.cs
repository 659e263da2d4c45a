/*
 * Exposes PDF417 symbol settings and hands them to a TrialNotice renderer. These cover code text,
 * data mode, error-correction level, row and column counts, truncation, macro segment fields,
 * sizes, margins, rotation and image format. Construction copies the static defaults into fields.
 * Each draw calls PrepareBarcode, which builds a new TrialNotice from the current properties,
 * deriving bar height from X and XtoYRatio. It then renders to a Graphics, a Bitmap, a file or a
 * stream. Setting GraphicsUnit to a different unit converts the stored lengths, but not the ratio,
 * into the new unit.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using TrialNotices;

namespace DorveRex.Barcode.RdlcReport
{
	public class PDF417
	{
		private string pdfcodetext;
		private bool processTilde;
		private PDF417DataMode dataMode;
		private PDF417ECL ecl;
		private int rowCount;
		private int columnCount;
		private bool truncated;
		private bool macro;
		private int macroSegmentIndex;
		private int macroSegmentCount;
		private int macroFileIndex;
		private ImageFormat format;
		private GraphicsUnit unit;
		private float x;
		private float xToY;
		private float leftMargin;
		private float rightMargin;
		private float topMargin;
		private float bottomMargin;
		private int resolution;
		private Rotate rotate;
		private float barCodeWidth;
		private float barCodeHeight;
		/// <summary>
		/// Rebuilt by every PrepareBarcode call, so the instance created in the constructor is
		/// never the one that renders.
		/// </summary>
		private TrialNotice pdf417;

		/// <summary>
		/// Takes each value from the static Default* fields as they stand at this moment, so later
		/// changes to those statics reach only newer instances.
		/// </summary>
		public PDF417()
		{
			pdfcodetext = PDF417.DefaultCodeText;
			processTilde = PDF417.DefaultProcessTilde;
			dataMode = PDF417.DefaultDataMode;
			ecl = PDF417.DefaultECL;
			rowCount = PDF417.DefaultRowCount;
			columnCount = PDF417.DefaultColumnCount;
			truncated = PDF417.DefaultTruncated;
			macro = PDF417.DefaultMacro;
			macroSegmentIndex = PDF417.DefaultMacroSegmentIndex;
			macroSegmentCount = PDF417.DefaultMacroSegmentCount;
			macroFileIndex = PDF417.DefaultMacroFileIndex;
			format = PDF417.DefaultFormat;
			unit = PDF417.DefaultGraphicsUnit;
			x = PDF417.DefaultX;
			xToY = PDF417.DefaultXtoYRatio;
			leftMargin = PDF417.DefaultLeftMargin;
			rightMargin = PDF417.DefaultRightMargin;
			topMargin = PDF417.DefaultTopMargin;
			bottomMargin = PDF417.DefaultBottomMargin;
			resolution = PDF417.DefaultResolution;
			rotate = PDF417.DefaultRotate;
			barCodeWidth = PDF417.DefaultBarCodeWidth;
			barCodeHeight = PDF417.DefaultBarCodeHeight;

            pdf417 = new TrialNotice();

		}
		// Code Text
		public static string DefaultCodeText = "DorveRex";
		/// <summary>
		/// Public mutable defaults shared across every PDF417 instance and read only by the
		/// constructor.
		/// </summary>
		public static bool DefaultProcessTilde = true;
		public static PDF417DataMode DefaultDataMode = PDF417DataMode.Text;
		public static PDF417ECL DefaultECL = PDF417ECL.ECL_2;
		public static int DefaultRowCount = 3;
		public static int DefaultColumnCount = 5;
		public static bool DefaultTruncated = false;
		public static bool DefaultMacro = false;
		public static int DefaultMacroSegmentIndex = 0;
		public static int DefaultMacroSegmentCount = 0;
		public static int DefaultMacroFileIndex = 0;
		// Image format
		public static ImageFormat DefaultFormat = ImageFormat.Png;
		// Default values
		public static GraphicsUnit DefaultGraphicsUnit = GraphicsUnit.Pixel;
		public static float DefaultX = 2f;
		/// <summary>
		/// With DefaultX of 2, this ratio gives a bar height of 2 / (1/3) = 6 units in
		/// PrepareBarcode.
		/// </summary>
		public static float DefaultXtoYRatio = (float)(1.0 / 3.0);
		public static float DefaultLeftMargin = 0f;
		public static float DefaultRightMargin = 0f;
		public static float DefaultTopMargin = 0f;
		public static float DefaultBottomMargin = 0f;
		public static int DefaultResolution = 72;
		public static Rotate DefaultRotate = Rotate.Rotate0;
		public static float DefaultBarCodeWidth = 0f;
		public static float DefaultBarCodeHeight = 0f;

		// Byte[]
		public byte[] drawBarcodeAsBytes()
		{
			// A failure anywhere in preparing or rendering is swallowed and reported as a null
			// array instead of an exception.
			try
			{
				MemoryStream ms = new MemoryStream();
				this.drawBarcode(ms);
				return ms.ToArray();
			}
			catch
			{
				return null;
			}
		}
		internal void PrepareBarcode()
		{
            pdf417 = new TrialNotice();
			// The DataMatrix class passes 102 here; the number is handed to TrialNotice unchanged.
			pdf417.setType(101);
			pdf417.setData(this.CodeText);
			pdf417.setProcessTilde(this.ProcessTilde);
			pdf417.setDataMode((int)this.DataMode);
			pdf417.setEcl((int)this.ECL);
			pdf417.setRowCount(this.RowCount);
			pdf417.setColumnCount(this.ColumnCount);
			pdf417.setTruncated(this.Truncated);
			pdf417.setMacro(this.Macro);
			pdf417.setMacroSegmentIndex(this.MacroSegmentIndex);
			pdf417.setMacroSegmentCount(this.MacroSegmentCount);
			pdf417.setMacroFileIndex(this.MacroFileIndex);
            // Unit and rotation are mapped through BarCodeUtils helpers, while the data mode and
            // ECL enums are cast directly to int.
            pdf417.setUOM(BarCodeUtils.GraphicsUnitToIndex(this.GraphicsUnit));
			pdf417.setBarWidth(this.X);
			// Height comes from width divided by the ratio, for example X = 2 and ratio 0.5 give
			// 4. A ratio of 0 gives positive infinity for a positive X under float division, and
			// NaN when X is also 0.
			pdf417.setBarHeight(this.X / this.XtoYRatio);
			pdf417.setLeftMargin(this.LeftMargin);
			pdf417.setRightMargin(this.RightMargin);
			pdf417.setTopMargin(this.TopMargin);
			pdf417.setBottomMargin(this.BottomMargin);
			pdf417.setResolution(this.Resolution);
			pdf417.setRotate(BarCodeUtils.RotateToIndex(this.Rotate));
			pdf417.setBarcodeWidth(this.BarCodeWidth);
			pdf417.setBarcodeHeight(this.BarCodeHeight);
		}
		// Drawing methods
		public void drawBarcode(Graphics graphics)
		{
			this.PrepareBarcode();
			pdf417.renderBarcode(graphics);
		}
		public Bitmap drawBarcode()
		{
			this.PrepareBarcode();
			return pdf417.renderBarcode();
		}
		public void drawBarcode(string filename)
		{
			// Creates or truncates the target file before writing, so an existing file at that
			// path loses its contents.
			FileStream fileStream = File.Open(filename, FileMode.Create, FileAccess.ReadWrite);
			this.drawBarcode((Stream)fileStream);
			if (fileStream != null)
			{
				fileStream.Close();
			}
		}
		public void drawBarcode(Stream fileStream)
		{
			this.PrepareBarcode();
			// Renders in the current Format into the supplied stream and does not close it.
			pdf417.renderBarcode(fileStream, this.Format);
		}
		// Properties
		public string CodeText
		{
			get { return this.pdfcodetext; }
			set { this.pdfcodetext = value; }
		}
		public bool ProcessTilde
		{
			get { return this.processTilde; }
			set { this.processTilde = value; }
		}
		public PDF417DataMode DataMode
		{
			get { return this.dataMode; }
			set { this.dataMode = value; }
		}
		public PDF417ECL ECL
		{
			get { return this.ecl; }
			set { this.ecl = value; }
		}
		public int RowCount
		{
			get { return this.rowCount; }
			set { this.rowCount = value; }
		}
		public int ColumnCount
		{
			get { return this.columnCount; }
			set { this.columnCount = value; }
		}
		public bool Truncated
		{
			get { return this.truncated; }
			set { this.truncated = value; }
		}
		public bool Macro
		{
			get { return this.macro; }
			set { this.macro = value; }
		}
		public int MacroSegmentIndex
		{
			get { return this.macroSegmentIndex; }
			set { this.macroSegmentIndex = value; }
		}
		public int MacroSegmentCount
		{
			get { return this.macroSegmentCount; }
			set { this.macroSegmentCount = value; }
		}
		public int MacroFileIndex
		{
			get { return this.macroFileIndex; }
			set { this.macroFileIndex = value; }
		}
		public ImageFormat Format
		{
			get { return this.format; }
			set { this.format = value; }
		}
		public GraphicsUnit GraphicsUnit
		{
			get { return this.unit; }
			set
			{
				// The conversion runs before the field is overwritten, so unitWillChange receives
				// the true old unit; re-assigning the current unit does nothing.
				if (this.unit != value)
				{
					this.unitWillChange(this.unit, value);
				}
				this.unit = value;
			}
		}
		/// <summary>
		/// Stored unchanged when GraphicsUnit changes, because it is a width-to-height ratio rather
		/// than a length.
		/// </summary>
		public float XtoYRatio
		{
			get { return this.xToY; }
			set { this.xToY = value; }
		}
		public float X
		{
			get { return this.x; }
			set { this.x = value; }
		}
		public float LeftMargin
		{
			get { return this.leftMargin; }
			set { this.leftMargin = value; }
		}
		public float RightMargin
		{
			get { return this.rightMargin; }
			set { this.rightMargin = value; }
		}
		public float TopMargin
		{
			get { return this.topMargin; }
			set { this.topMargin = value; }
		}
		public float BottomMargin
		{
			get { return this.bottomMargin; }
			set { this.bottomMargin = value; }
		}
		public int Resolution
		{
			get { return this.resolution; }
			set { this.resolution = value; }
		}
		public Rotate Rotate
		{
			get { return this.rotate; }
			set { this.rotate = value; }
		}
		public float BarCodeWidth
		{
			get { return this.barCodeWidth; }
			set { this.barCodeWidth = value; }
		}
		public float BarCodeHeight
		{
			get { return this.barCodeHeight; }
			set { this.barCodeHeight = value; }
		}
		/// <summary>
		/// Converts X, the margins and the explicit barcode width and height into newUnit at the
		/// current resolution. X passes false to getSize, while the others pass true. Resolution,
		/// XtoYRatio and the row and column counts are not touched. Setting Resolution first alters
		/// how the conversion comes out.
		/// </summary>
		private void unitWillChange(GraphicsUnit oldUnit, GraphicsUnit newUnit)
		{
			this.x = BarCodeUtils.getSize(oldUnit, newUnit, this.x, this.resolution, false);
			this.leftMargin = BarCodeUtils.getSize(oldUnit, newUnit, this.leftMargin, this.resolution, true);
			this.rightMargin = BarCodeUtils.getSize(oldUnit, newUnit, this.rightMargin, this.resolution, true);
			this.topMargin = BarCodeUtils.getSize(oldUnit, newUnit, this.topMargin, this.resolution, true);
			this.bottomMargin = BarCodeUtils.getSize(oldUnit, newUnit, this.bottomMargin, this.resolution, true);
			this.barCodeWidth = BarCodeUtils.getSize(oldUnit, newUnit, this.barCodeWidth, this.resolution, true);
			this.barCodeHeight = BarCodeUtils.getSize(oldUnit, newUnit, this.barCodeHeight, this.resolution, true);
		}
	}
}
