namespace DorveRex.Barcode.RdlcReport
{
    /// <summary>Symbologies of the BarCode wrapper (BarCodeUtils.ParseSymbologyType reads them as 0-41).</summary>
    public enum SymbologyType
    {
        Codabar, Code11, Code25, Interleaved25, Code39, Code39ex, Code93, Code128, Code128a, Code128b, Code128c, EAN128,
        EAN8, EAN8_2, EAN8_5, EAN13, EAN13_2, EAN13_5, ISBN, ISBN_2, ISBN_5, ISSN, ISSN_2, ISSN_5, ITF14, Identcode, Leitcode,
        MSI, MSI10, MSI11, MSI1010, MSI1110, Onecode, Planet, Postnet, RM4SCC, UPCA, UPCA_2, UPCA_5, UPCE, UPCE_2, UPCE_5
    }

    /// <summary>Unit of the dimension values (B's unit of measure 0, 1, 2).</summary>
    public enum GraphicsUnit { Pixel, Cm, Inch }

    public enum Rotate { Rotate0, Rotate90, Rotate180, Rotate270 }

    public enum FNC1 { NONE, FIRST, SECOND }

    public enum CodabarStartStopChar { A, B, C, D }

    /// <summary>Data Matrix encodation to start with; Auto leaves the choice to the encoder.</summary>
    public enum DataMatrixDataMode { ASCII, C40, Text, X12, Edifact, Base256, Auto }

    /// <summary>Data Matrix symbol size (rows X columns), the smallest the encoder may use.</summary>
    public enum DataMatrixFormatMode
    {
        FM_10X10, FM_12X12, FM_14X14, FM_16X16, FM_18X18, FM_20X20, FM_22X22, FM_24X24, FM_26X26, FM_32X32, FM_36X36, FM_40X40,
        FM_44X44, FM_48X48, FM_52X52, FM_64X64, FM_72X72, FM_80X80, FM_88X88, FM_96X96, FM_104X104, FM_120X120, FM_132X132,
        FM_144X144, FM_8X18, FM_8X32, FM_12X26, FM_12X36, FM_16X36, FM_16X48
    }

    public enum PDF417DataMode { Text, Byte, Numeric, Auto }

    public enum PDF417ECL { ECL_0, ECL_1, ECL_2, ECL_3, ECL_4, ECL_5, ECL_6, ECL_7, ECL_8 }

    public enum QRCodeDataMode { Auto, AlphaNumeric, Numeric, Byte, Kanji }

    public enum QRCodeECL { L, M, Q, H }

    public enum QRCodeVersion
    {
        V1 = 1, V2, V3, V4, V5, V6, V7, V8, V9, V10, V11, V12, V13, V14, V15, V16, V17, V18, V19, V20,
        V21, V22, V23, V24, V25, V26, V27, V28, V29, V30, V31, V32, V33, V34, V35, V36, V37, V38, V39, V40
    }
}
