namespace SupplyTrack.Objects
{
    public class IndustrySectorFinder
    {
        protected int industrySectorID = -1;

        /// <summary>
        /// Gets or sets the industrySector ID.
        /// </summary>
        /// <value>The industrySector ID.</value>
        public int IndustrySectorID
        {
            get { return industrySectorID > 0 ? industrySectorID : -1; }
            set { industrySectorID = value; }
        }

        protected string culture = string.Empty;

        /// <summary>
        /// Gets or sets the culture.
        /// </summary>
        /// <value>The culture.</value>
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
    }
}
