using System;
using obout_Window_NET;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.BLL;
using System.Data.SqlClient;
using System.Data.Common;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.Utils;
using SupplyTrack.Utils.FileExport;
using Obout.Grid;
using Obout.Ajax.UI.TreeView;
using Brimelor.Datamapper.BLL;
#if false // namespaces no part or package provides; nothing in this file uses them
using ConText.BusinessObjects.BusinessObjects;
using ConText.BusinessObjects.String;
using ConText.BusinessObjects.DataTypes;
using ConText.BusinessObjects;
using ConText.BusinessObjects.Search;
#endif
using SupplyTrack.Objects.VGM;
#if false
using TalmeRo.eHub.Common.Helpers;
#endif

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {
        #region Propiedades
        protected int IdInvoice
        {
            get
            {
                string idInvoice = "-1";
                if (Request.QueryString["IdInvoice"] != null && Request.QueryString["IdInvoice"].ToString().Trim() != "")
                {
                    idInvoice = Request.QueryString["IdInvoice"].ToString().Trim();
                }
                int Id = (int)(this.ViewState["IdInvoice"] ?? int.Parse(idInvoice ?? "-1"));
                return ((Id > 0) ? (int?)Id : null) ?? -1;
            }
            set
            {
                this.ViewState["IdInvoice"] = ((value > 0) ? (int?)value : null) ?? -1;
            }
        }
        protected IList<RelRetentionInvoice> lstRelRetention
        {
            get
            {
                return (IList<RelRetentionInvoice>)(this.ViewState["lstRelRetention"]
                    ?? (this.ViewState["lstRelRetention"] = new List<RelRetentionInvoice>()));
            }
            set
            {
                this.ViewState["lstRelRetention"] = value ?? new List<RelRetentionInvoice>();
            }
        }
        protected InvoiceStatusIndicator StatusIndicator
        {
            get
            {
                return (InvoiceStatusIndicator)(this.ViewState["StatusIndicator"] ?? (this.ViewState["StatusIndicator"] = InvoiceStatusIndicator.Open));
            }
            set
            {
                switch (value)
                {
                    case InvoiceStatusIndicator.Closed:
                        {
                            ClosedInvoice();
                            break;
                        }
                    case InvoiceStatusIndicator.Canceled:
                        {
                            CanceledInvoice();
                            break;
                        }
                }
                this.ViewState["StatusIndicator"] = value;
            }
        }
        protected InvoiceAuthorizationStatus AuthorizationStatus
        {
            get
            {
                return (InvoiceAuthorizationStatus)(this.ViewState["AuthorizationStatus"] ?? (this.ViewState["AuthorizationStatus"] = InvoiceAuthorizationStatus.NotSet));
            }
            set
            {
                this.ViewState["AuthorizationStatus"] = value;
            }
        }
        public string URLWSPedimentoConsolidated
        {
            get
            {
                string URLWS = new Tools.WebService().URLWS(SupplyTrack.Tools.WService.ImportExportConsolidated);
                return URLWS;
            }
        }
        public string URLWSCustomersBehalfTo
        {
            get
            {
                string URLWS = new Tools.WebService().URLWS(SupplyTrack.Tools.WService.CustomerSupplierBehalfTo);
                return URLWS;
            }
        }
        public string URLWSCustomersDeliverTo
        {
            get
            {
                string URLWS = new Tools.WebService().URLWS(SupplyTrack.Tools.WService.CustomerSupplierDeliverTo);
                return URLWS;
            }
        }
        private int IdFacturaCopia
        {
            get
            {
                string idInvoice = "-1";
                if (Request.QueryString["IdFacturaCopia"] != null && Request.QueryString["IdFacturaCopia"].ToString().Trim() != "")
                {
                    idInvoice = Request.QueryString["IdFacturaCopia"].ToString().Trim();
                }
                int Id = (int)(this.ViewState["IdFacturaCopia"] ?? int.Parse(idInvoice ?? "-1"));
                return ((Id > 0) ? (int?)Id : null) ?? -1;
            }
            set
            {
                this.ViewState["IdFacturaCopia"] = ((value > 0) ? (int?)value : null) ?? -1;
            }
        }
        #endregion Propiedades

        #region Methodos
        private bool IsTemporary(int idInvoice)
        {
            LoginInfo LogedUser = getLoginInfo();
            FacturaVentaBLL InvoiceBll = new FacturaVentaBLL(LogedUser);
            bool value = InvoiceBll.IsTempoararyInvoice(idInvoice);
            return value;
        }
        #endregion Methodos

        #region Fill Catalogs
        private void Fill_Currencies()
        {
            LoginInfo LogedUser = getLoginInfo();
            CatCurrencyBLL CurrencyBLL = new CatCurrencyBLL(LogedUser);
            CatalogFinder CatalogFinder = new CatalogFinder();

            CatalogFinder.Culture = Session["culture"].ToString();

            IList<CatCurrency> Currencies = new List<CatCurrency>();
            try
            {
                Currencies = CurrencyBLL.Select(CatalogFinder);
            }
            catch (SupplyTrackValidationException stex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(stex.Message);
            }

            cmbCurrency.Fill(Currencies, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        private void Fill_Incoterms()
        {
            LoginInfo LogedUser = getLoginInfo();
            CatIncotermBLL IncotermBLL = new CatIncotermBLL(LogedUser);
            CatalogFinder CatalogFinder = new CatalogFinder();
            CatalogFinder.Culture = Session["culture"].ToString();

            IList<CatIncoterm> Incoterms = new List<CatIncoterm>();
            try
            {
                Incoterms = IncotermBLL.Select(CatalogFinder);
            }
            catch (SupplyTrackValidationException stex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(stex.Message);
            }

            cmbIncoterm.Fill(Incoterms, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        private void Fill_Banks()
        {
            LoginInfo LogedUser = getLoginInfo();
            CatBankBLL BankBLL = new CatBankBLL(LogedUser);
            CatalogFinder CatalogFinder = new CatalogFinder();
            CatalogFinder.Culture = Session["culture"].ToString();

            IList<CatBank> Banks = new List<CatBank>();
            try
            {
                Banks = BankBLL.Select(CatalogFinder);
            }
            catch (SupplyTrackValidationException stex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(stex.Message);
            }

            cmbBank.Fill(Banks, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        private void Fill_PaymentTerms()
        {
            LoginInfo LogedUser = getLoginInfo();
            CatPaymentConditionBLL PaymentConditionsBLL = new CatPaymentConditionBLL(LogedUser);
            CatalogFinder CatalogFinder = new CatalogFinder();
            CatalogFinder.Culture = Session["culture"].ToString();

            IList<CatPaymentCondition> PaymentConditions = new List<CatPaymentCondition>();
            try
            {
                PaymentConditions = PaymentConditionsBLL.Select(CatalogFinder);
            }
            catch (SupplyTrackValidationException stex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(stex.Message);
            }

            cmbPaymentTerms.Fill(PaymentConditions, "Description", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        private void Fill_Retentions(DropDownList ddl)
        {
            IList<CatRetention> retenciones = get_Retentions();

            ddl.Items.Clear();
            ddl.ClearSelection();
            ddl.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            ddl.AppendDataBoundItems = true;
            ddl.DataTextField = "Name";
            ddl.DataValueField = "IdCatalog";
            ddl.DataSource = retenciones;
            ddl.DataBind();
        }
        private IList<CatRetention> get_Retentions()
        {
            LoginInfo LogedUser = getLoginInfo();
            CatRetentionBLL retencionesBLL = new CatRetentionBLL(LogedUser);
            CatalogFinder CatalogFinder = new CatalogFinder();
            CatalogFinder.Culture = Session["culture"].ToString();

            IList<CatRetention> retenciones = new List<CatRetention>();
            try
            {
                retenciones = retencionesBLL.Select(CatalogFinder);
            }
            catch (SupplyTrackValidationException stex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(stex.Message);
            }

            return retenciones;
        }
        private void Fill_RetentionsInvoice(IList<RelRetentionInvoice> lstRetentions)
        {
            lstRelRetention = lstRetentions;

            grdRetentions.DataSource = lstRelRetention;
            grdRetentions.DataBind();
        }
        #endregion

        #region Methodos
        private void AddFilterToAC()
        {
            int idSupplier = int.Parse(hdnSupplierId.Value.Equals(string.Empty) ? "0" : hdnSupplierId.Value);
            if (idSupplier > 0)
            {
                txtAutoCompSeller.idFilter = idSupplier;
            }
        }
        private void Fill_Invoice(int idFactura)
        {
            FacturaVenta factura = null;
            try
            {
                factura = new FacturaVentaBLL(getLoginInfo()).Select(idFactura);
            }
            catch (SupplyTrackValidationException stex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(stex.Message);
            }

            Show_Invoice(factura);
        }
        private string GetSupplier_InvoiceType()
        {
            EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
            EntidadFinder entidadFinder = new EntidadFinder();
            entidadFinder.IdEntidad = int.Parse(Session["IdEntidad"].ToString());

            IList<Entidad> entidad = entidadBLL.SelectentityById(entidadFinder);

            if (entidad[0].IdDefaultInvoiceType.HasValue)
            {
                CatInvoiceTypeBLL invoiceBLL = new CatInvoiceTypeBLL(getLoginInfo());
                CatalogFinder f = new CatalogFinder();
                f.IdCatalog = entidad[0].IdDefaultInvoiceType;

                IList<CatInvoiceType> invoice = invoiceBLL.Select(f);

                return invoice[0].Code;
            }
            else
            {
                return "-";
            }
        }
        #endregion
        protected void grdPurchaseInvoiceItems_OnColumnsCreated(object sender, EventArgs args)
        {
            grdPurchaseInvoiceItems.Columns[23].Width = "80px";
        }
    }
}
