/*
 * Serializable holder for four supplier string fields, exposed through plain get/set properties.
 * The Serializable attribute lets .NET runtime serialization copy instances as a whole, including
 * the protected fields.
 */
namespace SupplyTrack.Objects {
    
    
    /// <summary>
    /// Object of type Supplier.
    /// </summary>
    [global::System.Serializable()]
    public class ActiveSupplier {
        
        /// <summary>
        /// Each field starts as an empty string, so a freshly built instance never returns null.
        /// The setters accept null without checks, though, so that guarantee lasts only until a
        /// caller assigns null.
        /// </summary>
        protected string numeroCorporativo = string.Empty;

        protected string razonSocial = string.Empty;
        
        protected string rFC = string.Empty;
        
        protected string nombreCorto = string.Empty;
        
        public string NumeroCorporativo {
            get {
                return this.numeroCorporativo;
            }
            set {
                this.numeroCorporativo = value;
            }
        }
        
        public string RazonSocial {
            get {
                return this.razonSocial;
            }
            set {
                this.razonSocial = value;
            }
        }
        
        public string RFC {
            get {
                return this.rFC;
            }
            set {
                this.rFC = value;
            }
        }
        
        public string NombreCorto {
            get {
                return this.nombreCorto;
            }
            set {
                this.nombreCorto = value;
            }
        }
    }
}
