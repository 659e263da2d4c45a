// Written for the build: the views of the discharge regularization (Pag_DischargeRegularization, ResultDischargeDetailBLL
// and ResultDischargeDetailDAL's SearchRegularizationForm/SearchRegularizationResult statements). No first-commit file
// holds them; the members are the ones the page and the BLL use: the search fields of each filter, and in the rows the
// ids and quantities the page reads back from its grids, and what an item already took (its rows' sub-grid).
using System;

namespace SupplyTrack.ObjectViews
{
    /// <summary>Search of the import lines (pedimento details) to regularize.</summary>
    [Serializable]
    public class RegularizationFormFilter
    {
        public string Customs { get; set; }
        public string Patent { get; set; }
        public string Document { get; set; }
        public string Code { get; set; }
        public string Invoice { get; set; }
        public string Part { get; set; }
        public string HTSCode { get; set; }
    }

    /// <summary>An import line (pedimento detail) with the quantity still pending of discharge.</summary>
    [Serializable]
    public class RegularizationForm : RegularizationFormFilter
    {
        public int IdDetallePrepedimento { get; set; } = -1;
        public decimal PendingQuantity { get; set; }
        /// <summary>What the item already took of discharge results (the page's grdRegSubitems), read when shown.</summary>
        public System.Collections.Generic.IList<RegularizationDetail> Details
        {
            get { return IBatisNet.DataMapper.Mapper.Instance().QueryForList<RegularizationDetail>("SelectRegularizationDetails", IdDetallePrepedimento); }
        }
    }

    /// <summary>A quantity a regularization item took of a discharge result (ResultDischargeDetail).</summary>
    [Serializable]
    public class RegularizationDetail
    {
        public int IdResultDischargeDetail { get; set; }
        public string Invoice { get; set; }
        public string Part { get; set; }
        public string InputDocument { get; set; }
        public decimal TakenQuantity { get; set; }
        public DateTime ModifiedDate { get; set; }
    }

    /// <summary>Search of the discharge results (by transfer proof, sales invoice or export of waste).</summary>
    [Serializable]
    public class ReconciliationResultFilter
    {
        public bool ByDomesticTransferProof { get; set; }
        public bool ByDomesticSalesInvoice { get; set; }
        public bool ByExportFormWaste { get; set; }
        public string InputCode { get; set; }
        public string InputCustoms { get; set; }
        public string InputDocument { get; set; }
        public string InputPatent { get; set; }
        public string OutputCustoms { get; set; }
        public string OutputDocument { get; set; }
        public string OutputInvoice { get; set; }
        public string OutputPatent { get; set; }
        public string OutputProof { get; set; }
        public string Part { get; set; }
    }

    /// <summary>A discharge result with the quantities still available (required, waste and scrap).</summary>
    [Serializable]
    public class ReconciliationResult : ReconciliationResultFilter
    {
        public int IdResultDischarge { get; set; } = -1;
        public decimal AvailableQuantity { get; set; }
        public decimal AvailableRequired { get; set; }
        public decimal AvailableWaste { get; set; }
        public decimal AvailableScrap { get; set; }
    }
}
