/*
 * Defines four XML-serializable wrapper classes that each hold a single array of error entries.
 * Each array property carries an XmlElement attribute, so XmlSerializer writes each array item as
 * a repeated child element directly inside the wrapper's element, with no extra array container
 * around them.
 */
using System.Xml.Serialization;

namespace SupplyTrack.Objects
    {
    public class ErroresDeCampo {
        
        private ErrorDeCampo[] errorDeCampoField;
        
        /// <summary>
        /// The element name given here must match the XML exactly; changing it alters both the
        /// written output and which elements are read back into this array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ErrorDeCampo")]
        public ErrorDeCampo[] ErrorDeCampo {
            get {
                return this.errorDeCampoField;
            }
            set {
                this.errorDeCampoField = value;
            }
        }
    }
    
    /// <summary>
    /// Same flat-array pattern as ErroresDeCampo, applied to ErrorLegal items.
    /// </summary>
    public class ErroresLegales {
        
        private ErrorLegal[] errorLegalField;
        
        [System.Xml.Serialization.XmlElementAttribute("ErrorLegal")]
        public ErrorLegal[] ErrorLegal {
            get {
                return this.errorLegalField;
            }
            set {
                this.errorLegalField = value;
            }
        }
    }
    
    /// <summary>
    /// Same flat-array pattern, applied to ErrorDeCatalogo items.
    /// </summary>
    public class ErroresDeCatalogo {
        
        private ErrorDeCatalogo[] errorDeCatalogoField;
        
        [System.Xml.Serialization.XmlElementAttribute("ErrorDeCatalogo")]
        public ErrorDeCatalogo[] ErrorDeCatalogo {
            get {
                return this.errorDeCatalogoField;
            }
            set {
                this.errorDeCatalogoField = value;
            }
        }
    }
    
    /// <summary>
    /// Same flat-array pattern, applied to ErrorDeLinea items.
    /// </summary>
    public class ErroresDeLinea {
        
        private ErrorDeLinea[] errorDeLineaField;
        
        [System.Xml.Serialization.XmlElementAttribute("ErrorDeLinea")]
        public ErrorDeLinea[] ErrorDeLinea {
            get {
                return this.errorDeLineaField;
            }
            set {
                this.errorDeLineaField = value;
            }
        }
    }
}
