/*
 * Holds one row of accumulated landed-cost figures for an item: a required current amount and
 * optional previous, change and overcharges amounts. The class only stores values through plain
 * properties. Nothing here derives change from current and previous or checks the figures against
 * each other, so callers must fill each field themselves and keep them consistent.
 */
namespace SupplyTrack.Objects {
    
    
    /// <summary>
    /// Generated Objects object.
    /// </summary>
    public class GlobalLandedCostAccumulated : Generic {
        protected string item;
        
        /// <summary>
        /// Not nullable, so an unset current reads as 0 and cannot be told apart from a real zero.
        /// </summary>
        protected decimal current;
        
        /// <summary>
        /// Starts as an empty nullable, so HasValue is false until something is assigned; change
        /// and overcharges start the same way and can stay unset independently.
        /// </summary>
        protected global::System.Nullable<decimal> previous = new global::System.Nullable<decimal>();
        
        protected global::System.Nullable<decimal> change = new global::System.Nullable<decimal>();
        
        protected global::System.Nullable<decimal> overcharges = new global::System.Nullable<decimal>();
        
        public string Item {
            get {
                return this.item;
            }
            set {
                this.item = value;
            }
        }
        
        public decimal Current {
            get {
                return this.current;
            }
            set {
                this.current = value;
            }
        }
        
        public global::System.Nullable<decimal> Previous {
            get {
                return this.previous;
            }
            set {
                this.previous = value;
            }
        }
        
        public global::System.Nullable<decimal> Change {
            get {
                return this.change;
            }
            set {
                this.change = value;
            }
        }
        
        public global::System.Nullable<decimal> Overcharges {
            get {
                return this.overcharges;
            }
            set {
                this.overcharges = value;
            }
        }
    }
}
