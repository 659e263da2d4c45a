/*
 * Carries search criteria for work schedules: a schedule id, a location id, an entity id and a
 * year. Each criterion is an int that defaults to -1. The setters store any value, and the getters
 * return it without the normalisation some other finders apply.
 */
namespace SupplyTrack.Objects {
    
    
    /// <summary>
    /// Finder object WorkSchedule
    /// </summary>
    public class WorkScheduleFinder {
        /// <summary>
        /// All four fields start at -1, so an untouched finder holds -1 in every criterion rather
        /// than 0.
        /// </summary>
        protected int idWorkSchedule = -1;
        
        protected int idLocation = -1;
        
        protected int idEntity = -1;
        
        protected int workScheduleYear = -1;
        
        /// <summary>
        /// Takes any int as the year; no range or sign check is made, so -1 or an out-of-range year
        /// passes straight through.
        /// </summary>
        public int WorkScheduleYear {
            get {
                return this.workScheduleYear;
            }
            set {
                this.workScheduleYear = value;
            }
        }
        
        public int IdWorkSchedule {
            get {
                return this.idWorkSchedule;
            }
            set {
                this.idWorkSchedule = value;
            }
        }
        
        public int IdLocation {
            get {
                return this.idLocation;
            }
            set {
                this.idLocation = value;
            }
        }
        
        public int IdEntity {
            get {
                return this.idEntity;
            }
            set {
                this.idEntity = value;
            }
        }
    }
}
