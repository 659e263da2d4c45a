/*
 * Holds two search criteria, an invoice id that defaults to -1 and a culture string that defaults
 * to empty, both stored unchanged.
 */
namespace SupplyTrack.Objects
{
    public class FreightAnalysisFinder
    {

        protected int idInvoice = -1;
        public int IdInvoice
        {
            get { return idInvoice; }
            set { idInvoice = value; }
        }
        protected string culture = string.Empty;
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
    }

}
