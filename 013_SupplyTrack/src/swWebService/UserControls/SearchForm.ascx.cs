/*
 * Declares the option enumerations a search user control can take for page size, entity, order,
 * invoice, location and similar filters, plus a delegate that maps a table and a key to a table
 * for a tree control. Several enums give a second name to an existing value, so those names
 * compare equal.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.VU.ListarPedimentos;
using System.Web.Services.Protocols;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// Each member's value is the row count itself, so casting Twenty to int yields 20; ALL is -1
    /// rather than a count.
    /// </summary>
    public enum PageSize
    {
        Ten = 10,
        Twenty = 20,
        Fifty = 50,
        Hundred = 100,
        ALL = -1,
    }

    //SearchValidationControlType
    public enum SearchValidationControlType
    {
        DropDownList,
        TextBox
    }

    public enum WithOrderRelationship
    {
        All,
        Yes,
        No,
    }
    //SupplyTrackSearchCargoReleaseType
    public enum SupplyTrackSearchCargoReleaseType
    {
        All,
        Purchase,
        Sale,
    }

    //SupplyTrackSearchPartModelType
    public enum SupplyTrackSearchPartModelType
    {
        All,
        Part,
        Model,
        Service,
        PartModel,
        /// <summary>
        /// Purchase, Sales and Resources are aliases equal to Part (1), Model (2) and PartModel
        /// (4), so a switch cannot list both names of a pair as separate cases.
        /// </summary>
        Purchase = Part,
        Sales = Model,
        Resources = PartModel,
    }

    //SupplyTrackSearchReleaseType
    public enum SupplyTrackSearchReleaseType
    {
        All,
        Purchase,
        Sale
    }

    public enum SupplyTrackPremiumQuote
    {
        All,
        Yes,
        No
    }

    public enum SupplyTrackOrderType
    {
        All,
        Purchase,
        Sale,
        Resources,
        /// <summary>
        /// Sales is an alias of Sale (2), and ToString on that value may return either name.
        /// </summary>
        Sales = Sale,
    }

    public enum SupplyTrackInvoiceType
    {
        All,
        Purchase,
        Sale,
        SCM
    }

    public enum SupplyTrackLocationType
    {
        All,
        Company,
        Supplier,
        Customer,
        TransportSupplier,
        CustomBroker,
        Warehouse,
        /// <summary>
        /// Plant, Freighter and Generic reuse Company (1), TransportSupplier (4) and All (0), so
        /// parsing "Plant" yields the same value as Company.
        /// </summary>
        Plant = Company,
        Freighter = TransportSupplier,
        Generic = All,
    }

    public enum SupplyTrackEntityType
    {
        All,
        Company,
        Supplier,
        Customer,
        TransportSupplier,
        CustomBroker,
        Warehouse,
        InsuranceCompany,
        AllSuppliers,
        AllExceptCompany,
        ServiceSuppliers,
    }

    public enum SupplyTrackSearchControlDisplayType
    {
        Full,
        Custom,
        None,
    }

    public enum SupplyTrackUserType
    {
        All,
        Planner
    }

    public enum InvoiceNumberType
    {
        All,
        Temporary,
        Fiscal
    }

    //SupplyTrackPatentType
    public enum SupplyTrackPatentType
    {
        All,
        CustomBroker,
        CustomAgent
    }

    /// <summary>
    /// The key parameter is typed as object, so a handler must cast it to whatever key type the
    /// sending control passes.
    /// </summary>
    public delegate TableModel TableTreeHandler(TableTreeControl sender, TableModel table, object key);

}
