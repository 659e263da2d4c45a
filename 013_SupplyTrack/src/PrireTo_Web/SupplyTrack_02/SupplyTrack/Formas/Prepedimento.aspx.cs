#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Tools;
using SupplyTrack.Properties;
using SupplyTrack.Enums;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using Microsoft.Reporting.WebForms;
using System.Web.Services;
using SupplyTrack.Logic;
using Ionic.Zip;
using System.IO.Compression;
using SupplyTrack.Objects.Pedimentos;
using SupplyTrack.Adapter.eBrokers;
using TalmeRo.eHub.Objects;
using System.Web.Services.Protocols;
using SupplyTrack.Adapter.eFactura;

#endregion

namespace SupplyTrack.Formas
{
    public partial class Prepedimento : SupplyTrackPage
    {
#if false // declared by the designer fragment (src/ELRIRA_WebSite/Formas/Prepedimento.aspx.cs) and src/SupplyTrack/Formas/Prepedimento.aspx.cs
        #region Forms

        protected global::System.Web.UI.WebControls.CustomValidator custError;
        protected global::System.Web.UI.WebControls.TextBox txtReferencia;
        protected global::System.Web.UI.WebControls.DropDownList cmbPatentes;
        protected global::System.Web.UI.WebControls.TextBox txtNumero;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblDescargos;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarDescargos;
        protected global::System.Web.UI.WebControls.Label txtsinDescargos;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblDescargosInfo;
        protected global::System.Web.UI.WebControls.DataGrid grdDescargos;
        protected global::System.Web.UI.WebControls.DataGrid grdPartidas;
        protected global::System.Web.UI.WebControls.Button btnVerDetalles;
        protected global::System.Web.UI.WebControls.DataGrid grdRemesasDetail;

        #endregion

        #region Properties
        protected BLL.PedimentoBLL objPedimentoBLL { get; set; }
        protected bool IsAutomaticReferenceActive
        {
            get
            {
                return objPedimentoBLL.IsAutomaticReferenceActive(getLoginInfo().IdUsuarioActivo);
            }
        }

        protected bool IsAutomaticNumberActive
        {
            get
            {
                return objPedimentoBLL.IsAutomaticNumberActive(getLoginInfo().IdUsuarioActivo);
            }
        }
        public int IdPrepedimento
        {
            get
            {
                if ((System.Web.HttpContext.Current.Request.QueryString["IdPrepedimento"] != null) && (System.Web.HttpContext.Current.Request.QueryString["IdPrepedimento"].ToString() != ""))
                    return int.Parse(System.Web.HttpContext.Current.Request.QueryString["IdPrepedimento"].ToString());
                else
                    return 0;
            }
        }
        public int IdTipoOperacion
        {
            get
            {
                if ((System.Web.HttpContext.Current.Request.QueryString["IdTipoOperacion"] != null) && (System.Web.HttpContext.Current.Request.QueryString["IdTipoOperacion"].ToString() != ""))
                    return int.Parse(System.Web.HttpContext.Current.Request.QueryString["IdTipoOperacion"].ToString());
                else
                    return 0;
            }
        }
        #endregion
#endif

        #region Third Pane Functions

        #region Remesas Methods

