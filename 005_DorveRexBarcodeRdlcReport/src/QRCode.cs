/*
 * Holds the settings for a QR Code symbol and renders it through a renderer object. The
 * constructor copies the static defaults, the properties store values unchecked, and UpdateWriter
 * builds a fresh renderer before each draw. UpdateWriter always sends the fixed type code 103 and
 * passes the QR options as raw int casts of their enums. There is no separate bar height: the
 * single x value is sent as both width and height. Changing GraphicsUnit rescales the stored
 * lengths through DoUnitConversion.
 */
namespace DorveRex.Barcode.RdlcReport
{
	public class QRCode
	{
		public static string DefaultCodeText = "DorveRex";
		/// <summary>
		/// Unlike the linear barcode class, tilde processing is on by default.
		/// </summary>
		public static bool DefaultProcessTilde = true;
		public static QRCodeDataMode DefaultDataMode = QRCodeDataMode.Auto;
		public static QRCodeECL DefaultECL = QRCodeECL.L;
		public static int DefaultECI = 3;
		public static FNC1 DefaultFNC1 = FNC1.NONE;
		public static int DefaultApplicationIndicator = 0;
		public static bool DefaultStructuredAppend = false;
		/// <summary>
		/// The renderer receives count, index and parity unchanged and unchecked, whether or not
		/// StructuredAppend is set.
		/// </summary>
		public static int DefaultSymbolCount = 0;
		public static int DefaultSymbolIndex = 0;
		public static int DefaultParity = 0;
		public static QRCodeVersion DefaultVersion = QRCodeVersion.V1;
		public static System.Drawing.Imaging.ImageFormat DefaultFormat = System.Drawing.Imaging.ImageFormat.Png;
		public static GraphicsUnit DefaultGraphicsUnit = GraphicsUnit.Pixel;
		public static float DefaultX = 2;
		public static float DefaultLeftMargin = 0;
		public static float DefaultRightMargin = 0;
		public static float DefaultTopMargin = 0;
		public static float DefaultBottomMargin = 0;
		public static int DefaultResolution = 72;
		public static Rotate DefaultRotate = Rotate.Rotate0;
		public static float DefaultBarCodeWidth = 0;
		public static float DefaultBarCodeHeight = 0;

		private string codetext;
		private bool processtilde;
		private QRCodeDataMode datamode;
		private QRCodeECL ecl;
		private int eci;
		private FNC1 fnc1;
		private int applicationindicator;
		private bool structuredappend;
		private int symbolcount;
		private int symbolindex;
		private int parity;
		private QRCodeVersion version;
		/// <summary>
		/// The constructor overwrites this Png initializer with DefaultFormat.
		/// </summary>
		private System.Drawing.Imaging.ImageFormat format = System.Drawing.Imaging.ImageFormat.Png;
		private GraphicsUnit graphicsunit;
		private float x;
		private float leftmargin;
		private float rightmargin;
		private float topmargin;
		private float bottommargin;
		private int resolution;
		private Rotate rotate;
		private float barcodewidth;
		private float barcodeheight;

		/// <summary>
		/// UpdateWriter replaces this renderer on each draw, so settings never leak between draws.
		/// </summary>
		private TrialNotices.TrialNotice barcode;

		public QRCode()
		{
			codetext = DefaultCodeText;
			processtilde = DefaultProcessTilde;
			datamode = DefaultDataMode;
			ecl = DefaultECL;
			eci = DefaultECI;
			fnc1 = DefaultFNC1;
			applicationindicator = DefaultApplicationIndicator;
			structuredappend = DefaultStructuredAppend;
			symbolcount = DefaultSymbolCount;
			symbolindex = DefaultSymbolIndex;
			parity = DefaultParity;
			version = DefaultVersion;
			format = DefaultFormat;
			graphicsunit = DefaultGraphicsUnit;
			x = DefaultX;
			leftmargin = DefaultLeftMargin;
			rightmargin = DefaultRightMargin;
			topmargin = DefaultTopMargin;
			bottommargin = DefaultBottomMargin;
			resolution = DefaultResolution;
			rotate = DefaultRotate;
			barcodewidth = DefaultBarCodeWidth;
			barcodeheight = DefaultBarCodeHeight;

			barcode = new TrialNotices.TrialNotice();
		}
    
