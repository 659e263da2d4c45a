/*
 * Holds the settings for a linear barcode and turns them into an image through a separate renderer
 * object. The constructor copies the public static Default values into private fields, and the
 * properties read and write those fields without checks. Each drawing call first runs
 * ApplyToWriter, which builds a fresh renderer, pushes every field into it and maps enums to
 * integer codes. Changing GraphicsUnit rescales the stored lengths through DoUnitConversion.
 * Output goes to a Graphics, a Bitmap, or a stream, file or byte array encoded in Format.
 */
namespace DorveRex.Barcode.RdlcReport
{
	public class BarCode
	{
		#region Default value
		/// <summary>
		/// Only the constructor reads these static defaults, so changing one affects instances
		/// created afterwards and leaves existing ones as they are.
		/// </summary>
		public static SymbologyType DefaultSymbologyType = SymbologyType.Code128;
		public static string DefaultCodeText = "1234567890";
		public static bool DefaultEnableChecksum = false;
		public static GraphicsUnit DefaultGraphicsUnit = GraphicsUnit.Pixel;
		public static float DefaultX = 1;
		public static float DefaultY = 60;
		public static float DefaultLeftMargin = 0;
		public static float DefaultRightMargin = 0;
		public static float DefaultTopMargin = 0;
		public static float DefaultBottomMargin = 0;
		public static int DefaultResolution = 72;
		public static Rotate DefaultRotate = Rotate.Rotate0;
		public static float DefaultBarCodeWidth = 0;
		public static float DefaultBarCodeHeight = 0;
		public static bool DefaultDisplayCodeText = true;
		/// <summary>
		/// A single Font object: every instance built while this default is in place holds a
		/// reference to the same Font.
		/// </summary>
		public static System.Drawing.Font DefaultCodeTextFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
		public static System.Drawing.Imaging.ImageFormat DefaultImageFormat = System.Drawing.Imaging.ImageFormat.Png; 
		public static string DefaultSupplementData = "";
		public static float DefaultSupplementSpace = 16;
		public static float DefaultI = 1;
		public static float DefaultWideNarrowRatio = 2;
		public static bool DefaultDisplayStartStopChar = true;
		/// <summary>
		/// ApplyToWriter multiplies each ITF14 factor by x, so with both factors at 1 the bearer
		/// frame is as thick as the bar width.
		/// </summary>
		public static float DefaultITF14BarHori = 1;
		public static float DefaultITF14BarVert = 1;

		public static bool DefaultProcessTilde = false;
		public static FNC1 DefaultFNC1 = FNC1.NONE;
		public static int DefaultApplicationIndicator = 0;
		#endregion

		private SymbologyType symbologytype;
		private string codetext;
		private bool enablechecksum;
		private GraphicsUnit graphicsunit;
		private float x;
		private float y;
		private float leftmargin;
		private float rightmargin;
		private float topmargin;
		private float bottommargin;
		private int resolution;
		private Rotate rotate;
		private float barcodewidth;
		private float barcodeheight;
		private bool displaycodetext;
		private System.Drawing.Font codetextfont;
		/// <summary>
		/// The constructor overwrites this Png initializer with DefaultImageFormat.
		/// </summary>
		private System.Drawing.Imaging.ImageFormat format = System.Drawing.Imaging.ImageFormat.Png;
		private string supplementdata;
		private float supplementspace;
		/// <summary>
		/// i and wn reach the renderer through setI and setN, and DoUnitConversion does not rescale
		/// them.
		/// </summary>
		private float i;
		private float wn;
		private bool displaystartstopchar;
		private float itf14barhori;
		private float itf14barvert;
		private bool processtilde;
		private FNC1 fnc1;
		private int applicationindicator;

		/// <summary>
		/// ApplyToWriter replaces this renderer on every call, so no renderer state carries over
		/// between draws.
		/// </summary>
		private TrialNotices.TrialNotice barcode;