        private void Formato_grdRemesasDetail()
        {
            int RemesaID = 0;
            int RemesaIndex = 0;
            string InvoiceNumber = "";
            for (int i = 0; i < grdRemesasDetail.Items.Count; i++)
            {
                int IdRemesa = 0;
                DataGridItem dgItem = grdRemesasDetail.Items[i];
                HiddenField hdIdRemesa = dgItem.FindControl("hdIdRemesa") as HiddenField;
                IdRemesa = int.Parse(hdIdRemesa.Value);

                if (RemesaID != IdRemesa)
                {
                    RemesaID = IdRemesa;
                    RemesaIndex = i;
                }
                else
                {
                    Label lblComercialValue = dgItem.FindControl("lblComercialValue") as Label;
                    if (lblComercialValue != null)
                    {
                        decimal ComercialValue = decimal.Parse(lblComercialValue.Text);
                        //find same label in index
                        Label lblTotalComercialValue = grdRemesasDetail.Items[RemesaIndex].FindControl("lblComercialValue") as Label;
                        decimal TotalComercialValue = decimal.Parse(lblTotalComercialValue.Text);
                        TotalComercialValue += ComercialValue;
                        lblTotalComercialValue.Text = TotalComercialValue.ToString("N4");

                    }

                    Label lbleDocument = dgItem.FindControl("lbleDocument") as Label;
                    if (lbleDocument != null)
                    {
                        if (!string.IsNullOrEmpty(lbleDocument.Text))
                        {
                            Label lblDocument = grdRemesasDetail.Items[RemesaIndex].FindControl("lbleDocument") as Label;
                            if (lblDocument != null)
                            {
                                lblDocument.Text = lbleDocument.Text;
                            }

                        }
                    }
                    LinkButton lkbInvoiceRemesa = dgItem.FindControl("lkbInvoiceRemesa") as LinkButton;
                    if (lkbInvoiceRemesa != null)
                    {
                        InvoiceNumber = lkbInvoiceRemesa.Text;
                        lkbInvoiceRemesa.Visible = false;

                        LinkButton lkbInvoiceRemesaTemp = grdRemesasDetail.Items[RemesaIndex].FindControl("lkbInvoiceRemesa") as LinkButton;
                        if (lkbInvoiceRemesaTemp != null)
                        {
                            if (InvoiceNumber != lkbInvoiceRemesaTemp.Text)
                            {
                                lkbInvoiceRemesaTemp.Text = Resources.SupplyTrack.MultipleInvoices;
                                string strClick = "window.open('../WEB/Forms/Pop_AddInvoicesToRemesas.aspx?IdRemesa={0}&IdPrepedimento="+IdPrepedimento.ToString()+"','','width=800,height=500,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');return false;";

                                strClick = StringHelper.Replace(strClick, "{0}", IdRemesa);
                                lkbInvoiceRemesaTemp.OnClientClick = strClick;
                            }
                        }
                    }


                    dgItem.Visible = false;

                }
            }

            //Colorea los items
            System.Drawing.Color Color_Actual = System.Drawing.Color.White;
            for (int i = 0; i < grdRemesasDetail.Items.Count; i++)
            {
                DataGridItem dgItem = grdRemesasDetail.Items[i];
                if (dgItem.Visible)
                {
                    dgItem.BackColor = Color_Actual;
                    if (Color_Actual == System.Drawing.Color.White)
                    {
                        Color_Actual = System.Drawing.ColorTranslator.FromHtml("#e5e7ec");
                    }
                    else
                    {
                        Color_Actual = System.Drawing.Color.White;
                    }
                }
            }
        }

        private bool RemesaContainsInvoiceDetailsRelated(int IdRemesa)
        {
            RemesaDetailBLL objRemesaDetailBLL = new RemesaDetailBLL(getLoginInfo());
            IList<RemesaDetail> remesaDetailList = objRemesaDetailBLL.GetRemesaDetailInvoiceByIdRemesa(IdRemesa);
            bool retm = false;
            foreach (RemesaDetail itm in remesaDetailList)
            {
                var facturaBLL = new FacturaBLL(getLoginInfo());


                if (facturaBLL.IsSubdividedByIdFactura(itm.IdInvoice))
                {
                    retm = true;
                }
            }

            return retm;
        }

        #endregion
        #region grdPartidas

        protected void grdPartidas_EditCommand(object source, DataGridCommandEventArgs e)
        {
            grdPartidas.EditItemIndex = e.Item.ItemIndex;
            Label lblIdPartida = e.Item.FindControl("lblIdPartida") as Label;
            DropDownList ddlPaisVendedorComprador = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("ddlPaisVendedorComprador");
            DropDownList ddlPaisOrigenDestino = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("ddlPaisOrigenDestino");
            DropDownList ddlUMC = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("ddlUMC");
            DropDownList ddlUMT = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("ddlUMT");
            DropDownList ddlMetodoValoracion = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("ddlMetodoValoracion");
            DropDownList cmbFormasPago = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].FindControl("cmbFormasPago");
            int IdPartidaEdit = int.Parse(lblIdPartida.Text);

            PartidaXPedimentoBLL objPartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
            PartidaXPedimento objPartidaXPedimento = objPartidaXPedimentoBLL.Select(IdPartidaEdit);

            SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(ddlPaisVendedorComprador, objPartidaXPedimento.IdPaisVendedorComprador.ToString());
            SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(ddlPaisOrigenDestino, objPartidaXPedimento.IdPaisOrigenDestino.ToString());
            SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(ddlUMC, objPartidaXPedimento.IdUMC.ToString());
            SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(ddlUMT, objPartidaXPedimento.IdUMT.ToString());
            SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(ddlMetodoValoracion, objPartidaXPedimento.IdMetodoValoracion.ToString());
            SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(cmbFormasPago, objPartidaXPedimento.IdFormaPagoSugerida.ToString());

            HtmlInputRadioButton rad = null;
            HtmlInputText txt = null;
            DropDownList cmbSectores = null;
            switch (objPartidaXPedimento.Identificador)
            {
                case "IG":
                    rad = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radIGI_IGE");
                    txt = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtIGI_E");
                    break;

                case "AL":
                    rad = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radAL");
                    txt = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtAL");
                    break;

                case "TL":
                    rad = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radTL");
                    txt = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtTL");
                    break;

                case "PS":
                    rad = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radPS");
                    txt = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtPS");

                    cmbSectores = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("cmbSectores");
                    break;
            }
            if (rad != null)
            {
                rad.Checked = true;
                txt.Value = objPartidaXPedimento.Tasa.ToString();


                if (objPartidaXPedimento.IdSector != -1 && cmbSectores != null)
                    SupplyTrack.Objects.Others.FillObjects.BuscarEnCombo(cmbSectores, objPartidaXPedimento.IdSector.ToString());
            }
        }

        protected void grdPartidas_CancelCommand(object sender, DataGridCommandEventArgs e)
        {
            grdPartidas.EditItemIndex = -1;
        }

