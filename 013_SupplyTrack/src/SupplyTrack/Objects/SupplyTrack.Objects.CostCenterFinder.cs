/*
 * Carries search criteria for cost centers: a cost-center id, a company id and a cost-center
 * number. The getters hand back the stored values unchanged and the setters store whatever they
 * are given.
 */
namespace SupplyTrack.Objects {
    
    
    /// <summary>
    /// Finder object CostCenter
    /// </summary>
    public class CostCenterFinder {
        
        /// <summary>
        /// Both ids start at -1 and the number at an empty string, so a new finder carries these
        /// defaults until a caller overrides them.
        /// </summary>
        protected int idCostCenter = -1;
        
        protected int idCompany = -1;
        
        protected string costCenterNumber = string.Empty;
        
        public string CostCenterNumber {
            get {
                return this.costCenterNumber;
            }
            set {
                this.costCenterNumber = value;
            }
        }
        
        public int IdCostCenter {
            get {
                return this.idCostCenter;
            }
            set {
                this.idCostCenter = value;
            }
        }
        
        public int IdCompany {
            get {
                return this.idCompany;
            }
            set {
                this.idCompany = value;
            }
        }
    }
}
