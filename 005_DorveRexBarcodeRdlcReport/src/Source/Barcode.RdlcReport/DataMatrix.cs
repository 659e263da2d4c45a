/*
 * Wraps a TrialNotice renderer behind a settings object for DataMatrix-style symbols, holding the
 * code text, encoding options, sizes, margins, rotation and output image format. The constructor
 * copies the static Default* values into private fields, and public properties read and write
 * those fields. Every drawBarcode overload first calls PrepareBarcode, which builds a fresh
 * TrialNotice from the current property values, and then asks it to render to a Graphics, a
 * Bitmap, a file or a stream. Changing GraphicsUnit rescales the stored sizes and margins into the
 * new unit, using the current Resolution.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using TrialNotices;

namespace DorveRex.Barcode.RdlcReport
{
	public class DataMatrix
	{
		private string datamatrixcodetext;
		private bool processTilde;
		private DataMatrixDataMode dataMode;
		private DataMatrixFormatMode formatMode;
		private FNC1 fnc1Mode;
		private int applicationIndicator;
		private bool structuredAppend;
		private int symbolCount;
		private int symbolIndex;
		private int fileId;
		private ImageFormat format;
		private GraphicsUnit unit;
		private float x;
		private float leftMargin;
		private float rightMargin;
		private float topMargin;
		private float bottomMargin;
		private int resolution;
		private Rotate rotate;
		private float barCodeWidth;
		private float barCodeHeight;
		/// <summary>
		/// Renderer that PrepareBarcode replaces before every draw, so settings changed between
		/// draws are always picked up and never carry over from an earlier render.
		/// </summary>
		private TrialNotice datamatrix;
		/// <summary>
		/// Copies each static default at construction time, so reassigning a Default* field later
		/// affects only instances created after that.
		/// </summary>
		public DataMatrix()
		{
			datamatrixcodetext = DataMatrix.DefaultCodeText;
			processTilde = DataMatrix.DefaultProcessTilde;
			dataMode = DataMatrix.DefaultDataMode;
			formatMode = DataMatrix.DefaultFormatMode;
			fnc1Mode = DataMatrix.DefaultFNC1;
			applicationIndicator = DataMatrix.DefaultApplicationIndicator;
			structuredAppend = DataMatrix.DefaultStructureAppend;
			symbolCount = DataMatrix.DefaultSymbolCount;
			symbolIndex = DataMatrix.DefaultSymbolIndex;
			fileId = DataMatrix.DefaultFileId;
			format = DataMatrix.DefaultFormat;
			unit = DataMatrix.DefaultGraphicsUnit;
			x = DataMatrix.DefaultX;
			leftMargin = DataMatrix.DefaultLeftMargin;
			rightMargin = DataMatrix.DefaultRightMargin;
			topMargin = DataMatrix.DefaultTopMargin;
			bottomMargin = DataMatrix.DefaultBottomMargin;
			resolution = DataMatrix.DefaultResolution;
			rotate = DataMatrix.DefaultRotate;
			barCodeWidth = DataMatrix.DefaultBarCodeWidth;
			barCodeHeight = DataMatrix.DefaultBarCodeHeight;

            datamatrix = new TrialNotice();

		}

		// Code Text
		public static string DefaultCodeText = "DorveRex";
		/// <summary>
		/// Public mutable statics shared by all instances; they seed the constructor and are not
		/// read again afterwards.
		/// </summary>
		public static bool DefaultProcessTilde = true;
		public static DataMatrixDataMode DefaultDataMode = DataMatrixDataMode.ASCII;
		public static DataMatrixFormatMode DefaultFormatMode = DataMatrixFormatMode.FM_10X10;
		public static FNC1 DefaultFNC1 = FNC1.NONE;
		public static int DefaultApplicationIndicator = 0;
		public static bool DefaultStructureAppend = false;
		public static int DefaultSymbolCount = 0;
		public static int DefaultSymbolIndex = 0;
		public static int DefaultFileId = 0;
		public static ImageFormat DefaultFormat = ImageFormat.Png;
		// Default values
		public static GraphicsUnit DefaultGraphicsUnit = GraphicsUnit.Pixel;
		/// <summary>
		/// The default X is measured in DefaultGraphicsUnit (pixels), at DefaultResolution of 72.
		/// </summary>
		public static float DefaultX = 3f;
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
			// Any exception raised while preparing or rendering is caught and turned into a null
			// return, so callers must check for null rather than expect an exception.
			try
			{
				MemoryStream ms = new MemoryStream();
				this.drawBarcode(ms);
				// ToArray returns only the bytes written, in the image format chosen by the Format
				// property.
				return ms.ToArray();
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Pushes every current property value into a new TrialNotice, reading through the public
		/// getters; it must run before a render, and each drawBarcode overload calls it first.
		/// </summary>
		internal void PrepareBarcode()
		{
            datamatrix = new TrialNotice();
            // The PDF417 class passes 101 at the same point; this number is the only symbol-type
            // value sent here and is passed through unchanged.
            datamatrix.setType(102);
            datamatrix.setData(this.CodeText);
            datamatrix.setProcessTilde(this.ProcessTilde);
            datamatrix.setDataMode((int)this.DataMode);
            datamatrix.setFormatMode((int)this.FormatMode);
            datamatrix.setFnc1Mode((int)this.FNC1);
            datamatrix.setApplicationIndicator(this.ApplicationIndicator);
            datamatrix.setStructuredAppend(this.StructuredAppend);
            datamatrix.setSymbolCount(this.SymbolCount);
            datamatrix.setSymbolIndex(this.SymbolIndex);
            datamatrix.setFileID(this.FileId);
            // The unit and rotation enums go through BarCodeUtils index helpers rather than a
            // plain cast, unlike the data, format and FNC1 modes, which are cast to int.
            datamatrix.setUOM(BarCodeUtils.GraphicsUnitToIndex(this.GraphicsUnit));
            // Bar width and bar height are both taken from X, so the modules are as tall as they
            // are wide; PDF417 instead divides X by a ratio for height.
            datamatrix.setBarWidth(this.X);
            datamatrix.setBarHeight(this.X);
            datamatrix.setLeftMargin(this.LeftMargin);
            datamatrix.setRightMargin(this.RightMargin);
            datamatrix.setTopMargin(this.TopMargin);
            datamatrix.setBottomMargin(this.BottomMargin);
            datamatrix.setResolution(this.Resolution);
            datamatrix.setRotate(BarCodeUtils.RotateToIndex(this.Rotate));
            datamatrix.setBarcodeWidth(this.BarCodeWidth);
            datamatrix.setBarcodeHeight(this.BarCodeHeight);
		}
		// Drawing methods
		public void drawBarcode(Graphics graphics)
		{
			this.PrepareBarcode();
			datamatrix.renderBarcode(graphics);
		}
		public Bitmap drawBarcode()
		{
			this.PrepareBarcode();
			return datamatrix.renderBarcode();
		}
		public void drawBarcode(string filename)
		{
			// FileMode.Create makes a new file or truncates an existing one, so any earlier
			// content at that path is replaced.
			FileStream fileStream = File.Open(filename, FileMode.Create, FileAccess.ReadWrite);
			// The cast picks the Stream overload, which prepares the symbol and writes it in
			// Format.
			this.drawBarcode((Stream)fileStream);
			if (fileStream != null)
			{
				fileStream.Close();
			}
		}
		public void drawBarcode(Stream fileStream)
		{
			this.PrepareBarcode();
			// Writes the encoded image into the caller's stream at its current position; the
			// stream is left open for the caller.
			datamatrix.renderBarcode(fileStream, this.Format);
		}
		// Properties
		public string CodeText
		{
			get { return this.datamatrixcodetext; }
			set { this.datamatrixcodetext = value; }
		}
		public bool ProcessTilde
		{
			get { return this.processTilde; }
			set { this.processTilde = value; }
		}
		public DataMatrixDataMode DataMode
		{
			get { return this.dataMode; }
			set { this.dataMode = value; }
		}
		public DataMatrixFormatMode FormatMode
		{
			get { return this.formatMode; }
			set { this.formatMode = value; }
		}
		public FNC1 FNC1
		{
			get { return this.fnc1Mode; }
			set { this.fnc1Mode = value; }
		}
		public int ApplicationIndicator
		{
			get { return this.applicationIndicator; }
			set { this.applicationIndicator = value; }
		}
		public bool StructuredAppend
		{
			get { return this.structuredAppend; }
			set { this.structuredAppend = value; }
		}
		public int SymbolCount
		{
			get { return this.symbolCount; }
			set { this.symbolCount = value; }
		}
		public int SymbolIndex
		{
			get { return this.symbolIndex; }
			set { this.symbolIndex = value; }
		}
		public int FileId
		{
			get { return this.fileId; }
			set { this.fileId = value; }
		}
		public GraphicsUnit GraphicsUnit
		{
			get { return this.unit; }
			set
			{
				// Converts the stored sizes while the old unit is still held in the field, then
				// stores the new one; assigning the same unit again leaves every value untouched.
				if (this.unit != value)
				{
					this.unitWillChange(this.unit, value);
				}
				this.unit = value;
			}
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
		public ImageFormat Format
		{
			get { return this.format; }
			set { this.format = value; }
		}

		/// <summary>
		/// Rescales X, the four margins and the explicit width and height from oldUnit to newUnit,
		/// each through BarCodeUtils.getSize at the current resolution. Resolution itself is not
		/// converted. X is the only value passed false, while all the others pass true. Setting
		/// Resolution before GraphicsUnit therefore changes how the conversion comes out.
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