		/// <summary>
		/// Every draw method calls this first. The enums are cast straight to int instead of mapped
		/// through a switch, so reordering QRCodeDataMode, QRCodeECL, FNC1 or QRCodeVersion changes
		/// what the renderer receives.
		/// </summary>
		internal void UpdateWriter()
		{
			barcode = new TrialNotices.TrialNotice();
			// Every symbol from this class uses this one fixed type code.
			barcode.setType(103);
			barcode.setData(codetext);
			barcode.setProcessTilde(processtilde);
			barcode.setDataMode((int) this.datamode);
			barcode.setEcl((int) ecl);
			barcode.setEci(eci);
			barcode.setFnc1Mode((int) fnc1);
			barcode.setApplicationIndicator(applicationindicator);
			barcode.setStructuredAppend(structuredappend);
			barcode.setSymbolCount(symbolcount);
			barcode.setSymbolIndex(symbolindex);
			barcode.setParity(parity);
			barcode.setVersion((int) version);

			// The lengths sent below are read in this unit.
			barcode.setUOM(BarCodeUtils.GraphicsUnitToIndex(graphicsunit));
			barcode.setBarWidth(x);
			// x is sent again as the height, so module height always equals module width.
			barcode.setBarHeight(x);
			barcode.setLeftMargin(leftmargin);
			barcode.setRightMargin(rightmargin);
			barcode.setTopMargin(topmargin);
			barcode.setBottomMargin(bottommargin);
			barcode.setResolution(resolution);
			barcode.setRotate(BarCodeUtils.RotateToIndex(rotate));
			barcode.setBarcodeWidth(barcodewidth);
			barcode.setBarcodeHeight(barcodeheight);
		}

		/// <summary>
		/// Draw barcode as a byte array, to use with a PictureBox or a Report.
		/// </summary>
		/// <returns>Barcode image as a byte array.</returns>
		public byte[] drawBarcodeAsBytes()
		{
			// Rendering failures are swallowed and come back as null instead of an exception.
			try
			{
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				this.drawBarcode(ms);
				return ms.ToArray();
			}
			catch { return null; }
		}

		/// <summary>
		/// Draw barcode to a Graphics object
		/// </summary>
		/// <param name="graphics">System.Drawing.Graphics object.</param>
		public void drawBarcode(System.Drawing.Graphics graphics)
		{
			UpdateWriter();
			barcode.renderBarcode(graphics);
		}

		/// <returns>A System.Drawing.Bitmap object</returns>
		public System.Drawing.Bitmap drawBarcode()
		{
			UpdateWriter();
			return barcode.renderBarcode();
		}

		/// <summary>
		/// Draw barcode to a image file.
		/// </summary>
		/// <param name="filename">Image file name</param>
		public void drawBarcode(string filename)
		{
			// FileMode.Create overwrites an existing file. The bytes follow the current Format,
			// not the file extension.
			System.IO.FileStream fs = System.IO.File.Open(filename,System.IO.FileMode.Create,System.IO.FileAccess.ReadWrite);
			this.drawBarcode(fs); 
			if(fs!=null) fs.Close();
		}

		/// <param name="fileStream">A System.IO.Stream to write to. </param>
		public void drawBarcode(System.IO.Stream fileStream)
		{
			// This method does not close the caller's stream.
			UpdateWriter();
			barcode.renderBarcode(fileStream,format);
		}

		#region Properties

		/// <summary>
		/// Get or set CodeText.
		/// </summary>
		public string CodeText
		{
			get { return codetext; }
			set { codetext = value;}
		}

		public bool ProcessTilde
		{
			get {	return processtilde; 	}
			set {	processtilde = value; }
		}