        protected void grdPartidas_UpdateCommand(object source, DataGridCommandEventArgs e)
        {

            HtmlTextArea txtaDescripcion = e.Item.FindControl("txtaDescripcion") as HtmlTextArea;
            Label lblIdPartida = e.Item.FindControl("lblIdPartida") as Label;
            TextBox txtSub = e.Item.FindControl("txtSub") as TextBox;
            TextBox txtVinc = e.Item.FindControl("txtVinc") as TextBox;
            TextBox txtCantidadUMT = e.Item.FindControl("txtCantidadUMT") as TextBox;
            TextBox txtCantidadUMC = e.Item.FindControl("txtCantidadUMC") as TextBox;
            TextBox txtPrecioUnitario = e.Item.FindControl("txtPrecioUnitario") as TextBox;
            TextBox txtValorComercial = e.Item.FindControl("txtValorComercial") as TextBox;
            TextBox txtValorAduana = e.Item.FindControl("txtValorAduana") as TextBox;
            TextBox txtValorUSD = e.Item.FindControl("txtValorUSD") as TextBox;
            TextBox txtValorAgregado = e.Item.FindControl("txtValorAgregado") as TextBox;
            TextBox txtFraccion = e.Item.FindControl("txtFraccion") as TextBox;
            DropDownList ddlPaisVendedorComprador = e.Item.FindControl("ddlPaisVendedorComprador") as DropDownList;
            DropDownList ddlPaisOrigenDestino = e.Item.FindControl("ddlPaisOrigenDestino") as DropDownList;
            DropDownList ddlUMC = e.Item.FindControl("ddlUMC") as DropDownList;
            DropDownList ddlUMT = e.Item.FindControl("ddlUMT") as DropDownList;
            DropDownList ddlMetodoValoracion = e.Item.FindControl("ddlMetodoValoracion") as DropDownList;
            DropDownList cmbFormasPago = e.Item.FindControl("cmbFormasPago") as DropDownList;

            DropDownList cmbSectores = (DropDownList)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("cmbSectores");
            HtmlInputRadioButton radIgiIge = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radIGI_IGE");
            HtmlInputRadioButton radAL = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radAL");
            HtmlInputRadioButton radTL = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radTL");
            HtmlInputRadioButton radPS = (HtmlInputRadioButton)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("radPS");
            HtmlInputText txtIGI_E = (HtmlInputText)grdPartidas.Items[e.Item.ItemIndex].Cells[17].FindControl("txtIGI_E");


            PedimentoBLL objPedimentoBLL = new PedimentoBLL(getLoginInfo());
            //Se obtiene el tipo de cambio de la punta del pedimento
            decimal pedimentoExchangeRate = objPedimentoBLL.GetExchangeRate(IdPrepedimento);

            if (grdPartidas.EditItemIndex > -1)
            {
                if (lblIdPartida != null && txtaDescripcion != null)
                {
                    int IdPartida = int.Parse(lblIdPartida.Text);
                    PartidaXPedimentoBLL objPartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
                    PartidaXPedimento objPartidaXPedimento = objPartidaXPedimentoBLL.Select(IdPartida);

                    if (objPartidaXPedimento != null)
                    {
                        objPartidaXPedimento.Descripcion = txtaDescripcion.InnerText.Trim();
                        objPartidaXPedimento.CantidadUMC = Convert.ToDecimal(txtCantidadUMC.Text.Trim());
                        if (ddlUMC.SelectedValue != "-1")
                            objPartidaXPedimento.IdUMC = Convert.ToInt32(ddlUMC.SelectedValue);
                        objPartidaXPedimento.CantidadUMT = Convert.ToDecimal(txtCantidadUMT.Text.Trim());
                        if (ddlUMT.SelectedValue != "-1")
                            objPartidaXPedimento.IdUMT = Convert.ToInt32(ddlUMT.SelectedValue);
                        objPartidaXPedimento.Subdivision = Convert.ToInt32(txtSub.Text.Trim());
                        objPartidaXPedimento.Vinculacion = Convert.ToInt32(txtVinc.Text.Trim());
                        if (ddlPaisVendedorComprador.SelectedValue != "-1")
                            objPartidaXPedimento.IdPaisVendedorComprador = Convert.ToInt32(ddlPaisVendedorComprador.SelectedValue);
                        if (ddlPaisOrigenDestino.SelectedValue != "-1")
                            objPartidaXPedimento.IdPaisOrigenDestino = Convert.ToInt32(ddlPaisOrigenDestino.SelectedValue);
                        if (ddlMetodoValoracion.SelectedValue != "-1")
                            objPartidaXPedimento.IdMetodoValoracion = Convert.ToInt32(ddlMetodoValoracion.SelectedValue);


                        objPartidaXPedimento.IdSector = -1;

                        if (radIgiIge.Checked)
                        {
                            objPartidaXPedimento.Identificador = "IG";
                            txtIGI_E.Value = getTasa(e.Item.ItemIndex, "IG").ToString();

                        }

                        if (radAL.Checked)
                        {
                            objPartidaXPedimento.Identificador = "AL";
                            txtIGI_E.Value = getTasa(e.Item.ItemIndex, "AL").ToString();

                        }

                        if (radTL.Checked)
                        {
                            objPartidaXPedimento.Identificador = "TL";
                            txtIGI_E.Value = getTasa(e.Item.ItemIndex, "TL").ToString();

                        }

                        if (radPS.Checked)
                        {
                            objPartidaXPedimento.Identificador = "PS";
                            txtIGI_E.Value = getTasa(e.Item.ItemIndex, "PS").ToString();

                            if (cmbSectores.SelectedValue != "-1")
                                objPartidaXPedimento.IdSector = Convert.ToInt32(cmbSectores.SelectedValue);
                        }

                        if (!string.IsNullOrEmpty(txtIGI_E.Value))
                        {
                            objPartidaXPedimento.Tasa = Convert.ToDecimal(txtIGI_E.Value);
                        }
                        else
                        {
                            objPartidaXPedimento.Tasa = 0;
                        }

                        if (cmbFormasPago.SelectedValue != "-1")
                            objPartidaXPedimento.IdFormaPagoSugerida = Convert.ToInt32(cmbFormasPago.SelectedValue);

                        if (!string.IsNullOrEmpty(txtFraccion.Text))
                            objPartidaXPedimento.IdFraccion = getIdFraccion(txtFraccion.Text.Trim());

                        if (objPartidaXPedimentoBLL.IsEBIdentidierByIdPartida(IdPartida))
                        {
                            objPartidaXPedimento.ValorUSD = 1;
                            objPartidaXPedimento.PrecioUnitario = pedimentoExchangeRate;
                            objPartidaXPedimento.ValorAgregado = 0;
                            objPartidaXPedimento.ValorComercial = pedimentoExchangeRate;
                            if (!string.IsNullOrEmpty(txtValorAduana.Text))
                            {
                                objPartidaXPedimento.ValorAduana = pedimentoExchangeRate;
                            }
                        }
                        else
                        {
                            objPartidaXPedimento.ValorUSD = Convert.ToDecimal(txtValorUSD.Text.Trim());
                            objPartidaXPedimento.PrecioUnitario = Convert.ToDecimal(txtPrecioUnitario.Text.Trim());
                            objPartidaXPedimento.ValorAgregado = Convert.ToDecimal(txtValorAgregado.Text.Trim());
                            objPartidaXPedimento.ValorComercial = Convert.ToDecimal(txtValorComercial.Text.Trim());
                            if (!string.IsNullOrEmpty(txtValorAduana.Text))
                            {
                                objPartidaXPedimento.ValorAduana = Convert.ToDecimal(txtValorAduana.Text.Trim());
                            }
                        }

                        objPartidaXPedimentoBLL.UpdatePartidaXPedimentoFromGrid(objPartidaXPedimento);

                        DetallePedimentoBLL objDetalleBLL = new DetallePedimentoBLL(getLoginInfo());
                        IList<DetallePedimento> listDetalle = new List<DetallePedimento>();
                        listDetalle = objDetalleBLL.SelectDetallesPedimentoXPartida(IdPartida);

                        foreach (DetallePedimento objDetalle in listDetalle)
                        {

                            //esto se agrega para cumplir con la regla de que los valores en partida
                            //se pasen a consumo, aqui es donde se obtiene la lista de consumos se debe
                            //aplicar la regla.
                            objDetalle.Subdivision = objPartidaXPedimento.Subdivision;
                            objDetalle.Vinculacion = objPartidaXPedimento.Vinculacion;
                            objDetalle.IdMetodoValoracion = objPartidaXPedimento.IdMetodoValoracion;
                            //fin de regla

                            objDetalle.IdPartida = IdPartida;
                            string id = objPartidaXPedimento.Identificador.Substring(0, 1);
                            objDetalle.Identificador = Convert.ToChar(id);
                            objDetalle.Tasa = Convert.ToDouble(objPartidaXPedimento.Tasa);
                            objDetalle.IdSector = objPartidaXPedimento.IdSector;


                            objDetalleBLL.ActualizaDetalleDesdePartida(objDetalle);
                        }
                    }
                }
                grdPartidas.EditItemIndex = -1;
                ConsultarPrepedimento();
            }
        }

