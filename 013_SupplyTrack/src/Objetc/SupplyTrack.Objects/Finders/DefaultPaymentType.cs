/*
 * Adds company, customs form and consumption type fields to the partial DefaultPaymentType class,
 * which DefaultPaymentTypeBLL uses as both its entity and its finder type.
 */
namespace SupplyTrack.Objects
{
    #region Headers
    #endregion

    public partial class DefaultPaymentType : Generic
    {


        #region Declarations

        public int IdCompany { get; set; }

        public int IdCustomsForm { get; set; }

        public int IdCompanyCustomsFormConsumptionType { get; set; }

        public string CompanyCustomsFormConsumptionCode { get; set; }

        #endregion
    }
}
