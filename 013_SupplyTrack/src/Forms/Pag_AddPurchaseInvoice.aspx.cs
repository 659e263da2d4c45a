using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using System.Web.Services;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using WebControlsEx;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.WEB.Reports;
using SupplyTrack.Utils;
using SupplyTrack.WEB.Utils;
#if false // namespaces no part or package provides; nothing in this file uses them
using SupplyTrack.WEB.Objects;
#endif
using Obout.Grid;



namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        #region Atributos y Propiedades

         protected int IdInvoice
        {
            get
            {
                int idInvoice = (int)(ViewState["IdInvoice"] ?? int.Parse(Request.QueryString["IdInvoice"] ?? "-1"));
                return idInvoice > 0 ? idInvoice : -1;
            }
            set { ViewState["IdInvoice"] = value > 0 ? value : -1; }
        }
         
         private void HabilitarCamposCOVE(int id_Factura) 
        {
            FacturaBLL objFacturaBLL = new FacturaBLL(getLoginInfo());
            
            // Cuando la factura no está modulada y tiene COVE se habilitan
            if (!IsFacturaModulated(id_Factura) && !String.IsNullOrEmpty(objFacturaBLL.TieneCOVE(id_Factura)))
            {
                //Habilitar campos si la factura no tiene pedimentos pagados
                if (!objFacturaBLL.FacturaxPedimentosPagados(id_Factura))
                {
                    btnAply.Enabled = true;
                    hdnHabilitarCamposCOVE.Value = "1";

                    txtDestinationLocation.Enabled = true;
                    btnValidateDestination.Enabled = true;
                    btnSearchDestinationLocation.Disabled = false;
                    cmbIncoterm.Enabled = true;
                    btnOpenSearchIncoterm.Disabled = false;

                    txtValorSeguros.Enabled = true;
                    txtSeguros.Enabled = true;
                    txtFlete.Enabled = true;
                    txtEmbalajes.Enabled = true;
                    txtOtros.Enabled = true;


                    //Si la factura no tiene embarque
                    if (!objFacturaBLL.FacturaxEmbarque(IdInvoice))
                    {
                        txtCarrierLocation.Enabled = true;
                        btnValidateCarrier.Enabled = true;
                        btnOpenSearchCarrier.Disabled = false;
                        btnLinkInvoice.Enabled = true;                        
                    }
                    else {
                        btnLinkInvoice.Enabled = false;
                    }

                }
            }
            //La factura esta CERRADA, no permitir habilitar los campos
            if (!String.IsNullOrEmpty(objFacturaBLL.TieneCOVE(IdInvoice)))
            {
                chkAutogenerate.Enabled = false;
                chkAutogenerate.Visible = false;
                txtUUID.Enabled(false);
                ddlInvoiceTemplate.Enabled = false;
                txteDocument.Enabled = false;
                txtNumeroExportadorAutorizado.Enabled = false;
                txtFlexField1.Enabled = false;
                chkFungeCertificadoOrigen.Enabled = false;
                txtTransitControl.Enabled = false;
                txtPedimentoConsolidated.Enabled = false;
                chkActive.Enabled = false;
                btnAttachedFiles.Disabled = true;
            }
        }

        private void ShowOriginCategoryColumns()
        {
            Settings objSettings = new Settings();
            SettingsBLL objSettingsBLL = new SettingsBLL(getLoginInfo());
            objSettings = objSettingsBLL.SelectCompany(getLoginInfo().IdCompany);

            if (objSettings != null)
            {
                if (objSettings.DisplayCOO)
                    grdPurchaseInvoiceItems.Columns[28].Visible = true; //ColumnCOO

                if (objSettings.DisplayItemCategory)
                    grdPurchaseInvoiceItems.Columns[29].Visible = true; //ColumnCategory
            }
        }

        protected bool SCM
        {
            get
            {
                String _SCM = (String)(ViewState["SCM"] ?? (Request.QueryString["SCM"] ?? ""));
                return _SCM.Equals("1") || _SCM.Equals("2");
            }
            set { ViewState["SCM"] = value; }
        }

        protected Boolean SCMExtraCharges
        {
            get
            {
                String _SCM = (String)(ViewState["SCMExtraCharges"] ?? (Request.QueryString["SCM"] ?? ""));
                return _SCM.Equals("2");
            }
        }

        protected String QueryString
        {
            get
            {
                String _QueryString = String.Empty;
                // Si no viene plantilla seleccionada, busca la configurada por default.
                InvoiceTemplateBLL objInvoiceTemplateBLL = new InvoiceTemplateBLL(getLoginInfo());
                InvoiceTemplate objInvoiceTemplate = new InvoiceTemplate();
                IList<InvoiceTemplate> invoiceTemplates = new List<InvoiceTemplate>();
                objInvoiceTemplate.IdCompany = getLoginInfo().IdCompany;
                objInvoiceTemplate.Compra = true;
                invoiceTemplates = objInvoiceTemplateBLL.Select(objInvoiceTemplate);

                if (invoiceTemplates.Count > 0)
                {
                    SettingsBLL objSettingBLL = new SettingsBLL(getLoginInfo());
                    Settings objSettings = objSettingBLL.SelectInvoiceTemplates(objInvoiceTemplate.IdCompany);
                    if (objSettings.IdDefaultInvoiceTemplatePurchase > 0)
                        _QueryString = objSettings.IdDefaultInvoiceTemplatePurchase.ToString();
                    else
                        _QueryString = ddlInvoiceTemplatedlg.SelectedValue;
                }

                string txtSCM = SCMExtraCharges ? "SCM=2&IdInvoiceTemplate=" + _QueryString :
                                                 SCM ? "SCM=1&IdInvoiceTemplate=" + _QueryString :
                                                         "IdInvoiceTemplate=" + _QueryString;

                return _QueryString = ((txtSCM).Length > 0 ? "?" + txtSCM : string.Empty);
            }
        }

        private IList<int> LstIdPrepedimento
        {
            get
            {
                List<int> lstPreDed = new List<int>();

                if (Request.QueryString["selectedIdPedimentos"] != null)
                {
                    string[] ids = Request.QueryString["selectedIdPedimentos"].Split(',');
                    foreach (string id in ids)
                        lstPreDed.Add(int.Parse(id));
                }
                return lstPreDed;
            }
        }

        protected IList<RelRetentionInvoice> lstRelRetention
        {
            get { return (IList<RelRetentionInvoice>)(ViewState["LstRetentions"] ?? (ViewState["LstRetentions"] = new List<RelRetentionInvoice>())); }
            set { ViewState["LstRetentions"] = (value ?? new List<RelRetentionInvoice>()); }
        }

        protected InvoiceStatusIndicator StatusIndicator
        {
            get
            {
                return (InvoiceStatusIndicator)(ViewState["StatusIndicator"] ?? (ViewState["StatusIndicator"] = InvoiceStatusIndicator.Open));
            }
            set
            {
                switch (value)
                {
                    case InvoiceStatusIndicator.Open:
                        break;
                    case InvoiceStatusIndicator.Closed:
                        break;
                    case InvoiceStatusIndicator.Canceled:
                        CanceledInvoice();
                        break;
                }

                ViewState["StatusIndicator"] = value;
            }
        }


        protected InvoiceAuthorizationStatus AuthorizationStatus
        {
            get
            {
                return (InvoiceAuthorizationStatus)(ViewState["AuthorizationStatus"] ?? (ViewState["AuthorizationStatus"] = InvoiceAuthorizationStatus.NotSet));
            }
            set { ViewState["AuthorizationStatus"] = value; }
        }
        #endregion

        #region Metodos

        private void ImprimirDocumento(byte[] pdf)
        {
            try
            {
                // Send PDF
                Response.ClearContent();
                Response.ClearHeaders();
                Response.Buffer = true;
                Response.ContentType = "application/pdf";
                Response.BinaryWrite(pdf);
                Response.Flush();
                Response.Close();
            }
            catch (Exception ex)
            { 
                Response.Write(ex.Message);
            }
        }

        private void Fill_RetentionsInvoice(IList<RelRetentionInvoice> lstRetentions)
        {
            lstRelRetention = lstRetentions;
            grdRetentions.DataSource = lstRelRetention;
            grdRetentions.DataBind();
        }

        private void Fill_Retentions(DropDownList ddl)
        {
            IList<CatRetention> lstRetentions = getRetentions();

            ddl.Items.Clear();
            ddl.ClearSelection();
            ddl.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            ddl.AppendDataBoundItems = true;
            ddl.DataTextField = "Name";
            ddl.DataValueField = "IdCatalog";
            ddl.DataSource = lstRetentions;
            ddl.DataBind();
        }

        protected IList<CatRetention> getRetentions()
        {

            LoginInfo loginInfo = getLoginInfo();
            CatRetentionBLL objRetentionBLL = new CatRetentionBLL(loginInfo);
            CatalogFinder objFilter = new CatalogFinder();
            IList<CatRetention> lstRetentions = null;

            objFilter.Culture = loginInfo.Culture;

            try
            {
                lstRetentions = objRetentionBLL.Select(objFilter);
            }
            catch (SupplyTrackValidationException e)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(e.Message);
            }

            return lstRetentions ?? new List<CatRetention>();
        }

        protected void Fill_Currencies()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatCurrencyBLL objFilterBLL = new CatCurrencyBLL(loginInfo);
            CatalogFinder objFilters = new CatalogFinder();

            objFilters.Culture = Session["culture"].ToString();
            IList<CatCurrency> lista = new List<CatCurrency>();

            try
            {
                lista = objFilterBLL.Select(objFilters);
            }
            catch (SupplyTrackValidationException e)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(e.Message);
            }
            cmbCurrency.Fill(lista, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        protected void Fill_Incoterms()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatIncotermBLL objIncotermBLL = new CatIncotermBLL(loginInfo);
            CatalogFinder objFilter = new CatalogFinder();

            objFilter.Culture = Session["culture"].ToString();
            IList<CatIncoterm> lista = new List<CatIncoterm>();

            try
            {
                lista = objIncotermBLL.Select(objFilter);
            }
            catch (SupplyTrackValidationException e)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(e.Message);
            }
            cmbIncoterm.Fill(lista, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        protected void Fill_Banks()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatBankBLL objBankBLL = new CatBankBLL(loginInfo);
            CatalogFinder objFilter = new CatalogFinder();

            objFilter.Culture = Session["culture"].ToString();
            IList<CatBank> lista = new List<CatBank>();

            try
            {
                lista = objBankBLL.Select(objFilter);
            }
            catch (SupplyTrackValidationException e)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(e.Message);
            }
            cmbBank.Fill(lista, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        private void AddFilterToAC()
        { 
            int idX = Int32.Parse(hdnCustomerId.Value.Equals(String.Empty) ? "0" : hdnCustomerId.Value);

            if (idX > 0)
            {
                this.txtAutoCompBuyer.idFilter = idX; //filter primary key
            }
        }

        protected void Fill_PaymentTerms()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatPaymentConditionBLL objPaymentTermBLL = new CatPaymentConditionBLL(loginInfo);
            CatalogFinder objFilter = new CatalogFinder();

            objFilter.Culture = Session["culture"].ToString();
            IList<CatPaymentCondition> lista = new List<CatPaymentCondition>();

            try
            {
                lista = objPaymentTermBLL.Select(objFilter);
            }
            catch (SupplyTrackValidationException e)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(e.Message);
            }
            cmbPaymentTerms.Fill(lista, "Description", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        protected void ValidatePendingSerialNumbers(int idFactura)
        {
            Script objScript = new Script();
            LoginInfo objLogInfo = getLoginInfo();
            SupplyTrack.BLL.FacturaDetalleCompraBLL objDetailBLL = new SupplyTrack.BLL.FacturaDetalleCompraBLL(objLogInfo);
            FacturaDetalleCompra objFilter = new FacturaDetalleCompra();

            objFilter.IdFactura = idFactura;

            IList<FacturaDetalleCompra> lstFacturaDetalleCompra = objDetailBLL.SelectPendingSN(objFilter);

            if (lstFacturaDetalleCompra.Count > 0 && StatusIndicator != InvoiceStatusIndicator.Canceled)
            {

                btnPendingSerialNumbers.Visible = true;

                string strScript = "window.open('Pop_PendingSerialNumbers.aspx?IdFactura=" + idFactura + "&update=true');";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "ValidateSN", strScript, true);
            }
        }

        protected void ValidatePrePacking(int idFactura)
        {
           LoginInfo objLogInfo = getLoginInfo();
           SettingsBLL objSettingsBLL = new SettingsBLL(objLogInfo);
           FacturaDetalleBLL objDetailBLL = new FacturaDetalleBLL(objLogInfo);            
           FacturaDetalleFinder objFilter = new FacturaDetalleFinder();
           IList<FacturaDetalle> lstFacturaDetalle = new List<FacturaDetalle>();

            objFilter.IdFactura = idFactura;

            lstFacturaDetalle = objDetailBLL.SelectInvoiceDetailsPendingPrePacking(objFilter);
            Settings objSettings = objSettingsBLL.SelectCompany(objLogInfo.IdCompany);

            if (lstFacturaDetalle.Count > 0 && objSettings.ShowDialogCreatePrePackingPurchasesInvoices)
            {
                dlgCreatePrePacking.VisibleOnLoad = true;
                ConfigPaking = true;
            }
            else
            {
                ConfigPaking = false;
            }
        }

        protected void Fill_Invoice(int idFactura)
        {
            LoginInfo objLogInfo = getLoginInfo();
            FacturaCompraBLL objFacturaBLL = new FacturaCompraBLL(objLogInfo);
            FacturaCompra objFactura = null;
            

            try
            {
                objFactura = objFacturaBLL.Select(idFactura);
            }
            catch (SupplyTrackValidationException e)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(e.Message);
            }

            Show_Invoice(objFactura);
            ValidatePendingSerialNumbers(idFactura);

        }
        #endregion
    }
}
