/*
 * Holds the stored settings of an invoice template and converts its numbering pattern to and from
 * strings. GenerateNumber builds a number from PatternPrefix followed by the digits of a value,
 * left-padded with zeros to SequenceLength. ParseNumber reverses this by stripping the prefix and
 * reading the rest as a long. GetSequenceLength counts the characters that follow the prefix. All
 * three read PatternPrefix and SequenceLength from the object's state, so those must be set before
 * they are called; ids default to -1 and strings to null.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using Brimelor.Pattern.BLL;

namespace SupplyTrack.Objects
{
 public class InvoiceTemplate : Generic
 {
  #region Variables
  protected int idInvoiceTemplate = -1;
  protected int idCompany = -1;
  protected String templateName = null;
  /// <summary>
  /// Feeds OperationType, which chooses between the Purchase and Sale resource strings.
  /// </summary>
  protected bool compra = false;
  protected int idUbicacionProveedorCliente = -1;
  protected int idUbicacion = -1;
  /// <summary>
  /// The -1 default means GenerateNumber adds no padding zeros.
  /// </summary>
  protected int sequenceLength = -1;
  /// <summary>
  /// When null, ParseNumber accepts numbers with no prefix and GenerateNumber adds none.
  /// </summary>
  protected String patternPrefix = null;
  protected int startNumber = -1;
  protected int idIncoterm = -1;
  protected int idMoneda = -1;
  protected int idTransportista = -1;
  protected int idPaymentTerms = -1;
  protected String leyendaAmericana = null;
  protected String leyendaMexicana = null;
  protected DateTime? modifiedDate = null;
  protected String modifedUser = null;
  protected String supplierClientLocation = null;
  protected String destinationLocation = null;
  protected String carrier = null;
  protected int idCompanyShipper = -1;
  protected int idDeliverTo = -1;
  #endregion
  #region Getter/Setters
	
				public int IdInvoiceTemplate {
    get {
     return idInvoiceTemplate;
    }
    set {
     idInvoiceTemplate = value;
    }
   }
			
			
				public int IdCompany {
    get {
     return idCompany;
    }
    set {
     idCompany = value;
    }
   }
			
			
				public String TemplateName {
    get {
     return templateName;
    }
    set {
     templateName = value;
    }
   }
			
			
				public bool Compra {
    get {
     return compra;
    }
    set {
     compra = value;
    }
   }
			
			
				public int IdUbicacionProveedorCliente {
    get {
     return idUbicacionProveedorCliente;
    }
    set {
     idUbicacionProveedorCliente = value;
    }
   }
			
			
				public int IdUbicacion {
    get {
     return idUbicacion;
    }
    set {
     idUbicacion = value;
    }
   }
			
			
				public int SequenceLength {
    get {
     return sequenceLength;
    }
    set {
     sequenceLength = value;
    }
   }
			
			
				public String PatternPrefix {
    get {
     return patternPrefix;
    }
    set {
     patternPrefix = value;
    }
   }
			
			
				public int StartNumber {
    get {
     return startNumber;
    }
    set {
     startNumber = value;
    }
   }
			
			
				public int IdIncoterm {
    get {
     return idIncoterm;
    }
    set {
     idIncoterm = value;
    }
   }
			
			
				public int IdMoneda {
    get {
     return idMoneda;
    }
    set {
     idMoneda = value;
    }
   }
			
			
				public int IdTransportista {
    get {
     return idTransportista;
    }
    set {
     idTransportista = value;
    }
   }
			
			
				public int IdPaymentTerms {
    get {
     return idPaymentTerms;
    }
    set {
     idPaymentTerms = value;
    }
   }
			
			
				public String LeyendaAmericana {
    get {
     return leyendaAmericana;
    }
    set {
     leyendaAmericana = value;
    }
   }
			
			
				public String LeyendaMexicana {
    get {
     return leyendaMexicana;
    }
    set {
     leyendaMexicana = value;
    }
   }
				public DateTime? ModifiedDate {
				 get {
				   return modifiedDate;
				 }
				 set {
				  modifiedDate = value;
				 }
				}
		
			
			
				public String ModifedUser {
    get {
     return modifedUser;
    }
    set {
     modifedUser = value;
    }
   }
			
			
				public String SupplierClientLocation {
    get {
     return supplierClientLocation;
    }
    set {
     supplierClientLocation = value;
    }
   }
			
			
				public String DestinationLocation {
    get {
     return destinationLocation;
    }
    set {
     destinationLocation = value;
    }
   }
			
			
				public String Carrier {
    get {
     return carrier;
    }
    set {
     carrier = value;
    }
   }
			
	/// <summary>
	/// Read-only and computed on each call from Compra, with no backing field.
	/// </summary>
	public String OperationType {
     get {return compra ? Resources.SupplyTrack.Purchase : Resources.SupplyTrack.Sale; }
	}
							
				public int IdCompanyShipper {
    get {
     return idCompanyShipper;
    }
    set {
     idCompanyShipper = value;
    }
   }
			
			
				public int IdDeliverTo {
    get {
     return idDeliverTo;
    }
    set {
     idDeliverTo = value;
    }
   }
			
	/// <summary>
	/// Returns null when number is null, when a PatternPrefix is set but the trimmed text does not
	/// start with it (compared ignoring case), or when the remainder is not a valid long. Example:
	/// with prefix "INV-", " inv-0042 " trims to "inv-0042", matches ignoring case, leaves "0042"
	/// and parses to 42.
	/// </summary>
	public long? ParseNumber(string number)
	{
	    if (number != null)
	    {
	        string num = number.Trim();

	        if (PatternPrefix != null)
	        {
	            if (num.StartsWith(PatternPrefix, StringComparison.OrdinalIgnoreCase))
	            {
	                // Trimming again lets spaces between the prefix and the digits through, so
	                // "INV- 12" still yields 12.
	                num = num.Substring(PatternPrefix.Length).Trim();
	            }
	            else
	            {
	                return null;
	            }
	        }

	        long retVal;
	        // TryParse accepts a leading sign, so "INV--5" yields -5 even though GenerateNumber
	        // never writes a sign.
	        if (long.TryParse(num, out retVal))
	        {
	            return retVal;
	        }
	    }

	    return null;
	}

	/// <summary>
	/// Example: with prefix "INV-", SequenceLength 6 and number 42, the result is "INV-000042".
	/// When the digits already reach SequenceLength, no zeros are added and nothing is cut, so
	/// 1234567 gives "INV-1234567".
	/// </summary>
	public string GenerateNumber(long number)
	{
	    StringBuilder builder = new StringBuilder();

	    if (PatternPrefix != null)
	    {
	        builder.Append(PatternPrefix);
	    }

	    // The sign is dropped, so -42 and 42 produce the same string; Math.Abs throws
	    // OverflowException for long.MinValue.
	    string strNumber = Math.Abs(number).ToString();
	    int i = strNumber.Length;

	    // Starts from the digit count, so the loop runs zero times when SequenceLength is -1 or
	    // not above that count.
	    for (; i < SequenceLength; ++i)
	    {
	        builder.Append('0');
	    }

	    builder.Append(strNumber);
	    return builder.ToString();
	}

	/// <summary>
	/// Counts characters after the prefix, not digits, so "INV-0042" gives 4 and "INV-12a" gives 3.
	/// Null input, a missing prefix and an empty remainder all give 0, and the declared long? never
	/// actually carries null.
	/// </summary>
	public long? GetSequenceLength(string number)
	{
	    if (number != null)
	    {
	        string num = number.Trim();

	        if (PatternPrefix != null)
	        {
	            if (num.StartsWith(PatternPrefix, StringComparison.OrdinalIgnoreCase))
	            {
	                num = num.Substring(PatternPrefix.Length).Trim();
	            }
	            else
	            {
	                // Unlike ParseNumber, which returns null in this case, a missing prefix here
	                // gives 0.
	                return 0;
	            }
	        }

	        return num.Length;
	    } else 
	        return 0;
	}
  #endregion
 }
}