		public BarCode()
		{
			symbologytype = DefaultSymbologyType;
			codetext = DefaultCodeText;
			enablechecksum = DefaultEnableChecksum;
			graphicsunit = DefaultGraphicsUnit;
			x = DefaultX;
			y = DefaultY;
			leftmargin = DefaultLeftMargin;
			rightmargin = DefaultRightMargin;
			topmargin = DefaultTopMargin;
			bottommargin = DefaultBottomMargin;
			resolution = DefaultResolution;
			rotate = DefaultRotate;
			barcodewidth = DefaultBarCodeWidth;
			barcodeheight = DefaultBarCodeHeight;
			displaycodetext = DefaultDisplayCodeText;
			codetextfont = DefaultCodeTextFont;
			format = DefaultImageFormat;
			supplementdata = DefaultSupplementData;
			supplementspace = DefaultSupplementSpace;
			i = DefaultI;
			wn = DefaultWideNarrowRatio;
			displaystartstopchar = DefaultDisplayStartStopChar;
			itf14barhori = DefaultITF14BarHori;
			itf14barvert = DefaultITF14BarVert;
			processtilde = DefaultProcessTilde;
			fnc1 = DefaultFNC1;
			applicationindicator = DefaultApplicationIndicator;

			barcode = new TrialNotices.TrialNotice(); 
		}

		#region Private Methods
		/// <summary>
		/// Every public draw method calls this first, so property changes made since the last draw
		/// take effect. Enums go through GetType, GetFNC1 and the BarCodeUtils index helpers rather
		/// than being passed as raw enum numbers.
		/// </summary>
		internal void ApplyToWriter()
		{
			barcode = new TrialNotices.TrialNotice();
			barcode.setType(GetType(symbologytype));
			barcode.setData(codetext);
			barcode.setAddCheckSum(enablechecksum);
			barcode.setUOM(BarCodeUtils.GraphicsUnitToIndex(graphicsunit));
 
			barcode.setBarWidth(x);
			barcode.setBarHeight(y);
			barcode.setLeftMargin(leftmargin);
			barcode.setRightMargin(rightmargin);
			barcode.setTopMargin(topmargin);
			barcode.setBottomMargin(bottommargin);
			barcode.setResolution(resolution);
			barcode.setRotate(BarCodeUtils.RotateToIndex(rotate));
			barcode.setBarcodeWidth(barcodewidth);
			barcode.setBarcodeHeight(barcodeheight);
			barcode.setShowText( displaycodetext );
			barcode.setTextFont( codetextfont );
			barcode.setSData(supplementdata);
			barcode.setSupSpace(supplementspace);
			barcode.setI(i);
			barcode.setN(wn);
			barcode.setShowStartStopInText(displaystartstopchar);
			// Only ITF14 gets the bearer frame, but the bearer sizes below are sent for every
			// symbology.
			if (symbologytype == SymbologyType.ITF14)
			{
				barcode.setBearerBar(1);		//Bar frame
			}
			else
			{
				barcode.setBearerBar(0);		//No bar frame
			}
			// Bearer thickness follows bar width: with x = 2 and ITF14BarHori = 1.5, the
			// horizontal bearer is 3 in the current GraphicsUnit.
			barcode.setBearerBarHori(itf14barhori * x);
			barcode.setBearerBarVert(itf14barvert * x);

			barcode.setProcessTilde(processtilde);
			barcode.setFnc1Mode(GetFNC1(fnc1));
			barcode.setApplicationIndicator(applicationindicator);
		}

		/// <summary>
		/// Rescales the stored lengths from oldunit to newunit at the current resolution, so set
		/// Resolution before GraphicsUnit if the conversion should use the new value. x and y pass
		/// false as the last argument, while the margins, overall size and supplement space pass
		/// true. BarScale, WideNarrowRatio and the ITF14 factors stay as they are.
		/// </summary>
		private void DoUnitConversion(GraphicsUnit oldunit, GraphicsUnit newunit)
		{
			x = BarCodeUtils.getSize(oldunit, newunit, x, resolution, false);
			y = BarCodeUtils.getSize(oldunit, newunit, y, resolution, false);
			leftmargin = BarCodeUtils.getSize(oldunit, newunit, leftmargin, resolution,true);
			rightmargin = BarCodeUtils.getSize(oldunit, newunit, rightmargin, resolution,true);
			topmargin = BarCodeUtils.getSize(oldunit, newunit, topmargin, resolution,true);
			bottommargin = BarCodeUtils.getSize(oldunit, newunit, bottommargin, resolution,true);
			barcodewidth = BarCodeUtils.getSize(oldunit, newunit, barcodewidth, resolution,true);
			barcodeheight = BarCodeUtils.getSize(oldunit, newunit, barcodeheight, resolution,true);
			supplementspace = BarCodeUtils.getSize(oldunit, newunit, supplementspace, resolution,true);
		}