        private int getIdFraccion(string Fraccion)
        {
            int retv;
            FraccionBLL objFraccionBLL = new FraccionBLL(getLoginInfo());
            Fraccion objFraccion = new Fraccion();
            objFraccion.Fraccion_Number = Fraccion;

            objFraccion.IdPais = 193;
            retv = objFraccionBLL.ExistsFraccionByNumberAndCountry(objFraccion);

            if (retv <= 0)
            {
                objFraccion.Activo = true;
                retv = objFraccionBLL.Insert(objFraccion);
            } return retv;
        }

        private void RedirectToPrepedimentoForm(int IdPrepedimento, int IdTipoOperacion, bool endResponse, int? IdPedimentoARectificar = null)
        {
            string url = "Prepedimento.aspx?IdPrepedimento={0}&IdTipoOperacion={1}";
            if (IdPedimentoARectificar != null)
            {
                url = "Prepedimento.aspx?IdPrepedimento={0}&IdTipoOperacion={1}&IdPedimentoRectificar={2}&Nuevo=1";
            }
            url = string.Format(url, IdPrepedimento, IdTipoOperacion, IdPedimentoARectificar);
            this.Context.Response.Redirect(url, endResponse);
        }

        private void DesplegarDescargos(int IdPrepedimento)
        {
            PrepedimentoDescargoBLL objDescargoBLL = new PrepedimentoDescargoBLL(getLoginInfo());
            IList<PrepedimentoDescargoView> listDescargos = objDescargoBLL.SelectDescargoViewsByPrepedimento(IdPrepedimento);
            if (listDescargos.Count > 0)
            {
                foreach (PrepedimentoDescargoView item in listDescargos)
                {
                    item.viewDetailsClientID = "returnCtlClick=" + btnVerDetalles.ClientID;
                }
                grdDescargos.DataSource = listDescargos;
                grdDescargos.DataBind();

                foreach (DataGridItem item in grdDescargos.Items)
                {
                    var finder = new PedimentoFinder();
                    var bll = new PedimentoBLL(getLoginInfo());
                    finder.NumeroPedimento = item.Cells[4].Text;
                    finder.Patente = item.Cells[3].Text;
                    finder.Aduana = item.Cells[2].Text;
                    finder.IdCompania = Convert.ToInt32(Session["IdCompania"] != null ? int.Parse(Session["IdCompania"].ToString()) : -1);
                    var idPedimento = bll.SelectPedimentoCB(finder);
                    if (idPedimento.HasValue)
                    {
                        var ctSearchPedimento = (System.Web.UI.WebControls.Image)item.Cells[0].FindControl("btnSearchPedimentoDescargos");
                        ctSearchPedimento.Visible = true;
                        ctSearchPedimento.Attributes.Add("OnClick", "javascript:var w =window.open('../Formas/Prepedimento.aspx?IdPrepedimento=" + idPedimento + "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')");

                        var imgWarningDescargos = item.Cells[0].FindControl("imgWarningDescargos");
                        imgWarningDescargos.Visible = false;
                    }
                    else
                    {
                        var ctSearchPedimento = item.Cells[0].FindControl("btnSearchPedimentoDescargos");
                        ctSearchPedimento.Visible = false;

                        var imgWarningDescargos = item.Cells[0].FindControl("imgWarningDescargos");
                        imgWarningDescargos.Visible = true;
                    }
                }

                txtsinDescargos.Visible = false;
                tblDescargos.Visible = true;
                tblDescargosInfo.Visible = true;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "MostrarDescargos", "Mostrar('divDescargos','btnDescargos','txtDesplegarDescargos');", true);
            }
            else
            {
                txtsinDescargos.Visible = true;
                tblDescargosInfo.Visible = false;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "OcultarDescargos", "Ocultar('divDescargos','btnDescargos','txtDesplegarDescargos');", true);
            }
        }
        #endregion

        #endregion
        #region Prepedimento
        protected void btnApplyLink_Click(object sender, EventArgs e)
        {
            var ltException = new List<string>();
            try
            {
                if (Request.QueryString["Nuevo"] != null && Request.QueryString["Nuevo"] == "1"
                    ||
                    Request.QueryString["IdPedimentoRectificar"] != null)
                {
                    if (IsAutomaticReferenceActive)
                    {
                        FillReference();
                        txtReferencia.Enabled = false;
                    }

                    if (IsAutomaticNumberActive)
                    {
                        var isPatenteAutorizada = objPedimentoBLL.IsPatenteAutorizada(int.Parse(string.IsNullOrEmpty(cmbPatentes.SelectedValue) ? "-1" : cmbPatentes.SelectedValue));

                        if (isPatenteAutorizada.HasValue)
                        {
                            if (isPatenteAutorizada.Value)
                            {
                                if (string.IsNullOrEmpty(txtNumero.Text))
                                {
                                    FillNumber();
                                    txtNumero.ReadOnly = true;
                                    txtNumero.Enabled = false;
                                    if (string.IsNullOrEmpty(txtNumero.Text))
                                    {
                                        custError.ErrorMessage = Resources.SupplyTrack.NumeroAutomaticoNoGenerado;
                                        custError.IsValid = false;
                                        txtNumero.ReadOnly = false;
                                        txtNumero.Enabled = true;
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(txtNumero.Text))
                            {
                                FillNumber();
                                txtNumero.ReadOnly = true;
                                if (string.IsNullOrEmpty(txtNumero.Text))
                                {
                                    custError.ErrorMessage = Resources.SupplyTrack.NumeroAutomaticoNoGenerado;
                                    custError.IsValid = false;
                                    txtNumero.ReadOnly = false;
                                    txtNumero.Enabled = true;
                                    return;
                                }
                            }
                        }
                    }
                }

                createPedimento();
            }
            catch (SqlException ex)
            {
                ErrorLog.Insert(ex);
                if (ex.Message.Contains("BLL310")) //Nuevo
                {
                    ltException.Add(custError.ErrorMessage = Resources.Errors.BLL310);
                }
                else //Viejo
                {
                    var enumError = (EnumSqlErrors)(-9999);
                    Enum.TryParse(ex.Number.ToString(), out enumError);
                    switch (enumError)
                    {
                        case EnumSqlErrors.Timeout:
                            ltException.Add(Properties.Resources.TimeoutMessage);
                            break;
                        default:
                            ltException.Add(getSupplyTrackErrorMessage(ex.Message));
                            break;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                BLL.ErrorLogBLL.InsertErrorLog(ex, getLoginInfo());
                ltException.Add(getSupplyTrackErrorMessage(ex.Message));
            }
        }
        #endregion
    }
}
