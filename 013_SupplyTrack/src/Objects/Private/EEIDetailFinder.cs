/*
 * Holds the EEI id, line number and packing list detail id, used together as search values.
 */
namespace SupplyTrack.Objects
{
    public class EEIDetailFinder
    {
        private int idEEI = -1;
        /// <summary>
        /// LineNumber is kept as text, not as a number.
        /// </summary>
        private string lineNumber = string.Empty;
        private int idPackingListDetail = -1;

        public int IdEEI
        {
            get { return idEEI; }
            set { idEEI = value; }
        }
        public string LineNumber
        {
            get { return lineNumber; }
            set { lineNumber = value; }
        }
        public int IdPackingListDetail
        {
            get { return idPackingListDetail; }
            set { idPackingListDetail = value; }
        }
    }
}