		/// <summary>
		/// The renderer codes do not follow enum order: Interleaved25 gives 19 while Code39 gives
		/// 3, so a new symbology needs its own case. A value without a case gets 22, the same code
		/// as Code128, and no error is raised.
		/// </summary>
		private static int GetType(SymbologyType t)
		{
			switch(t)  
			{ 
				case SymbologyType.Codabar:
					return 0;
				case SymbologyType.Code11:
					return 1;
				case SymbologyType.Code25:
					return 2;
				case SymbologyType.Interleaved25:
					return 19;
				case SymbologyType.Code39:
					return 3;
				case SymbologyType.Code39ex:
					return 4;
				case SymbologyType.Code93:
					return 5;
				case SymbologyType.Code128:
					return 22;
				case SymbologyType.Code128a:
					return 23;
				case SymbologyType.Code128b:
					return 24;
				case SymbologyType.Code128c:
					return 25;
				case SymbologyType.EAN128:
					return 26;
				case SymbologyType.EAN8:
					return 7;
				case SymbologyType.EAN8_2:
					return 8;
				case SymbologyType.EAN8_5:
					return 9;
				case SymbologyType.EAN13:
					return 10;
				case SymbologyType.EAN13_2:
					return 11;
				case SymbologyType.EAN13_5:
					return 12;
				case SymbologyType.ISBN: 
					return 13;
				case SymbologyType.ISBN_2: 
					return 46;
				case SymbologyType.ISBN_5: 
					return 14;
				case SymbologyType.ISSN: 
					return 15;
				case SymbologyType.ISSN_2: 
					return 16;
				case SymbologyType.ISSN_5: 
					return 47;
				case SymbologyType.ITF14:
					return 18;
				case SymbologyType.Identcode: 
					return 20;
				case SymbologyType.Leitcode: 
					return 21;
				case SymbologyType.MSI:
					return 31;
				case SymbologyType.MSI10:
					return 32;
				case SymbologyType.MSI11:
					return 33;
				case SymbologyType.MSI1010: 
					return 34;
				case SymbologyType.MSI1110: 
					return 35;
				case SymbologyType.Onecode:
					return 36;
				case SymbologyType.Planet:
					return 37;
				case SymbologyType.Postnet:
					return 38;			
				case SymbologyType.RM4SCC:
					return 39;
				case SymbologyType.UPCA:
					return 40;
				case SymbologyType.UPCA_2:
					return 41;
				case SymbologyType.UPCA_5:
					return 42;
				case SymbologyType.UPCE:
					return 43;
				case SymbologyType.UPCE_2:
					return 44;
				case SymbologyType.UPCE_5:
					return 45;
				default:
					return 22;
			}
		}

		/// <summary>
		/// A value outside the three cases falls through the switch to 0, the same as NONE.
		/// </summary>
		private static int GetFNC1(FNC1 mode)
		{
			switch(mode)
			{
				case FNC1.NONE:
					return 0;
				case FNC1.FIRST:
					return 1;
				case FNC1.SECOND:
					return 2;
			}
			return 0;
		}
		#endregion

		#region Public Methods
		#region Barcode Render
		/// <summary>
		/// Draw barcode as a byte array, to use with a PictureBox or a Report.
		/// </summary>
		/// <returns>Barcode image as a byte array.</returns>
		public byte[] drawBarcodeAsBytes()
		{
			// Any exception from rendering is swallowed and null is returned, so callers must
			// handle a null image.
			try
			{
				// The image is encoded into memory in the current Format, and ToArray copies the
				// bytes out.
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				this.drawBarcode(ms);
				return ms.ToArray();
			}
			catch { return null; }
		}

