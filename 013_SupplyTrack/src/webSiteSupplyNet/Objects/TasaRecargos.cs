/*
 * Holds a rate for one year and month, with each numeric value starting at -1 until it is set. The
 * read-only StrgMonth derives a localized month name from Month on every read, so it always
 * follows the current Month value and cannot be assigned.
 */
using SupplyTrack.Resources;

namespace SupplyTrack.Objects
{
    public class TasaRecargos
    {
        #region "properties"
        private int idTasaRecargos = -1;
        public int IdTasaRecargos
        {
            get
            {
                return idTasaRecargos;
            }
            set
            {
                idTasaRecargos = value;
            }

        }

        private int year = -1;
        public int Year
        {
            get
            {
                return year;
            }
            set
            {
                year = value;
            }
        }

        private int month = -1;
        public int Month
        {
            get
            {
                return month;
            }
            set
            {
                month = value;
            }
        }

        /// <summary>
        /// The decimal rate starts at -1, the same not-set marker the year and month use.
        /// </summary>
        private decimal tasa = -1;
        public decimal Tasa
        {
            get
            {
                return tasa;
            }
            set
            {
                tasa = value;
            }
        }


        private string strgMonth = null;
       
        /// <summary>
        /// Computed from Month on each read and has no setter. For example, Month = 3 returns the
        /// March text from the SupplyTrack resources.
        /// </summary>
        public string StrgMonth
        {
            get
            {
                switch (Month)
                {
                    case 1:
                        return SupplyTrack.Resources.SupplyTrack.January;
                    case 2:
                        return SupplyTrack.Resources.SupplyTrack.February;
                    case 3:
                        return SupplyTrack.Resources.SupplyTrack.March;
                    case 4:
                        return SupplyTrack.Resources.SupplyTrack.April;
                    case 5:
                        return SupplyTrack.Resources.SupplyTrack.May;
                    case 6:
                        return SupplyTrack.Resources.SupplyTrack.June;
                    case 7:
                        return SupplyTrack.Resources.SupplyTrack.July;
                    case 8:
                        return SupplyTrack.Resources.SupplyTrack.August;
                    case 9:
                        return SupplyTrack.Resources.SupplyTrack.September;
                    case 10:
                        return SupplyTrack.Resources.SupplyTrack.October;
                    case 11:
                        return SupplyTrack.Resources.SupplyTrack.November;
                    case 12:
                        return SupplyTrack.Resources.SupplyTrack.December;
                    // Any Month outside 1 to 12 returns null, including the initial -1 and values
                    // such as 0 or 13, so callers must allow for a null name.
                    default:
                        return null;
                }
            }
        }


        #endregion

    }
}
