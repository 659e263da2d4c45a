/*
 * Adds display-only properties to TransferProof: an edit link built from IdTransferProof, a
 * customer name filled in by the caller, and formatted text for the issue date, the period and the
 * proof type.
 */
namespace SupplyTrack.Objects
{
    public partial class TransferProofView : TransferProof
    {
        public string EditURL
        {
            get { return Tools.Urls.TransferProof_Edit(this.IdTransferProof); }
        }


        private string _CustomerName;
        public string CustomerName
        {
            get { return this._CustomerName; }
            set { this._CustomerName = value; }
        }

        public string IssueDateText
        {
            get { return this.IssueDate.ToString(Resources.SupplyTrack.DateFormat); }
        }

        /// <summary>
        /// A month and year pair takes priority and is shown as month, slash, year, but only when
        /// both are non-null; otherwise the start and end dates are joined with " - ", each
        /// formatted with the resource DateFormat.
        /// </summary>
        public string PeriodText
        {
            get 
            {
                if (this.PeriodYear != null && this.PeriodMonth != null)
                {
                    return this.PeriodMonth + "/" + this.PeriodYear;
                }

                return this.PeriodStartDate.ToString(Resources.SupplyTrack.DateFormat) + " - " + this.PeriodEndDate.ToString(Resources.SupplyTrack.DateFormat); 
            
            }
        }

        public string ProofType 
        {
            get 
            {
                if (this.IsComplementary) 
                {
                    return Resources.SupplyTrack.Complementary;
                }
                return Resources.SupplyTrack.Original;
            }
        }

    }
}
