/*
 * Serves a popup form where a user puts loose packing-list merchandise and existing packages into
 * new custom packages of a chosen type, size and weight. Page_Load checks roles, applies the
 * session culture and localizes captions through LocRM. On the first request only, it fills the
 * catalog lists and binds both grids from the comma-separated ids in the ListaPLD and ListaBLP
 * query strings. A template or a part/model lookup can prefill dimensions and weight in both
 * metric and imperial boxes. btnApply_Click joins each filled grid row into a comma-separated
 * string, passes them with the settings to BLPackageBLL.CreatePackages, updates the packing list
 * totals and, with no errors, notifies the opener window and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using System.Configuration;
using System.Threading;
using System.Globalization;
using System.Reflection;
using System.Data;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Common;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddCustomPackage :  SupplyTrackPage
    {
         /// <summary>
         /// ASP.NET runs Load before postback event handlers, so the role check, culture and LocRM
         /// set here are in place for every handler below. A validation error from any step is
         /// shown in lblMessage instead of propagating.
         /// </summary>
         protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                SecurityBLL oSeguridad = new SecurityBLL((LoginInfo)Session["objLoginInfo"]); // Validamos que tenga derechos en la opción
                // Holding either of the two roles is enough to stay on the page; otherwise
                // Response.Redirect sends the no-access page with its menu hidden.
                if (!(oSeguridad.IsInRole("895") || oSeguridad.IsInRole("1086")))
                    Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");
                // A third role decides separately whether the Apply button is shown.
                btnApply.Visible = oSeguridad.IsInRole("1067");

                Script Script = new Script();
                // Each popup script is registered once per key. The three scripts differ only in
                // the catalog domain id in the URL (27, 21 and 60). All of them name btnCatalogs
                // as the return control, and btnCatalogs_Click switches on that domain id.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowPackaging"))
                {
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowPackaging", Script.OpenPopUpWindow("OpenWindowPackaging", "../../Formas/Catalogos.aspx?IdDominio=27&ctlReturn=" + btnCatalogs.ClientID, 700, 500), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowMaterials"))
                {
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowMaterials", Script.OpenPopUpWindow("OpenWindowMaterials", "../../Formas/Catalogos.aspx?IdDominio=21&ctlReturn=" + btnCatalogs.ClientID, 700, 500), true);
                }

                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowUse"))
                {
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowUse", Script.OpenPopUpWindow("OpenWindowUse", "../../Formas/Catalogos.aspx?IdDominio=60&ctlReturn=" + btnCatalogs.ClientID, 700, 500), true);
                }

                // Each box in a metric/imperial pair calls a client function when it loses focus.
                // btnApply_Click reads only the centimeter and kilogram boxes, so those must hold
                // the values to submit.
                txtPackagekg.Attributes.Add("onblur", "TransformarPackagekg()");
                txtPackagelb.Attributes.Add("onblur", "TransformarPackagelb()");
                txtlenghtcm.Attributes.Add("onblur", "TransformarLenghtcm()");
                txtlenghtin.Attributes.Add("onblur", "TransformarLenghtin()");
                txtWidhtcm.Attributes.Add("onblur", "TransformarWidhtcm()");
                txtWidhtin.Attributes.Add("onblur", "TransformarWidhtin()");
                txtHeightcm.Attributes.Add("onblur", "TransformarHeightcm()");
                txtHeightin.Attributes.Add("onblur", "TransformarHeightin()");

                // The unit radio buttons call client functions on click. On the server, only their
                // Checked state is used, as PackageSettings.Inches and PackageSettings.Pounds.
                rdbCentimeters.Attributes.Add("onClick", "javascript:MuestraCentimetros()");
                rdbInches.Attributes.Add("onClick", "javascript:MuestraPulgadas()");

                rdbKilograms.Attributes.Add("onClick", "javascript:MuestraKilos()");
                rdbPounds.Attributes.Add("onClick", "javascript:MuestraLibras()");

                // The session culture, such as "es-MX", governs number parsing and formatting for
                // the rest of the request. That includes the decimal.Parse calls in btnApply_Click
                // and the "#0.00000" formatting in the prefill handlers, so the decimal separator
                // users type must match that culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                // LocRM is rebuilt on every request from the resource base name in the AppStrings
                // setting. loadLabels and every message lookup read from it, so it has to exist
                // before loadLabels runs.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                // Clearing the message first means only errors raised during this request are
                // shown.
                lblMessage.Text = string.Empty;
                // Captions, grid headers and validator tooltips are reassigned on every request,
                // postbacks included.
                loadLabels();
                // Catalog lists and grids are loaded only on the first request; later requests
                // rely on the controls' posted state and on the handlers below that reload them.
                if (!IsPostBack)
                {
                    fillPackageType();
                    // FillPackageTypeTemplate reads ddlPackageType.SelectedValue, so it has to run
                    // after fillPackageType.
                    FillPackageTypeTemplate();
                    fillUseType();
                    loadGridPackagelessMerchandise();
                    loadGridPackages(ckbDisaggregate.Checked);

                }
            }
            catch (SupplyTrackValidationException ex) { lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); }

         }

         /// <summary>
         /// Sets every caption from LocRM by resource key. The SKU caption is fixed text, and the
         /// template caption comes from the Resources.SupplyTrack class instead. Grid headers are
         /// assigned by column position, so the column order in the markup must match these
         /// indexes.
         /// </summary>
         protected void loadLabels()
         {
             lblTitulo.InnerText = LocRM.GetString("EmpaquePersonalizado");
             lblPrefix.Text = LocRM.GetString("Prefijo");
             lblStartIn.Text = LocRM.GetString("IniciarEn");
             lblSKU.Text =  "SKU";
             lblSerialNumber.Text = LocRM.GetString("NumeroSerie");
             lblPackageType.Text = LocRM.GetString("TipoEmpaque");
             lblMaterialType.Text = LocRM.GetString("TipoMaterial");
             lblUseType.Text = LocRM.GetString("TipoDeEmpaque");
             lblDimentions.Text = LocRM.GetString("Dimensiones");
             rdbCentimeters.Text = LocRM.GetString("Centimetros");
             rdbInches.Text = LocRM.GetString("Pulgadas");
             lblHeight.Text = LocRM.GetString("Largo");
             lblWidth.Text = LocRM.GetString("Ancho");
             lblLength.Text = LocRM.GetString("Alto");
             lblWeight.Text = LocRM.GetString("Peso");
             rdbKilograms.Text = LocRM.GetString("Kilogramos");
             rdbPounds.Text = LocRM.GetString("Libras");
             lblPackage.Text = LocRM.GetString("Empaque");
             lblPackagelessMercancy.Text = LocRM.GetString("MercanciasinEmpaque");
             lblDefineIdentifier.Text = LocRM.GetString("Empaques");
             ckbDisaggregate.Text = LocRM.GetString("DesglosarporID");
             btnApply.Text = LocRM.GetString("Aplicar");
             lblPackageTypeTemplate.Text = Resources.SupplyTrack.PackageTypeTemplate;
                         
             grdPackageMercancy.Columns[0].HeaderText = LocRM.GetString("EntregarEn");
             grdPackageMercancy.Columns[1].HeaderText = LocRM.GetString("Invoice");
             grdPackageMercancy.Columns[2].HeaderText = LocRM.GetString("Item");
             // Part and model share one column, so its header joins both captions with a slash.
             grdPackageMercancy.Columns[3].HeaderText = LocRM.GetString("Parte") + "/" + LocRM.GetString("Modelo");
             grdPackageMercancy.Columns[4].HeaderText = LocRM.GetString("Descripcion");
             grdPackageMercancy.Columns[5].HeaderText = LocRM.GetString("PesoNeto");
             grdPackageMercancy.Columns[6].HeaderText = LocRM.GetString("Quantity");
             grdPackageMercancy.Columns[7].HeaderText = LocRM.GetString("UMC");
             grdPackageMercancy.Columns[8].HeaderText = LocRM.GetString("Empacar");
             grdPackageMercancy.Columns[9].HeaderText = LocRM.GetString("QuantityCustomPackage");
             
             grdPackages.Columns[0].HeaderText = LocRM.GetString("Quantity");
             grdPackages.Columns[1].HeaderText = LocRM.GetString("Identificador") + " / " + LocRM.GetString("NumeroSerie");
             grdPackages.Columns[2].HeaderText = LocRM.GetString("Empaque");
             // The unit suffixes in these headers are fixed text and do not follow the unit radio
             // buttons.
             grdPackages.Columns[3].HeaderText = LocRM.GetString("Largo") + " (cm)";
             grdPackages.Columns[4].HeaderText = LocRM.GetString("Ancho") + " (cm)";
             grdPackages.Columns[5].HeaderText = LocRM.GetString("Alto") + " (cm)";
             grdPackages.Columns[6].HeaderText = LocRM.GetString("PesoNeto") + " (kg)";
             grdPackages.Columns[7].HeaderText = LocRM.GetString("PesoBruto") + " (kg)";
             // This header is raw HTML: a one-row table with four localized cells (part/model,
             // description, quantity per package, total). It gives the column sub-headers, and its
             // fixed pixel widths set how those cells line up.
             grdPackages.Columns[8].HeaderText = "<div><table style=\"width:400px;\" CellSpacing=\"0\"><tr align=\"center\" style=\"color:#0c1a35;background-image=~/WEB/Resources/GridStyle/header2.gif;font-weight:bold;\"><th scope=\"col\" width=\"80px\">" + LocRM.GetString("Parte") + "/" + LocRM.GetString("Modelo") + "</th><th scope=\"col\" width=\"120px\">" + LocRM.GetString("Descripcion") + "</th><th scope=\"col\" width=\"120px\">" + LocRM.GetString("CantidadporEmpaque") + "</th><th scope=\"col\" width=\"80px\">" + LocRM.GetString("Total") + "</th></tr></table></div>";
             grdPackages.Columns[9].HeaderText = LocRM.GetString("Empacar");
             grdPackages.Columns[10].HeaderText = LocRM.GetString("QuantityCustomPackage");
             rfvStartsIn.ToolTip = LocRM.GetString("infoRequerido");
             cvPackageType.ToolTip = LocRM.GetString("infoRequerido");
             cvMaterialType.ToolTip = LocRM.GetString("infoRequerido");
             cvUseType.ToolTip = LocRM.GetString("infoRequerido");
             // The regular expression validator shows only an empty warning box inline; its
             // explanation comes through the tooltip.
             revStartsIn.ErrorMessage = "<div class='MensajeAdvertencia'></div>";
             revStartsIn.ToolTip = LocRM.GetString("regNumero");
             rfvlenghtcm.ToolTip = LocRM.GetString("infoRequerido");
             rfvlenghtin.ToolTip = LocRM.GetString("infoRequerido");
             rfvWidhtcm.ToolTip = LocRM.GetString("infoRequerido");
             rfvWidhtin.ToolTip = LocRM.GetString("infoRequerido");
             rfvHeightcm.ToolTip = LocRM.GetString("infoRequerido");
             rfvHeightin.ToolTip = LocRM.GetString("infoRequerido");
             rfvPackagekg.ToolTip = LocRM.GetString("infoRequerido");
             rfvPackagelb.ToolTip = LocRM.GetString("infoRequerido");
             revlenghtcm.ToolTip = LocRM.GetString("regNumero");
             revlenghtin.ToolTip = LocRM.GetString("regNumero");
             revWidhtcm.ToolTip = LocRM.GetString("regNumero");
             revWidhtin.ToolTip = LocRM.GetString("regNumero");
             revHeightcm.ToolTip = LocRM.GetString("regNumero");
             revHeightin.ToolTip = LocRM.GetString("regNumero");
             revPackagekg.ToolTip = LocRM.GetString("regNumero");
             revPackagelb.ToolTip = LocRM.GetString("regNumero");
         }

         /// <summary>
         /// Loads active package-type catalog entries in the session culture and binds
         /// ddlPackageType through Fill, with Name as text and IdCatalog as value plus an all-items
         /// caption and a no-records caption. On a validation error, the message is shown and Fill
         /// is still called, with a null list.
         /// </summary>
         protected void fillPackageType()
         {
             LoginInfo LoginInfo = getLoginInfo();
             CatPackageTypeBLL CatPackageTypeBLL = new CatPackageTypeBLL(LoginInfo);
             CatalogFinder CatalogFinder = new CatalogFinder();

             CatalogFinder.Culture = Session["culture"].ToString();
             CatalogFinder.Activo = true;
             
             IList<CatPackageType> CatPackageTypes = null;
             try
             {
                 CatPackageTypes = CatPackageTypeBLL.Select(CatalogFinder);
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
             ddlPackageType.Fill(CatPackageTypes, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
         }

         /// <summary>
         /// Same pattern as fillPackageType, for material types bound to ddlMaterialType.
         /// </summary>
         protected void fillMaterialType()
         {
             LoginInfo LoginInfo = getLoginInfo();
             CatMaterialTypeBLL CatMaterialTypeBLL = new CatMaterialTypeBLL(LoginInfo);
             CatalogFinder CatalogFinder = new CatalogFinder();

             CatalogFinder.Culture = Session["culture"].ToString();
             CatalogFinder.Activo = true;

             IList<CatMaterialType> CatMaterialTypes = null;
             try
             {
                 CatMaterialTypes = CatMaterialTypeBLL.Select(CatalogFinder);
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
             ddlMaterialType.Fill(CatMaterialTypes, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
         }
         /// <summary>
         /// Same pattern for use types bound to ddlUseType. btnCatalogs_Click also calls it to
         /// reload the list after the use-type catalog popup returns.
         /// </summary>
         protected void fillUseType()
         {
             LoginInfo LoginInfo = getLoginInfo();
             CatUseTypeBLL CatUseTypeBLL = new CatUseTypeBLL(LoginInfo);
             CatalogFinder CatalogFinder = new CatalogFinder();

             CatalogFinder.Culture = Session["culture"].ToString();
             CatalogFinder.Activo = true;
             
             IList<CatUseType> CatUseTypes = null;
             try
             {
                 CatUseTypes = CatUseTypeBLL.Select(CatalogFinder);
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
             
             ddlUseType.Fill(CatUseTypes, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
         }

         /// <summary>
         /// Binds the merchandise grid from ListaPLD, a comma-separated list of packing list detail
         /// ids. For example, "12,15" becomes [12, 15] and goes to SelectDetailsWithoutPackage. An
         /// empty value binds an empty list, and the table is made visible either way.
         /// </summary>
         protected void loadGridPackagelessMerchandise()
         {
             LoginInfo LoginInfo = getLoginInfo();
             string lstPLD = Request.QueryString["ListaPLD"];
             IList<PackingListDetail> oLstPackingListDetail = new List<PackingListDetail>();
             // Only the empty string skips the lookup. int.Parse accepts spaces around a number,
             // so "12, 15" parses, but an empty piece such as one after a trailing comma throws
             // FormatException.
             if (lstPLD != string.Empty)
             {
                 IList<int> intList = new List<int>();
                 PackingListBLL oPackingListBLL = new PackingListBLL(LoginInfo);
                 string[] Values = lstPLD.Split(',');
                 foreach(string strValue in Values)
                 {
                     intList.Add(int.Parse(strValue));
                 }


                 try
                 {
                     // If the lookup raises a validation error, the grid binds the empty list
                     // created above.
                     oLstPackingListDetail = oPackingListBLL.SelectDetailsWithoutPackage(intList);
                 }
                 catch (SupplyTrackValidationException ex)
                 {
                     lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
                 }
             }
             grdPackageMercancy.DataSource = oLstPackingListDetail;
             grdPackageMercancy.DataBind();

             PackagelessTable.Visible = lblPackagelessMercancy.Visible = true;
         }

         /// <summary>
         /// Binds the package grid from ListaBLP, parsed the same way as ListaPLD. The ids and the
         /// state of ckbDisaggregate go to BLPackageBLL.Select.
         /// </summary>
         protected void loadGridPackages(bool desglozar)
         {
            LoginInfo LoginInfo = getLoginInfo();
            string lstBLP = Request.QueryString["ListaBLP"];
            IList<BLPackage> oLstPackages = new List<BLPackage>();
             if (lstBLP != string.Empty)
             {
                 IList<int> intList = new List<int>();
                 BLPackageBLL oBLPackageBLL = new BLPackageBLL(LoginInfo);
                 string[] Values = lstBLP.Split(',');
                 foreach (string strValue in Values)
                 {
                     intList.Add(int.Parse(strValue));
                 }


                 try
                 {
                     // The grouping flag passed to Select is read from the checkbox itself.
                     oLstPackages = oBLPackageBLL.Select(intList, ckbDisaggregate.Checked);
                     foreach (BLPackage oLstP in oLstPackages)
                     {
                         // When a package has exactly one identifier, that identifier's number and
                         // serial number are copied onto the row object so the grid can show them
                         // directly. With zero or several identifiers, both fields keep the values
                         // Select returned.
                         if (oLstP.LstPackageIdentifier.Count == 1)
                         {
                             oLstP.Identifier = oLstP.LstPackageIdentifier[0].Number;
                             oLstP.SerialNumber = oLstP.LstPackageIdentifier[0].SerialNumber;
                         }
                     }
                 }
                 catch (SupplyTrackValidationException ex)
                 {
                     lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
                 }
             }
             grdPackages.DataSource = oLstPackages;
             grdPackages.DataBind();
             // The table and checkbox are shown even when the list is empty. The checkbox is
             // enabled only when there are rows, so an empty ListaBLP gives zero rows and a
             // disabled checkbox.
             PackageTable.Visible = lblDefineIdentifier.Visible = ckbDisaggregate.Visible = true;
             ckbDisaggregate.Enabled = (oLstPackages.Count > 0);
         }

         /// <summary>
         /// Rebinding is needed because grdPackages_RowDataBound and btnApply_Click both handle
         /// rows differently depending on this checkbox.
         /// </summary>
         protected void ckbDisaggregate_CheckedChanged(object sender, EventArgs e)
         {
             try
             {
                 loadGridPackages(ckbDisaggregate.Checked);
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
         }

         /// <summary>
         /// Builds PackageSettings from the form and collects every row of both grids that has both
         /// its packing and quantity boxes filled. The rows are sent in one CreatePackages call for
         /// the packing list named by IdPackingList in the query string, followed by a totals
         /// update.
         /// </summary>
         protected void btnApply_Click(object sender, EventArgs e)
         {
             try
             {

                 LoginInfo LoginInfo = getLoginInfo();
                 BLPackageBLL BLPackageBLL = new BLPackageBLL(LoginInfo);
                 PackageSettings PackageSettings = new PackageSettings();
                 IList<string> lsPackageMercancy = new List<string>();
                 IList<string> oLstPackages = new List<string>();
                 TextBox txtPackingTempGrdMercancy;
                 TextBox txtPackageQuantityTempGrdMercancy;
                 Label IdPackingListDetailGrdMercancy;
                 string strPackageMercancy;
                 PackageSettings.Prefix = txtPrefix.Text;
                 // A blank or non-numeric StartsIn throws FormatException here, before any package
                 // is created.
                 PackageSettings.StartsIn = int.Parse(txtStartIn.Text);
                 PackageSettings.SKU = txtSKU.Text;
                 PackageSettings.SerialNumber = ckbSerialNumber.Checked;
                 // If either list still has its "-1" entry selected (the value clear() and
                 // FillPackageTypeTemplate use for no choice), -1 is passed through as the id.
                 PackageSettings.IdPackageType = int.Parse(ddlPackageType.SelectedValue);
                 PackageSettings.IdUseType = int.Parse(ddlUseType.SelectedValue);
                 PackageSettings.Inches = rdbInches.Checked;
                 PackageSettings.Pounds = rdbPounds.Checked;
                 // Dimensions and weight always come from the centimeter and kilogram boxes,
                 // parsed in the request culture; Inches and Pounds only report which units are
                 // selected.
                 PackageSettings.Large = decimal.Parse(txtlenghtcm.Text);
                 PackageSettings.Width = decimal.Parse(txtWidhtcm.Text);
                 PackageSettings.Height = decimal.Parse(txtHeightcm.Text);
                 PackageSettings.PackageWeight = decimal.Parse(txtPackagekg.Text);

               
                 #region Proceso de obtener la lista de Mercancías sin Empaque

                 // The ObjectId of the part/model search control is sent as it is; this method
                 // does not check it.
                 PackageSettings.IdPackagePartModel = sePartModel.ObjectId;

                 // Each merchandise row becomes "IdPackingListDetail,packing,quantity". For
                 // example, detail 12 with packing "2" and quantity "5" gives "12,2,5". Rows with
                 // either box blank are skipped, and the texts are passed without trimming or
                 // number checks.
                 for (int i = 0; i < grdPackageMercancy.Rows.Count; i++)
                 {
                     txtPackingTempGrdMercancy = grdPackageMercancy.Rows[i].FindControl("txtPackingTemplate") as TextBox;
                     txtPackageQuantityTempGrdMercancy = grdPackageMercancy.Rows[i].FindControl("txtPackageQuantityTemplate") as TextBox;
                     IdPackingListDetailGrdMercancy = grdPackageMercancy.Rows[i].FindControl("lblIdPackingListDetail") as Label;
                     
                     if (txtPackageQuantityTempGrdMercancy.Text != string.Empty && txtPackingTempGrdMercancy.Text != string.Empty)
                     {
                         strPackageMercancy = IdPackingListDetailGrdMercancy.Text + "," + txtPackingTempGrdMercancy.Text + "," + txtPackageQuantityTempGrdMercancy.Text;
                         lsPackageMercancy.Add(strPackageMercancy);
                     }
                 }
                 #endregion
                 // intErrores counts the conditions that keep the popup open: nothing to submit,
                 // or a validation error while creating packages or updating totals.
                 int intErrores = 0;
                 // Each filled package row becomes four comma-separated fields. With
                 // disaggregation on, the second field is the text of the row's third cell, giving
                 // "7,X,1,3" where X is that text. With it off, a literal 0 takes that place,
                 // giving "7,0,1,3".
                 for (int i = 0; i < grdPackages.Rows.Count; i++)
                 {
                     TextBox txtPackingTemp = grdPackages.Rows[i].FindControl("txtPackingTemp") as TextBox;
                     TextBox txtPackageQuantityTemp = grdPackages.Rows[i].FindControl("txtPackageQuantityTemp") as TextBox;
                     Label lblIdBLPackage = grdPackages.Rows[i].FindControl("lblIdBLPackage") as Label;

                     if (txtPackageQuantityTemp.Text != string.Empty && txtPackingTemp.Text != string.Empty) 
                     { 
                       if (ckbDisaggregate.Checked)
                             oLstPackages.Add(lblIdBLPackage.Text + "," + grdPackages.Rows[i].Cells[2].Text + "," + txtPackingTemp.Text + "," + txtPackageQuantityTemp.Text);
                       else
                             oLstPackages.Add(lblIdBLPackage.Text + ",0," + txtPackingTemp.Text + "," + txtPackageQuantityTemp.Text);
                     }
                 }             
             
                 // Stays -1 unless CreatePackages runs; -1 is sent to the opener as an empty
                 // string.
                 int intIdBLPackage=-1;
                 try
                 {
                     // At least one row from either grid is required. IdPackingList from the query
                     // string is parsed once for the create call and again for the totals update.
                     if (lsPackageMercancy.Count > 0 || oLstPackages.Count > 0)
                     {
                         intIdBLPackage = BLPackageBLL.CreatePackages(PackageSettings, lsPackageMercancy, oLstPackages, int.Parse(Request.QueryString["IdPackingList"]));
                         // Actualizamos totales
                         PackingListBLL PackingListBLL = new PackingListBLL(getLoginInfo());
                         // Totals are updated only after CreatePackages returns; if it throws a
                         // validation exception, they are not recalculated.
                         PackingListBLL.UpdateTotals(int.Parse(Request.QueryString["IdPackingList"]));
                     }
                     else
                     {
                         // When nothing was filled, each grid adds its own message only if its id
                         // list in the query string was non-empty, and two messages are joined
                         // with a line break. The error count rises even when neither message
                         // applies.
                         if (lsPackageMercancy.Count == 0 && Request.QueryString["ListaPLD"] != string.Empty)
                             lblMessage.Text = LocRM.GetString("IntroducirCantidadMercancia");
                         if (oLstPackages.Count == 0 && Request.QueryString["ListaBLP"] != string.Empty)
                             if (lblMessage.Text.Equals(string.Empty))
                                 lblMessage.Text = LocRM.GetString("IntroducirCantidadEmpaque");
                             else
                                 lblMessage.Text += "<br/>" + LocRM.GetString("IntroducirCantidadEmpaque");

                         intErrores++;
                     }
                 }
                 catch (SupplyTrackValidationException ex)
                 {
                        // A validation error from CreatePackages or UpdateTotals is shown and
                        // counted, so the popup stays open for correction.
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
                     intErrores++;
                 }
                 // Obtenemos el Id del control postback
                 string IdControl = Request.QueryString["reloadControlId"] != null ? 
                                    Request.QueryString["reloadControlId"] : 
                                    "ctl00$ContentPlaceHolder1$btnReload";
                 // When reloadControlId is absent, the control id sent to the opener defaults to a
                 // fixed btnReload postback name. The close script is registered only when no
                 // error was counted.
                 if (intErrores == 0)
                 {
                     #region Al finalizar, cerramos la ventana
                      // Calls window.opener.openWindowIdentifiers with the new package id (or an
                      // empty string) and the control id, escaped for a JavaScript string literal,
                      // and then closes the popup. It is registered against udpCustomPackage so
                      // ScriptManager can emit it on an asynchronous postback.
                      ScriptManager.RegisterStartupScript(
                            udpCustomPackage, GetType(), "onWindowClose",
                            "window.opener.openWindowIdentifiers('" + (intIdBLPackage == -1 ? "" : intIdBLPackage.ToString()) + 
                            "', '" + HttpUtility.JavaScriptStringEncode(IdControl) + "'); window.close();", true);
                      #endregion
                 }
             }
             catch (SupplyTrackValidationException ex)
             {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
         }

         /// <summary>
         /// Resets the form: prefix and start value blank, disaggregation off, both lists on "-1",
         /// metric units selected, and every paired dimension and weight label and box set to
         /// "0.000". Assigning SelectedValue "-1" requires that entry to exist in each list.
         /// </summary>
         protected void clear()
         {
             txtPrefix.Text = string.Empty;
             txtStartIn.Text = string.Empty;
             ckbDisaggregate.Checked = false;
             ddlPackageType.SelectedValue = "-1";
             ddlUseType.SelectedValue = "-1";
             rdbCentimeters.Checked = true;
             rdbKilograms.Checked = true;
             lbllenghtcm.Text = txtlenghtcm.Text = lbllenghtin.Text = txtlenghtin.Text = "0.000";
             lblWidhtcm.Text = txtWidhtcm.Text = lblWidhtin.Text = txtWidhtin.Text = "0.000";
             lblHeightcm.Text = txtHeightcm.Text = lblHeightin.Text = txtHeightin.Text = "0.000";
             lblPackagekg.Text = txtPackagekg.Text = lblPackagelb.Text = txtPackagelb.Text = "0.000";
         }

         /// <summary>
         /// Catalog popups post back through btnCatalogs with their domain id as the event
         /// argument, read via the page's postEventArgumentID key. The value 27 reloads package
         /// types and 60 reloads use types. Any other value, including 0 when the argument is
         /// missing, changes nothing.
         /// </summary>
         protected void btnCatalogs_Click(object sender, EventArgs e)
         {
             try
             {
                 int intIdCatalog = 0;
                 if (Request.Params[postEventArgumentID] != null) intIdCatalog = int.Parse(Request.Params[postEventArgumentID].Trim());

                 string intIdCatalogSeleccionado;
                 switch (intIdCatalog)
                 {
                     case 27:
                         intIdCatalogSeleccionado = ddlPackageType.SelectedValue;
                         fillPackageType();
                         // The earlier selection is saved before the reload and selected again
                         // afterwards. It must still exist in the reloaded list, because
                         // FindByValue returns null otherwise.
                         ddlPackageType.Items.FindByValue(intIdCatalogSeleccionado).Selected = true;
                         break;
                     case 60:
                         intIdCatalogSeleccionado = ddlUseType.SelectedValue;
                         fillUseType();
                         ddlUseType.Items.FindByValue(intIdCatalogSeleccionado).Selected = true;
                         break;
                 }
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
         }

         /// <summary>
         /// Gives the two columns of each nested identifier grid localized header text; data rows
         /// are left untouched.
         /// </summary>
         protected void grdIdentifier_RowDataBound(object sender, GridViewRowEventArgs e)
         {
             try
             {
                 if (e.Row.RowType == DataControlRowType.Header)
                 {
                     e.Row.Cells[0].Text = LocRM.GetString("Identificador");
                     e.Row.Cells[1].Text = LocRM.GetString("NumeroSerie");
                 }
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
         }

         /// <summary>
         /// For each data row in grouped mode (checkbox off), binds the nested identifier grid
         /// inside the row's flyout from the row's BLPackage, then picks how identifiers are shown
         /// based on their count. DataItem is set only during data binding, so this work happens
         /// only when grdPackages is bound.
         /// </summary>
         protected void grdPackages_RowDataBound(object sender, GridViewRowEventArgs e)
         {
             try
             {
                 if (e.Row.RowType == DataControlRowType.DataRow)
                 {
                     if (!ckbDisaggregate.Checked)
                     {
                         LoginInfo LoginInfo = getLoginInfo();
                         GridView grdIdentifier = (e.Row.FindControl("FlyoutVer").FindControl("grdIdentifier") as GridView);
                         #region Volvemos a llenar el grid de identificadores por empaque
                        
                         grdIdentifier.DataSource = ((BLPackage)e.Row.DataItem).LstPackageIdentifier;
                         grdIdentifier.DataBind();

                         // With a single page, the footer and the filter button are hidden.
                         // Otherwise the button's CommandArgument holds this row's index, which
                         // grdPackages_RowCommand uses to find the nested grid again.
                         if (grdIdentifier.PageCount == 1)
                         {
                             grdIdentifier.FooterRow.Visible = false;
                             ((e.Row.FindControl("FlyoutVer").FindControl("btnFilter") as Button)).Visible = false;
                         }
                         else
                         {
                             ((e.Row.FindControl("FlyoutVer").FindControl("btnFilter") as Button)).CommandArgument = e.Row.RowIndex.ToString();
                         }
                         #endregion
                     }

                     #region Llenado del grid de grdPackages

                    Label lblSee = (Label)e.Row.FindControl("lblSee") as Label;
                     // With exactly one identifier, the row shows "number / serial" inline (for
                     // example "A-100 / SN-1") and detaches the flyout by clearing AttachTo. With
                     // any other count, including zero, btnIdentifiers is shown instead. lblSee is
                     // hidden in both branches.
                     if (((BLPackage)e.Row.DataItem).LstPackageIdentifier.Count == 1)
                     {
                         lblSee.Visible = false;
                         Label Identifier = (e.Row.FindControl("lblIdentifierSerial") as Label);
                         Identifier.Text = ((BLPackage)e.Row.DataItem).LstPackageIdentifier[0].Number + " / " + ((BLPackage)e.Row.DataItem).LstPackageIdentifier[0].SerialNumber;
                         Identifier.Visible = true;
                         (e.Row.FindControl("FlyoutVer") as DrameTec.Flyout2.Flyout).AttachTo = string.Empty;
                     }
                     else
                     {                         
                         Button btnIdentifiers = e.Row.FindControl("btnIdentifiers") as Button;
                         btnIdentifiers.Visible = true;
                         lblSee.Visible = false;
                     }
                    #endregion
                
                 

                 }
             }             
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
         }

         /// <summary>
         /// The sender is a nested identifier grid. Its NamingContainer is the flyout, and the
         /// flyout's NamingContainer is the grdPackages row. That row's lblIdBLPackage gives the
         /// package whose identifiers are queried again and bound at the new page index.
         /// </summary>
         protected void grdIdentifier_PageIndexChanging(object sender, GridViewPageEventArgs e)
         {
             try
             {
                 GridView GridView = (GridView)sender;
                 GridView.PageIndex = e.NewPageIndex;

                 GridView.DataSource = BuscaLista(int.Parse(((Label)((((Control)sender).NamingContainer.NamingContainer as GridViewRow).FindControl("lblIdBLPackage"))).Text));
                 GridView.DataBind();
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
         }


         /// <summary>
         /// Queries the identifiers of one package. On a validation error it shows the message and
         /// returns an empty list, so the caller's DataBind still succeeds.
         /// </summary>
         protected IList<PackageIdentifier> BuscaLista(int IdBLPackage)
         {
             PackageIdentifierFinder PackageIdentifierFinder = new PackageIdentifierFinder();
             PackageIdentifierFinder.IdBLPackage = IdBLPackage;
             PackageIdentifierBLL PackageIdentifierBLL = new PackageIdentifierBLL(getLoginInfo());
             IList<PackageIdentifier> arrPackageIdentifier;
             try
             {

                 arrPackageIdentifier = PackageIdentifierBLL.Select(PackageIdentifierFinder);
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
                 arrPackageIdentifier = new List<PackageIdentifier>();
             }
             return arrPackageIdentifier;
         }

         /// <summary>
         /// Clears the message and finds the nested identifier grid from the row index in
         /// CommandArgument; only the FilterIdentifier command does further work.
         /// </summary>
         protected void grdPackages_RowCommand(object sender, GridViewCommandEventArgs e)
         {
             try
             {
                 LoginInfo LoginInfo = getLoginInfo();
                 lblMessage.Text = string.Empty;

                 GridView grdIdentifier = (grdPackages.Rows[Convert.ToInt32(e.CommandArgument)].FindControl("FlyoutVer").FindControl("grdIdentifier") as GridView);

                 if (e.CommandName.Equals("FilterIdentifier"))
                 {
                     #region Aplicar Filtros en el grid identifier
                     // The filter inputs sit in the nested grid's footer. They are read only when
                     // the grid has rows; otherwise empty strings are used.
                     string strIdentifier = grdIdentifier.Rows.Count > 0 ? (grdIdentifier.FooterRow.FindControl("txtNumber") as TextBox).Text : "";
                     string strSerialNumber = grdIdentifier.Rows.Count > 0 ? (grdIdentifier.FooterRow.FindControl("txtSerialNumber") as TextBox).Text : "";
                     PackageIdentifierFinder PackageIdentifierFinder = new PackageIdentifierFinder();
                     PackageIdentifierBLL PackageIdentifierBLL = new PackageIdentifierBLL(LoginInfo);
                     // Recovers the package row from the nested grid's ClientID by removing the
                     // fixed prefix and parsing the digits before "_FlyoutVer_grdIdentifier". For
                     // example,
                     // "ctl00_ContentPlaceHolder1_grdPackages_ctl05_FlyoutVer_grdIdentifier"
                     // yields 5, so row 5 - 2 = 3 is used. The offset of 2 maps generated control
                     // numbers to row indexes, and the prefix ties this to the current content
                     // placeholder naming.
                     int id = int.Parse((grdIdentifier.ClientID.ToString().Remove(0, "ctl00_ContentPlaceHolder1_grdPackages_ctl".Length).Substring(0, grdIdentifier.ClientID.ToString().Remove(0, "ctl00_ContentPlaceHolder1_grdPackages_ctl".Length).IndexOf("_FlyoutVer_grdIdentifier"))));
                     PackageIdentifierFinder.IdBLPackage = int.Parse((grdPackages.Rows[id-2].FindControl("lblIdBLPackage") as Label).Text);
                     PackageIdentifierFinder.Number = strIdentifier;
                     IList<PackageIdentifier> arrPackageIdentifier = new List<PackageIdentifier>();
                     try
                     {
                         // The finder filters by the package id and the typed identifier number.
                         grdIdentifier.DataSource = PackageIdentifierBLL.Select(PackageIdentifierFinder);
                         grdIdentifier.DataBind();
                     }
                     catch (SupplyTrackValidationException ex)
                     {
                         lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
                     }
                     #endregion
                 }
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
             }
         }

         /// <summary>
         /// Binds the template list for the selected package type. When "-1" is selected, no query
         /// runs and an empty list is bound. The finder culture is the first two characters of the
         /// session culture, so "es-MX" becomes "es"; the chained assignment also writes that value
         /// to the Culture of the object getLoginInfo returns.
         /// </summary>
         private void FillPackageTypeTemplate()
         {
             try
             {
                 PackageTypeTemplateBLL oBLL = new PackageTypeTemplateBLL(getLoginInfo());
                 PackageTypeTemplateFinder oFinder = new PackageTypeTemplateFinder();
                 IList<PackageTypeTemplate> lstPackageType = new List<PackageTypeTemplate>();

                 if (ddlPackageType.SelectedValue.ToString() != "-1")
                 {
                     oFinder.IdPackageType = int.Parse(ddlPackageType.SelectedValue.ToString());
                     oFinder.Culture = getLoginInfo().Culture=Session["culture"].ToString().Substring(0,2);
                     oFinder.IdCompany = getLoginInfo().IdCompany;
                     lstPackageType = oBLL.Select(oFinder);
                 }
                 ddlPackageTypeTemplate.Fill(lstPackageType, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
         }

         /// <summary>
         /// Changing the package type rebuilds the template list, so it offers only templates of
         /// the new type.
         /// </summary>
         protected void ddlPackageType_SelectedIndexChanged(object sender, EventArgs e)
         {
             try
             {
                 FillPackageTypeTemplate();
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
         }

         /// <summary>
         /// A chosen template copies its use type, part/model and metric size and weight into the
         /// form and derives the imperial values; the "-1" entry does nothing. The units are reset
         /// to centimeters and kilograms because the values written to the main boxes are metric.
         /// </summary>
         protected void ddlPackageTypeTemplate_SelectedIndexChanged(object sender, EventArgs e)
         {
             try
             {
                 if (!ddlPackageTypeTemplate.SelectedValue.Equals("-1"))
                 {
                     PackageTypeTemplateBLL oBLL = new PackageTypeTemplateBLL(getLoginInfo());
                     PackageTypeTemplate PackageTypeTemplateObj = oBLL.Select(int.Parse(ddlPackageTypeTemplate.SelectedValue));
                     ddlUseType.SelectedValue = PackageTypeTemplateObj.IdUseType.ToString();
                     this.rdbCentimeters.Checked = true;
                     this.rdbKilograms.Checked = true;
                     // A part/model id above zero is loaded with Type All so that either kind
                     // matches; sePartModel_Validated narrows Type back to Part or Model when it
                     // finds All.
                     if (PackageTypeTemplateObj.IdPartModel > 0)
                     {
                          sePartModel.Type = SupplyTrackSearchPartModelType.All;
                          sePartModel.ValidateAndFill(PackageTypeTemplateObj.IdPartModel);
                     }
                     else
                     {
                         sePartModel.Clear();
                     }
                     // Weight is converted at 2.2046 lb per kg and formatted to five decimals, so
                     // 10 kg gives "10.00000" and "22.04600". Each label and its box get the same
                     // text.
                     lblPackagekg.Text = txtPackagekg.Text = PackageTypeTemplateObj.Weight.ToString("#0.00000");
                     lblPackagelb.Text = txtPackagelb.Text = (PackageTypeTemplateObj.Weight * 2.2046M).ToString("#0.00000");
                     
                     // Lengths are converted at 0.3937 in per cm, so 50 cm gives "50.00000" and
                     // "19.68500".
                     lbllenghtcm.Text = txtlenghtcm.Text = PackageTypeTemplateObj.Lenght.ToString("#0.00000");
                     lbllenghtin.Text = txtlenghtin.Text = (PackageTypeTemplateObj.Lenght * .3937M).ToString("#0.00000");
                     
                     lblHeightcm.Text = txtHeightcm.Text = PackageTypeTemplateObj.Height.ToString("#0.00000");
                     lblHeightin.Text = txtHeightin.Text = (PackageTypeTemplateObj.Height * .3937M).ToString("#0.00000");

                     lblWidhtcm.Text = txtWidhtcm.Text = PackageTypeTemplateObj.Width.ToString("#0.00000");
                     lblWidhtin.Text = txtWidhtin.Text = (PackageTypeTemplateObj.Width * .3937M).ToString("#0.00000");
                 }
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
         }

         /// <summary>
         /// Switches the search control between parts ("P") and models (any other value) and
         /// changes its caption to match. A selected object is cleared so that an id found under
         /// one kind does not stay selected under the other.
         /// </summary>
         protected void rblPartModel_SelectedIndexChanged(object sender, EventArgs e)
         {
             try
             {
                 if (rblPartModel.SelectedValue == "P")
                 {
                     sePartModel.Type = SupplyTrackSearchPartModelType.Part;
                     sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.PartNumber;
                 }
                 else
                 {
                     sePartModel.Type = SupplyTrackSearchPartModelType.Model;
                     sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.ModelNumber;
                 }
                 if (sePartModel.ObjectId > 0)
                     sePartModel.Clear();
             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message); 
             }
         }

         /// <summary>
         /// After a part/model lookup succeeds, makes the radio list match the kind found, selects
         /// kilograms, and writes the item's weight and dimensions in both units using the same
         /// factors as the template handler. A failed lookup shows the exception text, or a part or
         /// model not-found message that follows the radio list. Finally, Type All is narrowed back
         /// to the radio list's choice.
         /// </summary>
         protected void sePartModel_Validated(object sender, SupplyTrackSearchControlEventArgs<ParteModelo> e)
         {
             try
             {
                 ParteModelo Obj = e.SupplyTrackObject;
                 if (e.Exception == null && e.ObjectFound)
                 {
                     // Parte is true for a part, so finding a part while "M" is selected switches
                     // the radio list to "P", and finding a model while "P" is selected switches
                     // it to "M".
                     if (Obj.Parte != (rblPartModel.SelectedValue == "P"))
                     {
                         if (Obj.Parte)
                         {
                             this.rblPartModel.SelectedValue = "P";
                             sePartModel.Type = SupplyTrackSearchPartModelType.Part;
                             sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.PartNumber;
                         }
                         else
                         {
                             this.rblPartModel.SelectedValue = "M";
                             sePartModel.Type = SupplyTrackSearchPartModelType.Model;
                             sePartModel.ReferenceNumberLabelText = Resources.SupplyTrack.ModelNumber;
                         }
                     }
                     this.rdbKilograms.Checked = true;
                     lblPackagekg.Text = txtPackagekg.Text = Obj.Peso.ToString("#0.00000");
                     lblPackagelb.Text = txtPackagelb.Text = (Obj.Peso * 2.2046M).ToString("#0.00000");
                     lbllenghtcm.Text = txtlenghtcm.Text = Obj.Length.ToString("#0.00000");
                     lbllenghtin.Text = txtlenghtin.Text = (Obj.Length * .3937M).ToString("#0.00000");
                     lblHeightcm.Text = txtHeightcm.Text = Obj.Height.ToString("#0.00000");
                     lblHeightin.Text = txtHeightin.Text = (Obj.Height * .3937M).ToString("#0.00000");
                     lblWidhtcm.Text = txtWidhtcm.Text = Obj.Width.ToString("#0.00000");
                     lblWidhtin.Text = txtWidhtin.Text = (Obj.Width * .3937M).ToString("#0.00000");
                 }
                 else
                 {
                     if (e.Exception != null)
                         lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                     else
                         lblMessage.Text = (rblPartModel.SelectedValue == "P") ? Resources.Errors.PartNotFound : Resources.Errors.ModelNotFound;
                 }

                 if (sePartModel.Type == SupplyTrackSearchPartModelType.All)
                 {
                     sePartModel.Type = (rblPartModel.SelectedValue == "P") ? 
                                        SupplyTrackSearchPartModelType.Part : SupplyTrackSearchPartModelType.Model;
                 }

             }
             catch (SupplyTrackValidationException ex)
             {
                 lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
             }
         }
         /// <summary>
         /// ResourceManager for this page's localized strings. Page_Load creates it again on every
         /// request, and it is null until then, so every helper and handler that reads it depends
         /// on Page_Load running first.
         /// </summary>
         protected ResourceManager LocRM;
        }
}
