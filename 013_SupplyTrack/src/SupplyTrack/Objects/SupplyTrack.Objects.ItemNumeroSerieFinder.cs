/*
 * Carries search criteria for serial numbers: an invoice-detail id and a serial-number string,
 * both with default values set at construction.
 */
namespace SupplyTrack.Objects {
    
    
    /// <summary>
    /// Finder object ItemNumeroSerie
    /// </summary>
    public class ItemNumeroSerieFinder {
        protected int idDetalleFactura = -1;
        
        protected string numeroSerie = string.Empty;
        
        public int IdDetalleFactura {
            get {
                // Any stored value of zero or below is reported as -1; for example, 0 or -5 both
                // read back as -1. The getter therefore yields only a positive id or -1, while the
                // field keeps whatever was set.
                if ((this.idDetalleFactura > 0)) {
                    return this.idDetalleFactura;
                }
                else {
                    return -1;
                }
            }
            set {
                this.idDetalleFactura = value;
            }
        }
        
        public string NumeroSerie {
            get {
                return this.numeroSerie;
            }
            set {
                this.numeroSerie = value;
            }
        }
    }
}