		public QRCodeDataMode DataMode
		{
			get { return datamode; }
			set { datamode = value;	}
		}

		public QRCodeECL ECL
		{
			get { return ecl; }
			set { ecl = value; }
		}

		public int ECI
		{
			get { return eci; }
			set { eci = value; }
		}

		public FNC1 FNC1
		{
			get { return fnc1; }
			set { fnc1 = value;	}
		}

		public int ApplicationIndicator
		{
			get { return applicationindicator; }
			set { applicationindicator = value; }
		}

		public bool StructuredAppend
		{
			get { return structuredappend; }
			set { structuredappend = value;	}
		}

		public int SymbolCount
		{
			get { return symbolcount; }
			set { symbolcount = value; }
		}

		public int SymbolIndex
		{
			get { return symbolindex; }
			set { symbolindex = value; }
		}

		public int Parity
		{
			get { return parity; }
			set { parity = value; }
		}

		public QRCodeVersion Version
		{
			get { return version; }
			set {	version = value; }
		}

		public System.Drawing.Imaging.ImageFormat Format
		{
			set { format = value;}
			 get { return format; } 
		}
    
		/// <summary>
		/// The Unit of the dimension values.
		/// </summary>
		/// <remarks>
		/// All dimensions will be converted to correct values when you change GraphicsUnit.
		/// </remarks>
		public GraphicsUnit GraphicsUnit
		{
			set 
			{
				// The stored lengths are rescaled before the new unit is saved, and only when the
				// unit actually changes.
				if (graphicsunit != value) 
				{
					DoUnitConversion(graphicsunit, value);
				}
				graphicsunit = value;
			}
			get { return graphicsunit; } 
		}

		/// <summary>
		/// the x dimension (bar width)
		/// </summary>
		public float X
		{
			get { return x; }
			set
			{
				// The next draw sends this value as both module width and height.
				x = value;
			}
		}

		public float LeftMargin
		{
			get { return leftmargin; }
			set { leftmargin = value; }
		}

		public float RightMargin
		{
			get { return rightmargin; }
			set {	rightmargin = value; }
		}

		public float TopMargin
		{
			get { return topmargin; }
			set { topmargin = value; }
		}

		public float BottomMargin
		{
			get { return bottommargin; }
			set { bottommargin = value; }
		}

		/// <summary>
		/// DoUnitConversion also uses this value when GraphicsUnit changes.
		/// </summary>
		public int Resolution
		{
			get { return resolution; }
			set { resolution = value; }
		}

		public Rotate Rotate
		{
			get { return rotate; }
			set { rotate = value; }
		}

		public float BarCodeWidth
		{
			get { return barcodewidth; }
			set { barcodewidth = value; }
		}

		public float BarCodeHeight
		{
			get { return barcodeheight; }
			set { barcodeheight = value; 	}
		}

		/// <summary>
		/// Rescales the stored lengths at the current resolution. There is no y to convert, since x
		/// covers both directions. x passes false as the last argument, and the margins and overall
		/// size pass true.
		/// </summary>
		private void DoUnitConversion(GraphicsUnit oldunit, GraphicsUnit newunit)
		{
			x = BarCodeUtils.getSize(oldunit, newunit, x, resolution, false);
			leftmargin = BarCodeUtils.getSize(oldunit, newunit, leftmargin, resolution,true);
			rightmargin = BarCodeUtils.getSize(oldunit, newunit, rightmargin, resolution,true);
			topmargin = BarCodeUtils.getSize(oldunit, newunit, topmargin, resolution,true);
			bottommargin = BarCodeUtils.getSize(oldunit, newunit, bottommargin, resolution,true);
			barcodewidth = BarCodeUtils.getSize(oldunit, newunit, barcodewidth, resolution, true);
			barcodeheight = BarCodeUtils.getSize(oldunit, newunit, barcodeheight, resolution, true);
		}
		#endregion
	}
}