		/// <summary>
		/// Draw barcode to a Graphics object
		/// <param name="graphics">System.Drawing.Graphics object.</param>
		/// </summary>
		public void drawBarcode(System.Drawing.Graphics graphics)
		{
			// Nothing is encoded here, so Format plays no part.
			ApplyToWriter();
			barcode.renderBarcode(graphics);
		}

		/// <returns>A System.Drawing.Bitmap object</returns>
		public System.Drawing.Bitmap drawBarcode()
		{
			ApplyToWriter();
			return barcode.renderBarcode();
		}

		/// <summary>
		/// Draw barcode to a image file.
		/// <param name="filename">Image file name</param>
		/// </summary>
		public void drawBarcode(string filename)
		{
			// FileMode.Create overwrites an existing file. The image is written in the current
			// Format, whatever the file extension is.
			System.IO.FileStream fs = System.IO.File.Open(filename,System.IO.FileMode.Create,System.IO.FileAccess.ReadWrite);
			this.drawBarcode(fs); 
			if(fs!=null) fs.Close();
		}

		/// <summary>
		/// <param name="fileStream">A System.IO.Stream to write to.</param>
		/// </summary>
		public void drawBarcode(System.IO.Stream fileStream)
		{
			// This method does not close the stream it is given.
			ApplyToWriter();
			barcode.renderBarcode(fileStream,format);
		}
		#endregion

		#region Properties

		public SymbologyType SymbologyType
		{
			get { return symbologytype; }
			set { symbologytype = value; }
		}

		/// <summary>
		/// Get or set CodeText.
		/// </summary>
		public string CodeText
		{
			get { return codetext; }
			set { codetext = value;}
		}

		public bool EnableChecksum
		{
			get { return enablechecksum; }
			set { enablechecksum = value;}
		}

		/// <summary>
		/// The Unit of the dimension values.
		/// </summary>
		/// <remarks>
		/// All dimensions will be converted to correct values when you change GraphicsUnit.
		/// </remarks>
		public GraphicsUnit GraphicsUnit
		{
			// Converts only when the unit really changes, and does so before the new unit is
			// stored, because DoUnitConversion needs both the old and the new unit. Assigning the
			// current unit again leaves every length as it is.
			set 
			{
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
			// Stored as given, in the current GraphicsUnit and with no range check. It also scales
			// the ITF14 bearer bars.
			set
			{
				x = value;
			}
		}

		/// <summary>
		/// the y dimension (bar height)
		/// </summary>
		public float Y
		{
			set 
			{
				y = value; 
			}
			get { return y; }
		}

		public float LeftMargin
		{
			get { return leftmargin; }
			set {	leftmargin = value; }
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
			set { barcodeheight = value;}
		}

		public bool DisplayCodeText
		{
			get { return displaycodetext; }
			set { displaycodetext = value; }
		}

		public System.Drawing.Font CodeTextFont
		{
			get { return codetextfont; }
			set { codetextfont = value; }
		}

		public System.Drawing.Imaging.ImageFormat Format
		{
			set { format = value;}
			get { return format; } 
		}

		public string SupplementData
		{
			get { return supplementdata; }
			set { supplementdata = value;}
		}

		public float SupplementSpace
		{
			get { return supplementspace; }
			set { supplementspace = value; }
		}

		/// <summary>
		/// Stored in the field i and sent through setI.
		/// </summary>
		public float BarScale
		{
			get { return i; }
			set { i = value; }
		}

		public float WideNarrowRatio
		{
			get { return wn; }
			set { wn = value; }
		}

		public bool DisplayStartStopChar
		{
			get { return displaystartstopchar; }
			set { displaystartstopchar = value;	}
		}

		/// <summary>
		/// Multiplied by X when sent to the renderer. The frame is drawn only when SymbologyType is
		/// ITF14.
		/// </summary>
		public float ITF14BarHori
		{
			get { return itf14barhori; }
			set { itf14barhori = value; }
		}

		public float ITF14BarVert
		{
			get { return itf14barvert; }
			set { itf14barvert = value; }
		}

		public bool ProcessTilde
		{
			get { return processtilde; }
			set {	processtilde = value; }
		}

		/// <summary>
		/// GetFNC1 converts this value, so a value it does not list reaches the renderer as 0.
		/// </summary>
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
		#endregion
		#endregion
	}
}
