/*
 * Web page that compares customs form records from two sources, which the data layer returns as
 * left (SAT) and right (ML) values of audited pairs, and shows the result as an expandable table
 * tree with a colored status per item. Page_Load checks a role, fills the filter lists and can
 * start a search from the query string. btnBuscar_Click turns the filters into a
 * SATPedimentoFinder and seeds ttcResults with the root table from GeneratePedimentoResultado.
 * When a row is expanded, the tree control calls request_child with the parent table and the row
 * key, and request_child picks a Generate method by the table Name and the pipe-separated key.
 * Index tables list the items of a section, and detail tables reload the same list and lay out
 * field rows through add_field_row; the invoice tables also depend on a data source value that
 * GeneratePedimentoIndice stores in ViewState.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Brimelor.Shared.Tools;
using Resources;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.Enums;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SATPedimentoAudit : SupplyTrackPage
    {
        /// <summary>
        /// Resource manager that Page_Load rebuilds on every request, including postbacks, from the
        /// base name stored under the AppStrings application setting and from the executing
        /// assembly; it is not kept in view state, so it exists only for the current request.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Runs on every request in three steps: the role check, then first-load setup of the
        /// filter controls, then the per-request resource manager and the error label reset. On a
        /// postback, control event handlers such as btnBuscar_Click fire after Load, so the label
        /// cleared at the end of this method is empty before any handler writes a new message.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Login data of the current user; its Culture drives both calendars further down.
            LoginInfo info = LoginInfo.CurrentLoginInfo;

            SecurityBLL bll = new SecurityBLL(info);
            // The role code is checked before any data is loaded. Response.Redirect with a single
            // argument ends the response, so a user without the role never reaches the filter
            // setup or the search below.
            bool resultado = bll.IsInRole("1790");
            if (!resultado)
            {
                Response.Redirect("~/Formas/noacceso.aspx");
            }

            // Filter lists are filled only on the first request. On postbacks the controls restore
            // their items and selections from view state, so binding them again here would replace
            // the user's choices.
            if (!IsPostBack)
            {
                // Both calendar controls take the culture of the logged-in user, so their date
                // display follows that user's settings.
                this.calFrom.CultureName = LoginInfo.CurrentLoginInfo.Culture;
                this.Calendar1.CultureName = LoginInfo.CurrentLoginInfo.Culture;

                // Two data layer objects are needed: one for the origin list, one for the form
                // code list.
                SATPedimentoBLL bllSAT = new SATPedimentoBLL(LoginInfo.CurrentLoginInfo);
                DischargeScenarioBLL bllD = new DischargeScenarioBLL(LoginInfo.CurrentLoginInfo);
                // An empty finder is passed, so this page sets no filter on the item form codes it
                // requests.
                DischargeScenarioItemFinder itemFinder = new DischargeScenarioItemFinder();
                IList<DischargeScenarioItem> itemsFormaCofdigos = bllD.SelectItemFormCodes(itemFinder);

                // One blank item is the 'no filter' entry at index 0 of both lists; btnClean_Click
                // resets both lists to index 0 and so depends on this position. The same ListItem
                // instance is added to both lists.
                ListItem li = new ListItem("", "");
                // Each entry carries IdCode as value and CodeView as text. The blank item is
                // inserted after DataBind, because DataBind rebuilds the item collection and would
                // drop an item added earlier.
                this.dropDownImportExportFormCode.DataSource = itemsFormaCofdigos;
                this.dropDownImportExportFormCode.DataValueField = "IdCode";
                this.dropDownImportExportFormCode.DataTextField = "CodeView";
                this.dropDownImportExportFormCode.DataBind();
                this.dropDownImportExportFormCode.Items.Insert(0, li);

                this.cmbOrigen.Items.Add(li);
                // The origin list holds the data sources returned by the data layer.
                // btnBuscar_Click only sends a value from it when that value is exactly one
                // character long, and GeneratePedimentoResultado requests the same list to turn a
                // record's data source character back into its display text.
                this.cmbOrigen.Items.AddRange(bllSAT.SelectDataSourcesDropDownList());

                // A link can open the page with ReferenceGLOSADataStage in the query string: the
                // value is copied into the reference box and the search runs at once, with every
                // other filter at its first-load default.
                if (Request.QueryString["ReferenceGLOSADataStage"] != null)
                {
                    this.txtReferenciaGLOSA.Text = Request.QueryString["ReferenceGLOSADataStage"];
                    // The click handler is called directly with Page_Load's own sender and
                    // arguments; the handler reads only control values, never its arguments.
                    btnBuscar_Click(sender, e);
                }
            }

            this.LocRM = new System.Resources.ResourceManager(
              System.Configuration.ConfigurationSettings.AppSettings["AppStrings"],
                System.Reflection.Assembly.GetExecutingAssembly());
            
            
            this.lblSearchError.Text = string.Empty;
        }

        /// <summary>
        /// Turns the filter controls into a SATPedimentoFinder through the data layer, which
        /// validates them into a ResultMessages list. With no errors the table tree is seeded with
        /// the root table; otherwise the messages are shown and the tree is not touched.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            // Collects the validation messages raised while the finder is built; HasErrors below
            // decides between searching and reporting.
            var result = new ResultMessages();
            
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
            // The company's entity record is loaded so its RFC can go into the finder together
            // with the company id.
            Entidad entidad = entidadBLL.Select(LoginInfo.CurrentLoginInfo.IdCompany);

            // Filter values are passed as raw text. Origin: the selected value goes through only
            // when it is exactly one character long, so the blank first item (length zero) sends
            // an empty string. The form code sends SelectedItem.ToString(), which for a ListItem
            // is its Text, i.e. the CodeView text and not IdCode. The operation type reads
            // SelectedItem.Value, so a radio option has to be selected or this line throws a
            // NullReferenceException.
            SATPedimentoFinder finder = bll.GenerateSATAuditFinder(result,
                this.txtPatenteAduanal.Text.ToString(), 
                this.txtNumeroPedimento.Text.ToString(),
                this.txtAduanaDespacho.Text.ToString() ,
                this.cmbOrigen.SelectedItem != null && this.cmbOrigen.SelectedItem.Value.Length == 1 ? this.cmbOrigen.SelectedItem.Value[0].ToString() : "",
                this.calFechaPagoInicio.Text,this.calFechaPagoFin.Text,
                this.dropDownImportExportFormCode.SelectedItem.ToString(),
                this.grpTipoOperacion.SelectedItem.Value,
                this.txtReferenciaGLOSA.Text,
                entidad.RFC,
                getLoginInfo().IdCompany);

            if (!result.HasErrors)
            {
                // Only the root table is handed to the tree control; every table below it is built
                // on demand through request_child. If GeneratePedimentoResultado fails it returns
                // null after writing its own error message.
                ttcResults.Initialize(this.GeneratePedimentoResultado(finder));
            }
            else
            {
                // Only messages of type Error are listed, joined by <br/> so each one shows on its
                // own line in the label.
                this.lblSearchError.Text = result.ToSimpleList("<br/>", ResultType.Error);
            }
        }

        /// <summary>
        /// Builds the root table: one row per audited pair found for the finder, with the form
        /// number, whether it is complete and its origin. It also fills the summary labels with
        /// counts by status and sets up the link to the popup for adding missing forms. Any
        /// exception is caught, the summary area is hidden, the message is shown and null is
        /// returned.
        /// </summary>
        private TableModel GeneratePedimentoResultado(SATPedimentoFinder finder)
        {
            // Everything from the data query to the popup link sits inside the try, so a failure
            // at any step leaves no half-filled summary visible.
            try
            {

                SATPedimentoBLL bllPediment = new SATPedimentoBLL(getLoginInfo());
                // Each pair holds a record found on the left side and its counterpart on the
                // right; either side can be null when a record exists on one side only.
                AuditedPairList<SATPedimento, SATPedimento> pairPedimento = bllPediment.GetPedimentos_SAT_ML(finder);
                
                this.lblSearchError.Text = "";

                // A second data layer instance, built from LoginInfo.CurrentLoginInfo, serves only
                // the data source lookups inside the loop.
                SATPedimentoBLL bll = new SATPedimentoBLL(LoginInfo.CurrentLoginInfo);
                // Counters by semaphore status: created counts Green pairs, incomplete counts
                // Yellow and emptyc counts Red.
                int created = 0;
                int emptyc = 0;
                int incomplete = 0;




                // The Name must stay "PedimentoResultado": request_child uses it to recognize an
                // expanded row of the root table and to open its section list.
                TableModel result = new TableModel();
                result.Name = "PedimentoResultado";
                result.PageSize = 10;
                // Three columns: form number with its status image, complete flag and origin
                // alias.
                result.Title = Resources.SupplyTrack.ImportExportForms;
                result.AddColumn(Resources.SupplyTrack.ImportExportForms);
                result.AddColumn(Resources.SupplyTrack.IsComplete);
                result.AddColumn(Resources.SupplyTrack.Origin);
                foreach (AuditedPair<SATPedimento, SATPedimento> pedimento_pair in pairPedimento)
                {
                    SATPedimento leftSAT = pedimento_pair.LeftValue;
                    SATPedimento rightML = pedimento_pair.RightValue;
                    // Row key is "leftId|rightId", with an empty part for a missing side; a left
                    // record with IdSATPedimento 15 and no right record gives "15|". request_child
                    // splits this key to find both records again.
                    TableModelRow rowPed = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "") + "|" + (rightML != null ? "" + rightML.IdSATPedimento : ""));
                    // The number comes from the left record when present, else from the right one,
                    // and is prefixed by the status image HTML. A pair with both sides null would
                    // throw here and end in the catch block.
                    rowPed.AddCell(get_semaphore_image(pedimento_pair.Status) + (pedimento_pair.LeftValue ?? pedimento_pair.RightValue).NumeroPedimentoCompleto);
                    // Only a Green pair counts as complete; Yellow, Red and None all show No.
                    rowPed.AddCell(pedimento_pair.Status == SemaphoreStatus.Green ? Resources.SupplyTrack.Yes : Resources.SupplyTrack.No);
                    
                    // Origin is the data source character of the left record, or of the right one
                    // when the left side is missing.
                    char origen=(pedimento_pair.LeftValue?? pedimento_pair.RightValue).DataSource;
                    string aliasOrigen=string.Empty;
                    // The data source list is requested again for every row and searched in order.
                    System.Web.UI.WebControls.ListItem[] dataSources=bll.SelectDataSourcesDropDownList();
                    foreach (System.Web.UI.WebControls.ListItem dataSource in dataSources)
                    {
                        // The first entry whose value equals the character written as a string
                        // gives the alias; with no match the origin cell stays empty.
                        if (dataSource.Value.Equals(origen.ToString()))
                        {
                            aliasOrigen = dataSource.Text;
                            break;
                        }
                    }
                    
                    rowPed.AddCell(aliasOrigen);

                    // Only Green, Yellow and Red are counted. A pair with any other status, such
                    // as None, gets a row but adds to no counter, so the total can be lower than
                    // the number of rows.
                    switch (pedimento_pair.Status)
                    {
                        case SemaphoreStatus.Green:
                            created++;
                            break;
                        case SemaphoreStatus.Yellow:
                            incomplete++;
                            break;
                        case SemaphoreStatus.Red:
                            emptyc++;
                            break;

                    }
                }
                // The summary area becomes visible only after the loop has finished without an
                // exception.
                this.lblResum.Visible = true;
                // Worked example: 4 Green, 1 Yellow and 2 Red pairs give created 4, incomplete 1,
                // emptyc 2 and total 7, which fills the {0} placeholder of the summary resource.
                int total = created + emptyc + incomplete;
                string summary = string.Format(Resources.SupplyTrack.SumaryAuditSat1, total);

                this.lblResum.Text = summary;
                this.lblProcessingSummary.Visible = true;
                // Each count is followed by its localized label; these labels and images are
                // hidden again by btnClean_Click or by the catch block.
                this.lblSearchCreados.Text = created.ToString() + " " + Resources.SupplyTrack.PedimentosCreados;
                this.lblSearchNoCreados.Text = emptyc + " " + Resources.SupplyTrack.PedimentosNoCreados;
                this.lblSearchIncompletos.Text = incomplete + " " + Resources.SupplyTrack.PedimentosIncompletosDatos;
                imgSearchCreados.Visible = true;
                imgSearchNoCreados.Visible = true;
                imgSearchIncompletos.Visible = true;
                lblSearchMsgCreated.Visible = true;
                // A trailing space separates the message from the link that follows it.
                lblSearchMsgCreated.Text = Resources.SupplyTrack.CreateMissingDocuments + " ";

                // The popup URL carries the finder's filter values as query parameters; when no
                // filter is set UrlPop_addPEdimentos returns an empty string and the bare page
                // name remains.
                string concatenar = "Pop_AddPedimentosFromSAT.aspx" + UrlPop_addPEdimentos(finder);
                hlSearchViewCreated.Visible = true;
                // The URL ends up inside a single-quoted JavaScript string literal, so
                // JavaScriptStringEncode escapes quotes and backslashes before it goes into the
                // onclick attribute that calls the client function OpenPopPedimentos.
                hlSearchViewCreated.Attributes["onclick"] = string.Format("javascript:OpenPopPedimentos('{0}')", HttpUtility.JavaScriptStringEncode(concatenar));

                return result;
            }
            catch (Exception ex)
            {
                // Hides every summary element that the success path shows, so the summary of an
                // earlier search does not stay next to the error.
                this.lblResum.Visible = false;
                this.lblProcessingSummary.Visible = false;
                imgSearchCreados.Visible = false;
                imgSearchNoCreados.Visible = false;
                imgSearchIncompletos.Visible = false;
                lblSearchMsgCreated.Visible = false;
                hlSearchViewCreated.Visible = false;

                // The exception message goes to the search error label, and null is returned as
                // the root table.
                this.lblSearchError.Text = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Builds a query string from the finder's non-null filters in a fixed order. The first
        /// parameter added starts with '?' and every later one with '&amp;', decided by whether uri
        /// is still empty. Example: Patente null, Numero "123" and Aduana "470" give
        /// "?Numero=123&amp;Aduana=470". Each value is URL-encoded through EncodeQueryValue.
        /// </summary>
        protected string UrlPop_addPEdimentos(SATPedimentoFinder finder)
        {
            string uri = string.Empty;
            // A null value is left out; any non-null value adds its parameter, even when the
            // encoded text is empty.
            if (finder.Patente != null)
                uri += string.Format("?Patente={0}", EncodeQueryValue(finder.Patente));
            if (finder.Numero != null)
                uri += uri.Equals("") ? string.Format("?Numero={0}", EncodeQueryValue(finder.Numero)) : string.Format("&Numero={0}", EncodeQueryValue(finder.Numero));
            if (finder.Aduana != null)
                uri += uri.Equals("") ? string.Format("?Aduana={0}", EncodeQueryValue(finder.Aduana)) : string.Format("&Aduana={0}", EncodeQueryValue(finder.Aduana));
            if (finder.DataSource != null)
                uri += uri.Equals("") ? string.Format("?DataSource={0}", EncodeQueryValue(finder.DataSource)) : string.Format("&DataSource={0}", EncodeQueryValue(finder.DataSource));
            // The payment dates are written only as a pair: when either bound is null, neither
            // parameter is added.
            if ((finder.FechaPagoInicial != null && finder.FechaPagoFinal != null))
                uri += uri.Equals("") ? string.Format("?FechaPagoInicial={0}&FechaPagoFinal={1}", EncodeQueryValue(finder.FechaPagoInicial), EncodeQueryValue(finder.FechaPagoFinal)) :
                    string.Format("&FechaPagoInicial={0}&FechaPagoFinal={1}", EncodeQueryValue(finder.FechaPagoInicial), EncodeQueryValue(finder.FechaPagoFinal));
            if (finder.ClaveDocumento != null)
                uri += uri.Equals("") ? string.Format("?ClaveDocumento={0}", EncodeQueryValue(finder.ClaveDocumento)) : string.Format("&ClaveDocumento={0}", EncodeQueryValue(finder.ClaveDocumento));
            if (finder.ClaveTipoOperacion != null)
                uri += uri.Equals("") ? string.Format("?ClaveTipoOperacion={0}", EncodeQueryValue(finder.ClaveTipoOperacion)) : string.Format("&ClaveTipoOperacion={0}", EncodeQueryValue(finder.ClaveTipoOperacion));
            if (finder.ReferenceGLOSADataStage != null)
                uri += uri.Equals("") ? string.Format("?ReferenceGLOSADataStage={0}", EncodeQueryValue(finder.ReferenceGLOSADataStage)) : string.Format("&ReferenceGLOSADataStage={0}", EncodeQueryValue(finder.ReferenceGLOSADataStage));
            // Returns an empty string when every filter is null.
            return uri;
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string and formats other values with the
        /// current culture; UrlEncode then escapes characters that would break the query string,
        /// e.g. a space becomes '+'.
        /// </summary>
        private static string EncodeQueryValue(object value)
        {
            return HttpUtility.UrlEncode(Convert.ToString(value));
        }




        /// <summary>
        /// Called by the tree control when a row is expanded. The row key is split on '|' into up
        /// to four parts: left id, right id, item position and section tag. The parent table's Name
        /// then selects the builder: the root table opens the section list, the section list opens
        /// a section by its tag, and an index table with a position opens the detail of that item.
        /// </summary>
        protected TableModel request_child(TableTreeControl sender, TableModel parent, object key)
        {
            // A null key becomes an empty string, which Split turns into one empty part, so index
            // has at least one element.
            string[] index = (key ?? "").ToString().Split('|');
            int? idSATPedimento = null;
            int? idPedimento = null;
            int? subIndex = null;
            string last_row = null;

            // Each part is read only if present. Keys from the root table have two parts, section
            // list keys have four with an empty third part, and item index keys have three.
            if (index.Length >= 1)
            {
                idSATPedimento = Transform.ToInt32(index[0]);
            }
            if (index.Length >= 2)
            {
                // Named idPedimento here but passed on as IdPrepedimento; it holds the right-side
                // id from the key.
                idPedimento = Transform.ToInt32(index[1]);
            }
            if (index.Length >= 3)
            {
                subIndex = Transform.ToInt32(index[2]);
            }
            if (index.Length >= 4)
            {
                // Fourth part is the section tag written by GeneratePedimentoIndice;
                // "15|22||PedimentoTasasIndice" gives the tag PedimentoTasasIndice.
                last_row = index[3];
            }

            // Expanding a root row opens the section list for that pair, whatever other parts the
            // key has.
            if (parent.Name == "PedimentoResultado")
            {
                return this.GeneratePedimentoIndice(idSATPedimento, idPedimento);
            }
            else if (parent.Name == "PedimentoIndice" && last_row != null)
            {
                // Each tag written by GeneratePedimentoIndice maps to the builder of that section;
                // a tag that matches none falls through to the final return null. Adding a section
                // means adding both its row in GeneratePedimentoIndice and its tag here.
                if (last_row == "PedimentoDatos")
                {
                    return this.GeneratePedimentoDatos(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoTransporteIndice")
                {
                    return this.GeneratePedimentoTransporteIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoGuiaIndice")
                {
                    return this.GeneratePedimentoGuiaIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoContenedorIndice")
                {
                    return this.GeneratePedimentoContenedorIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoFacturaIndice")
                {
                    return this.GeneratePedimentoFacturaIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoFechaIndice")
                {
                    return this.GeneratePedimentoFechaIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoCasosIndice")
                {
                    return this.GeneratePedimentoCasosIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoCuentasIndice")
                {
                    return this.GeneratePedimentoCuentasIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoTasasIndice")
                {
                    return this.GeneratePedimentoTasasIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoContribucionesIndice")
                {
                    return this.GeneratePedimentoContribucionesIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoObservaciones")
                {
                    return this.GeneratePedimentoObservaciones(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoDescargoIndice")
                {
                    return this.GeneratePedimentoDescargoIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoDestinatarioIndice")
                {
                    return this.GeneratePedimentoDestinatarioIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PartidaDatosIndice")
                {
                    return this.GeneratePartidaDatosIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PartidaMercanciasIndice")
                {
                    return this.GeneratePartidaMercanciasIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PartidaPermisoIndice")
                {
                    return this.GeneratePartidaPermisoIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PartidaCasosIndice")
                {
                    return this.GeneratePartidaCasosIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PartidaCuentasIndice")
                {
                    return this.GeneratePartidaCuentasIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PartidaTasasIndice")
                {
                    return this.GeneratePartidaTasasIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PartidaContribucionesIndice")
                {
                    return this.GeneratePartidaContribucionesIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PartidaObservaciones")
                {
                    return this.GeneratePartidaObservaciones(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoRectificacion")
                {
                    return this.GeneratePedimentoRectificacion(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoDiferenciasIndice")
                {
                    return this.GeneratePedimentoDiferenciasIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PartidaIncidenciasIndice")
                {
                    return this.GeneratePartidaIncidenciasIndice(idSATPedimento, idPedimento);
                }
                else if (last_row == "PedimentoSeleccionIndice")
                {
                    return this.GeneratePedimentoSeleccionIndice(idSATPedimento, idPedimento);
                }
            }
            else if (subIndex.HasValue)
            {
                // Item rows carry their list position as the third key part. Example: key
                // "15|22|3" under the table named "PedimentoTasasIndice" opens
                // GeneratePedimentoTasas with parts "15" and "22", read through Transform.ToInt32,
                // as the ids and 3 as the position. The parent Name has to equal the Name set by
                // the matching index builder.
                if (parent.Name == "PartidaCasosIndice")
                {
                    return this.GeneratePartidaCasos(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PartidaContribucionesIndice")
                {
                    return this.GeneratePartidaContribuciones(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PartidaCuentasIndice")
                {
                    return this.GeneratePartidaCuentas(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PartidaDatosIndice")
                {
                    return this.GeneratePartidaDatos(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PartidaIncidenciasIndice")
                {
                    return this.GeneratePartidaIncidencias(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PartidaMercanciasIndice")
                {
                    return this.GeneratePartidaMercancias(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PartidaPermisoIndice")
                {
                    return this.GeneratePartidaPermiso(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PartidaTasasIndice")
                {
                    return this.GeneratePartidaTasas(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoCasosIndice")
                {
                    return this.GeneratePedimentoCasos(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoContenedorIndice")
                {
                    return this.GeneratePedimentoContenedor(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoContribucionesIndice")
                {
                    return this.GeneratePedimentoContribuciones(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoCuentasIndice")
                {
                    return this.GeneratePedimentoCuentas(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoDescargoIndice")
                {
                    return this.GeneratePedimentoDescargo(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoDestinatarioIndice")
                {
                    return this.GeneratePedimentoDestinatario(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoDiferenciasIndice")
                {
                    return this.GeneratePedimentoDiferencias(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoFacturaIndice")
                {
                    return this.GeneratePedimentoFactura(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoFechaIndice")
                {
                    return this.GeneratePedimentoFecha(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoGuiaIndice")
                {
                    return this.GeneratePedimentoGuia(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoSeleccionIndice")
                {
                    return this.GeneratePedimentoSeleccion(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoTasasIndice")
                {
                    return this.GeneratePedimentoTasas(idSATPedimento, idPedimento, subIndex.Value);
                }
                else if (parent.Name == "PedimentoTransporteIndice")
                {
                    return this.GeneratePedimentoTransporte(idSATPedimento, idPedimento, subIndex.Value);
                }
            }
            // Reached for an unknown table name, for a section list row whose tag matches nothing,
            // and for an index row without a position.
            return null;
        }

        /// <summary>
        /// Builds the fixed list of sections for one pair: each row shows a section title and a
        /// status image and is keyed "leftId|rightId||Tag" so request_child can open that section.
        /// Sections with a status query take the Status of the pair or pair list returned by the
        /// data layer; the others show the None image.
        /// </summary>
        private TableModel GeneratePedimentoIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            TableModel result = new TableModel();
            result.Name = "PedimentoIndice";
            result.Title = Resources.SupplyTrack.GLOSAFilesofImportExport;
            result.AddColumn(Resources.SupplyTrack.File);
            result.AddColumn("");

            TableModelRow row;
            // The pair's overall status goes on the general data row, and its left record supplies
            // the data source stored below.
            AuditedPair<SATPedimento, SATPedimento> pedimento = bll.GetPedimento_SAT_ML(IdSATPedimento, IdPrepedimento);

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoDatos");
            row.AddCell(Resources.SupplyTrack.GeneralData501);
            row.AddCell(this.get_semaphore_image(pedimento.Status));
            // Stores the left record's data source character, or '\0' when the left side is
            // missing, in ViewState. It has to be written before the invoice row below, and the
            // invoice index and detail builders read it again on later postbacks; without it
            // ViewState["DataSourceV"] is null and their ToString call throws.
            this.ViewState["DataSourceV"] = pedimento.LeftValue != null ? pedimento.LeftValue.DataSource : '\0';


            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoTransporteIndice");
            row.AddCell(Resources.SupplyTrack.MerchandiseTransport502);
            // Transport, guides, containers and the other sections built with SemaphoreStatus.None
            // have no status query and show the None image.
            row.AddCell(this.get_semaphore_image(SemaphoreStatus.None));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoGuiaIndice");
            row.AddCell(Resources.SupplyTrack.TransportDocument503);
            row.AddCell(this.get_semaphore_image(SemaphoreStatus.None));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoContenedorIndice");
            row.AddCell(Resources.SupplyTrack.Containers504);
            row.AddCell(this.get_semaphore_image(SemaphoreStatus.None));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoFacturaIndice");
            row.AddCell(Resources.SupplyTrack.Invoices505);
            // The invoice index table is built here only to count its rows, i.e. pairs with a left
            // invoice. With at least one row the Status of the invoice pair list is shown,
            // otherwise None; the invoice query runs twice for this row.
            if (this.GeneratePedimentoFacturaIndice(IdSATPedimento, IdPrepedimento).Rows.Count > 0)
                row.AddCell(this.get_semaphore_image(bll.GetPedimentoFactura_SAT_ML(IdSATPedimento, IdPrepedimento, this.ViewState["DataSourceV"].ToString()).Status));
            else
                row.AddCell(this.get_semaphore_image(SemaphoreStatus.None));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoFechaIndice");
            row.AddCell(Resources.SupplyTrack.FechasPedimento506);
            // Status of each queried section comes straight from the Status of the pair list the
            // data layer returns.
            row.AddCell(this.get_semaphore_image(bll.GetPedimentoFechas_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoCasosIndice");
            row.AddCell(Resources.SupplyTrack.CasosPedimento507);
            row.AddCell(this.get_semaphore_image(bll.GetPedimentoIdentificadores_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoCuentasIndice");
            row.AddCell(Resources.SupplyTrack.CuentasAduanerasPedimento508);
            row.AddCell(this.get_semaphore_image(SemaphoreStatus.None));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoTasasIndice");
            row.AddCell(Resources.SupplyTrack.TasasPedimento509);
            row.AddCell(this.get_semaphore_image(bll.GetPedimentoTasa_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoContribucionesIndice");
            row.AddCell(Resources.SupplyTrack.ContribucionesPedimento510);
            row.AddCell(this.get_semaphore_image(bll.GetPedimentoContribuciones_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoObservaciones");
            row.AddCell(Resources.SupplyTrack.ObservacionesPedimento511);
            row.AddCell(this.get_semaphore_image(bll.GetPedimentObservaciones_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoDescargoIndice");
            row.AddCell(Resources.SupplyTrack.DescargosMercancia512);
            row.AddCell(this.get_semaphore_image(bll.GetPedimentoDescargos_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoDestinatarioIndice");
            row.AddCell(Resources.SupplyTrack.DestinatariosMercancia520);
            row.AddCell(this.get_semaphore_image(SemaphoreStatus.None));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PartidaDatosIndice");
            row.AddCell(Resources.SupplyTrack.Partidas551);
            row.AddCell(this.get_semaphore_image(bll.GetPedimentoPartidas_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PartidaMercanciasIndice");
            row.AddCell(Resources.SupplyTrack.Mercancias552);
            row.AddCell(this.get_semaphore_image(SemaphoreStatus.None));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PartidaPermisoIndice");
            row.AddCell(Resources.SupplyTrack.PermisosPartida553);
            row.AddCell(this.get_semaphore_image(SemaphoreStatus.None));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PartidaCasosIndice");
            row.AddCell(Resources.SupplyTrack.CasosPartida554);
            row.AddCell(this.get_semaphore_image(bll.GetPedimentoPartidaIdentificadores_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PartidaCuentasIndice");
            row.AddCell(Resources.SupplyTrack.CuentasAduanerasGarantía555);
            row.AddCell(this.get_semaphore_image(SemaphoreStatus.None));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PartidaTasasIndice");
            row.AddCell(Resources.SupplyTrack.TasasContribuciones556);
            row.AddCell(this.get_semaphore_image(bll.GetPedimentoPartidaTasa_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PartidaContribucionesIndice");
            row.AddCell(Resources.SupplyTrack.ContribucionesPartida557);
            row.AddCell(this.get_semaphore_image(bll.GetPedimentoPartidaContribuciones_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PartidaObservaciones");
            row.AddCell(Resources.SupplyTrack.ObervacionesPartida558);
            // Observations of the items get a status computed here from the pairs instead of one
            // from the data layer. A pair with text on both sides counts as same when the trimmed
            // texts match ignoring case; a pair with text on one side only counts as different.
            // The status ends Green when matches are found and no one-sided pair, Red when a
            // one-sided pair comes before any match, and Yellow when a one-sided pair follows a
            // match.
            SemaphoreStatus observacionStatus;
            observacionStatus = SemaphoreStatus.None;
            AuditedPairList<SATPartida, SATPartida> observacionPairs = bll.GetPedimentoPartidaObservaciones_SAT_ML(IdSATPedimento, IdPrepedimento);
            // An empty pair list keeps the None status.
            if (observacionPairs.Count > 0)
            {
                int sameValuesFound = 0;
                int differentValuesFound = 0;
                int n;

                for (n = 0; n < observacionPairs.Count; n++)
                {
                    // Pairs that have both records and text on both sides.
                    if (observacionPairs[n].LeftValue != null &&
                        observacionPairs[n].RightValue != null &&
                        observacionPairs[n].LeftValue.Observaciones != null &&
                        observacionPairs[n].RightValue.Observaciones != null)
                    {
                        string leftObsColumn = observacionPairs[n].LeftValue.Observaciones;
                        string rightObsColumn = observacionPairs[n].RightValue.Observaciones;
                        if (leftObsColumn != null && rightObsColumn != null)
                        {
                            string trimmedLeftColumn = leftObsColumn.Trim();
                            string trimmedRightColumn = rightObsColumn.Trim();

                            // Example: " Note" and "note " match after Trim and the
                            // case-insensitive comparison. Texts that differ change neither
                            // counter nor status, so a list made only of such pairs stays None.
                            if (trimmedRightColumn.Equals(trimmedLeftColumn, StringComparison.OrdinalIgnoreCase) == true)
                            {
                                observacionStatus = SemaphoreStatus.Green;
                                // A match before any one-sided pair adds to sameValuesFound; a
                                // match after one sets Yellow and ends the scan without counting.
                                if (differentValuesFound == 0)
                                {
                                    sameValuesFound++;
                                }
                                else
                                {
                                    observacionStatus = SemaphoreStatus.Yellow;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            observacionStatus = SemaphoreStatus.Yellow;
                            break;
                        }
                    }
                    else if ((observacionPairs[n].LeftValue != null && observacionPairs[n].LeftValue.Observaciones != null) ||
                        (observacionPairs[n].RightValue != null && observacionPairs[n].RightValue.Observaciones != null))
                    {
                        // A pair with text on one side only. Before any match,
                        // differentValuesFound rises by two in all; after a match the status turns
                        // Yellow and the scan stops.
                        observacionStatus = SemaphoreStatus.Red;
                        differentValuesFound++;
                        if (sameValuesFound == 0)
                        {
                            differentValuesFound += 1;
                        }
                        else
                        {
                            observacionStatus = SemaphoreStatus.Yellow;
                            break;
                        }
                    }
                }
                // After the loop the counters settle the status. Examples: [match, match] gives
                // same 2, different 0 and Green; [one-sided] gives different 2 and Red;
                // [one-sided, match] stops at the match with same still 0, so Red; [match,
                // one-sided] stops with same 1 and different 1, neither check applies and Yellow
                // stays.
                if (sameValuesFound > 0 && differentValuesFound == 0)
                {
                    observacionStatus = SemaphoreStatus.Green;
                }
                if (differentValuesFound > 0 && sameValuesFound == 0)
                {
                    observacionStatus = SemaphoreStatus.Red;
                }
            }
            // The computed status is rendered like the statuses from the data layer.
            row.AddCell(this.get_semaphore_image(observacionStatus));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoRectificacion");
            row.AddCell(Resources.SupplyTrack.Rectificaciones701);
            row.AddCell(this.get_semaphore_image(bll.GetPedimentoRectificacion_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoDiferenciasIndice");
            row.AddCell(Resources.SupplyTrack.DiferenciaContribucionesPedimento702);
            row.AddCell(this.get_semaphore_image(bll.GetPedimentoDiferenciasContribuciones_SAT_ML(IdSATPedimento, IdPrepedimento).Status));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PartidaIncidenciasIndice");
            row.AddCell(Resources.SupplyTrack.IncidenciasReconocimientoAduanero);
            row.AddCell(this.get_semaphore_image(SemaphoreStatus.None));

            row = result.AddRow(IdSATPedimento + "|" + IdPrepedimento + "||PedimentoSeleccionIndice");
            row.AddCell(Resources.SupplyTrack.SeleccionAutomatizada);
            row.AddCell(this.get_semaphore_image(SemaphoreStatus.None));

            return result;
        }

        /// <summary>
        /// Compares the general data of a pair field by field, drawing on both the pedimento record
        /// and its header record. Text fields use null for a missing side, which shows
        /// NoRelatedData; numeric header fields use 0 instead, so a missing header shows 0 and is
        /// passed to the comparison as 0.
        /// </summary>
        private TableModel GeneratePedimentoDatos(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPair<SATPedimento, SATPedimento> pedimento = bll.GetPedimento_SAT_ML(IdSATPedimento, IdPrepedimento);
            AuditedPair<SATPedimentoEncabezado, SATPedimentoEncabezado> encabezado = bll.GetPedimentoEncabezado_SAT_ML(IdSATPedimento, IdPrepedimento);
            SATPedimento leftSAT = pedimento.LeftValue;
            SATPedimento rightML = pedimento.RightValue;
            SATPedimentoEncabezado leftSATE = encabezado.LeftValue;
            SATPedimentoEncabezado rightMLE = encabezado.RightValue;
            TableModel result = new TableModel();
            result.Name = "PedimentoDatos";
            // The title is four resource strings joined by spaces; the detail builders below
            // follow the same pattern with their own section title.
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.GeneralData501, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            // Three columns, filled in this order by add_field_row: field name, left value and
            // right value.
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);
            add_field_row(result, Resources.SupplyTrack.Code, leftSAT != null ? leftSAT.ClaveDocumento : null, rightML != null ? rightML.ClaveDocumento : null);
            add_field_row(result, Resources.SupplyTrack.SectionCustomsEntry, leftSAT != null ? leftSAT.AduanaDespacho : null, rightML != null ? rightML.AduanaDespacho : null);
            add_field_row(result, Resources.SupplyTrack.CurpContributor, leftSATE != null ? leftSATE.CurpContribuyente : null, rightMLE != null ? rightMLE.CurpContribuyente : null);
            add_field_row(result, Resources.SupplyTrack.RFC, leftSAT != null ? leftSAT.RfcContribuyente : null, rightML != null ? rightML.RfcContribuyente : null);
            add_field_row(result, Resources.SupplyTrack.CurpCustomBroker, leftSATE != null ? leftSATE.CurpAgenteAduanal : null, rightMLE != null ? rightMLE.CurpAgenteAduanal : null);
            add_field_row(result, Resources.SupplyTrack.DocumentaryAuditReport_OperationType, leftSAT != null ? leftSAT.ClaveTipoOperacion : null, rightML != null ? rightML.ClaveTipoOperacion : null);
            add_field_row(result, Resources.SupplyTrack.ExchangeType, leftSATE != null ? leftSATE.TipoCambio : 0, rightMLE != null ? rightMLE.TipoCambio : 0);
            add_field_row(result, Resources.SupplyTrack.TotalPackages, leftSATE != null ? leftSATE.TotalEmbalajes : 0, rightMLE != null ? rightMLE.TotalEmbalajes : 0);
            add_field_row(result, Resources.SupplyTrack.TotalFreight, leftSATE != null ? leftSATE.TotalFletes : 0, rightMLE != null ? rightMLE.TotalFletes : 0);
            add_field_row(result, Resources.SupplyTrack.TotalInsurances, leftSATE != null ? leftSATE.TotalSeguros : 0, rightMLE != null ? rightMLE.TotalSeguros : 0);
            add_field_row(result, Resources.SupplyTrack.OtrosIncremental, leftSATE != null ? leftSATE.TotalOtrosIncrementables : 0, rightMLE != null ? rightMLE.TotalOtrosIncrementables : 0);
            add_field_row(result, Resources.SupplyTrack.TotalDeductible, leftSATE != null ? leftSATE.TotalOtrosDeducibles : 0, rightMLE != null ? rightMLE.TotalOtrosDeducibles : 0);
            add_field_row(result, Resources.SupplyTrack.GrossWeight, leftSATE != null ? leftSATE.PesoBrutoMercancia : 0, rightMLE != null ? rightMLE.PesoBrutoMercancia : 0);
            add_field_row(result, Resources.SupplyTrack.OutputTransport, leftSATE != null ? leftSATE.ClaveTransporteSalida : null, rightMLE != null ? rightMLE.ClaveTransporteSalida : null);
            add_field_row(result, Resources.SupplyTrack.TransportationInputOutput, leftSATE != null ? leftSATE.ClaveTransporteEntrada : null, rightMLE != null ? rightMLE.ClaveTransporteEntrada : null);
            add_field_row(result, Resources.SupplyTrack.ArrivalTransport, leftSATE != null ? leftSATE.ClaveTransporteArribo : null, rightMLE != null ? rightMLE.ClaveTransporteArribo : null);
            add_field_row(result, Resources.SupplyTrack.DestinyMerchandise, leftSATE != null ? leftSATE.ClaveDestinoMercancia : null, rightMLE != null ? rightMLE.ClaveDestinoMercancia : null);
            add_field_row(result, Resources.SupplyTrack.ContributorName, leftSATE != null ? leftSATE.NombreContribuyente : null, rightMLE != null ? rightMLE.NombreContribuyente : null);
            add_field_row(result, Resources.SupplyTrack.ContributorStreet, leftSATE != null ? leftSATE.CalleContribuyente : null, rightMLE != null ? rightMLE.CalleContribuyente : null);
            add_field_row(result, Resources.SupplyTrack.ContributorCP, leftSATE != null ? leftSATE.CodigoPostalContribuyente : null, rightMLE != null ? rightMLE.CodigoPostalContribuyente : null);
            add_field_row(result, Resources.SupplyTrack.ContributorCity, leftSATE != null ? leftSATE.CiudadMunicipioContribuyente : null, rightMLE != null ? rightMLE.CiudadMunicipioContribuyente : null);
            add_field_row(result, Resources.SupplyTrack.ContributorCountry, leftSATE != null ? leftSATE.ClavePaisContribuyente : null, rightMLE != null ? rightMLE.ClavePaisContribuyente : null);
            add_field_row(result, Resources.SupplyTrack.ContributorState, leftSATE != null ? leftSATE.ClaveEntidadFederativaContribuyente : null, rightMLE != null ? rightMLE.ClaveEntidadFederativaContribuyente : null);
            
            // The label of the date row depends on the left record's operation type: "1" selects
            // ArrivingDate, "2" selects DateOfSubmission, and any other value or a missing left
            // record keeps ReceptionDate. A left record with a null ClaveTipoOperacion would throw
            // on Equals.
            string tag = Resources.SupplyTrack.ReceptionDate;
            if (leftSAT != null)
            {
                if (leftSAT.ClaveTipoOperacion.Equals("1"))
                    tag = Resources.SupplyTrack.ArrivingDate;
                else if (leftSAT.ClaveTipoOperacion.Equals("2"))
                    tag = Resources.SupplyTrack.DateOfSubmission;
            }
            add_field_row(result, tag, leftSATE != null ? leftSATE.FechaPresentacion : null, rightMLE != null ? rightMLE.FechaPresentacion : null);


            // Uses the long overload with MessagaUnaudited true, so a mismatch on the form type
            // shows in gray instead of red.
            add_field_row(result, Resources.SupplyTrack.ImpoExpoFormType, leftSATE != null ? leftSATE.ClaveTipoPedimento : null, null, rightMLE != null ? rightMLE.ClaveTipoPedimento : null, true);
            
            return result;
        }

        /// <summary>
        /// Index of transport entries: one row per pair, with the left values or, when the left
        /// side is missing, the right ones. Row keys are "leftId|rightId|i" with i the list
        /// position, which the detail builder uses to pick the same pair again.
        /// </summary>
        private TableModel GeneratePedimentoTransporteIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoTransporte, SATPedimentoTransporte> list = bll.GetPedimentoTransportes_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoTransporteIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.MerchandiseTransport502);
            result.AddColumn(Resources.SupplyTrack.TransportIdentifier);
            result.AddColumn(Resources.SupplyTrack.CarrierName);
            result.AddColumn(Resources.SupplyTrack.CarrierRFC);

            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoTransporte leftSAT = list[i].LeftValue;
                SATPedimentoTransporte rightML = list[i].RightValue;
                // The ids come from the items' own IdSATPedimento with an empty part for a missing
                // side, and i counts every pair, so keys match list positions.
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);

                // leftSAT ?? rightML takes the first non-null side; a pair with both sides null
                // would throw.
                row.AddCell((leftSAT ?? rightML).IdentificadorTransporte);
                row.AddCell((leftSAT ?? rightML).NombreTransportista);
                row.AddCell((leftSAT ?? rightML).RfcTransportista);
            }

            return result;
        }

        /// <summary>
        /// Detail of one transport entry: reloads the pair list and lays out the pair at the given
        /// position.
        /// </summary>
        private TableModel GeneratePedimentoTransporte(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoTransporte, SATPedimentoTransporte> list = bll.GetPedimentoTransportes_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoTransporte";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.MerchandiseTransport502, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);


            // A position past the end, e.g. 5 in a list of 3, leaves a table with headers only;
            // only this upper bound is checked. The lookup works when the data layer returns the
            // list in the same order as when the index was built.
            if (index < list.Count)
            {
                SATPedimentoTransporte leftSAT = list[index].LeftValue;
                SATPedimentoTransporte rightML = list[index].RightValue;
                // Every transport field uses the gray style for a mismatch.
                add_field_row(result, Resources.SupplyTrack.TransportIdentifier, leftSAT != null ? leftSAT.IdentificadorTransporte : null, null, rightML != null ? rightML.IdentificadorTransporte : null, true);
                add_field_row(result, Resources.SupplyTrack.CarrierName, leftSAT != null ? leftSAT.NombreTransportista : null, null, rightML != null ? rightML.NombreTransportista : null, true);
                add_field_row(result, Resources.SupplyTrack.CarrierRFC, leftSAT != null ? leftSAT.RfcTransportista : null, null, rightML != null ? rightML.RfcTransportista : null, true);
                add_field_row(result, Resources.SupplyTrack.CarrierCURP, leftSAT != null ? leftSAT.CurpTransportista : null, null, rightML != null ? rightML.CurpTransportista : null, true);
                add_field_row(result, Resources.SupplyTrack.CarrierCountry, leftSAT != null ? leftSAT.ClavePaisTransporte : null, null, rightML != null ? rightML.ClavePaisTransporte : null, true);
                add_field_row(result, Resources.SupplyTrack.carrierRegistered, leftSAT != null ? leftSAT.DomicilioTransportista : null, null, rightML != null ? rightML.DomicilioTransportista : null, true);
            }

            return result;
        }

        /// <summary>
        /// Index of transport documents, one row per pair with the guide number. Its Name is
        /// "PedimentoGuia", the same Name that GeneratePedimentoGuia gives its detail table.
        /// </summary>
        private TableModel GeneratePedimentoGuiaIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoGuia, SATPedimentoGuia> list = bll.GetPedimentoGuias_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoGuia";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.TransportDocument503);
            result.AddColumn(Resources.SupplyTrack.GuideNumber);
            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoGuia leftSAT = list[i].LeftValue;
                SATPedimentoGuia rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).NumeroGuiaManifiesto);
            }

            return result;
        }

        /// <summary>
        /// Detail of one transport document: guide number and type, both compared with the gray
        /// style.
        /// </summary>
        private TableModel GeneratePedimentoGuia(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoGuia, SATPedimentoGuia> list = bll.GetPedimentoGuias_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoGuia";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.TransportDocument503, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPedimentoGuia leftSAT = list[index].LeftValue;
                SATPedimentoGuia rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.GuideNumber, leftSAT != null ? leftSAT.NumeroGuiaManifiesto : null, null, rightML != null ? rightML.NumeroGuiaManifiesto : null, true);
                add_field_row(result, Resources.SupplyTrack.Type, leftSAT != null ? leftSAT.ClaveTipoGuia : null, null, rightML != null ? rightML.ClaveTipoGuia : null, true);
            }

            return result;
        }

        /// <summary>
        /// Index of containers showing the number and type of each pair.
        /// </summary>
        private TableModel GeneratePedimentoContenedorIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoContenedor, SATPedimentoContenedor> list = bll.GetPedimentoContenedores_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoContenedorIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.Containers504);
            result.AddColumn(Resources.SupplyTrack.ContainerNumber);
            result.AddColumn(Resources.SupplyTrack.ContainerType);

            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoContenedor leftSAT = list[i].LeftValue;
                SATPedimentoContenedor rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).NumeroContenedor);
                row.AddCell((leftSAT ?? rightML).ClaveTipoContenedor);
            }

            return result;
        }

        /// <summary>
        /// Detail of one container: number and type, compared with the gray style.
        /// </summary>
        private TableModel GeneratePedimentoContenedor(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoContenedor, SATPedimentoContenedor> list = bll.GetPedimentoContenedores_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoContenedor";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.Containers504, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPedimentoContenedor leftSAT = list[index].LeftValue;
                SATPedimentoContenedor rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.ContainerNumber, leftSAT != null ? leftSAT.NumeroContenedor : null, null, rightML != null ? rightML.NumeroContenedor : null, true);
                add_field_row(result, Resources.SupplyTrack.ContainerType, leftSAT != null ? leftSAT.ClaveTipoContenedor : null, null, rightML != null ? rightML.ClaveTipoContenedor : null, true);
            }

            return result;
        }

        /// <summary>
        /// Index of invoices. The query takes the data source stored in ViewState by
        /// GeneratePedimentoIndice as its third argument, so the section list has to be built
        /// before this table.
        /// </summary>
        private TableModel GeneratePedimentoFacturaIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoFactura, SATPedimentoFactura> list = bll.GetPedimentoFactura_SAT_ML(IdSATPedimento, IdPrepedimento, this.ViewState["DataSourceV"].ToString());
            TableModel result = new TableModel();
            result.Name = "PedimentoFacturaIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.Invoices505);
            result.AddColumn(Resources.SupplyTrack.InvoiceNumber);
            result.AddColumn(Resources.SupplyTrack.InvoiceDate);
            result.AddColumn(Resources.SupplyTrack.Supplier);
            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoFactura leftSAT = list[i].LeftValue;
                SATPedimentoFactura rightML = list[i].RightValue;
                // Only pairs with a left invoice get a row, but i still counts every pair, so keys
                // keep list positions and can skip numbers. Example: pairs [both sides, right
                // only, left only] give rows with positions 0 and 2, and GeneratePedimentoFactura
                // later opens list[0] and list[2].
                if (leftSAT != null)
                {
                    TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                        + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);

                    row.AddCell(leftSAT.NumeroFactura);
                    row.AddCell(leftSAT.FechaFacturacion);
                    row.AddCell(leftSAT.ProveedorMercancia);
                }
            }

            return result;
        }

        /// <summary>
        /// Detail of one invoice: reloads the same list with the stored data source and lays out
        /// the pair at the given position. The first fields and both amounts show a mismatch in
        /// red; the address fields use the gray style.
        /// </summary>
        private TableModel GeneratePedimentoFactura(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoFactura, SATPedimentoFactura> list = bll.GetPedimentoFactura_SAT_ML(IdSATPedimento, IdPrepedimento, this.ViewState["DataSourceV"].ToString());
            TableModel result = new TableModel();
            result.Name = "PedimentoFactura";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.Invoices505, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);
            if (index < list.Count)
            {
                SATPedimentoFactura leftSAT = list[index].LeftValue;
                SATPedimentoFactura rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.InvoiceNumber, leftSAT != null ? leftSAT.NumeroFactura : null, rightML != null ? rightML.NumeroFactura : null);
                add_field_row(result, Resources.SupplyTrack.Currency, leftSAT != null ? leftSAT.ClaveMoneda : null, rightML != null ? rightML.ClaveMoneda : null);
                add_field_row(result, Resources.SupplyTrack.KeyInvoice, leftSAT != null ? leftSAT.ClaveTerminoFacturacion : null, rightML != null ? rightML.ClaveTerminoFacturacion : null);
                add_field_row(result, Resources.SupplyTrack.InvoiceDate, leftSAT != null ? leftSAT.FechaFacturacion : null, rightML != null ? rightML.FechaFacturacion : null);
                add_field_row(result, Resources.SupplyTrack.SupplierRFC, leftSAT != null ? leftSAT.IdentificadorFiscalProveedor : null, rightML != null ? rightML.IdentificadorFiscalProveedor : null);
                // Amounts go through add_field_currency_row, which compares them with
                // IsValidCurrency; a missing side is passed as 0 and so shows 0 rather than
                // NoRelatedData.
                add_field_currency_row(result, Resources.SupplyTrack.DollarValue, leftSAT != null ? leftSAT.ValorDolares : 0, rightML != null ? rightML.ValorDolares : 0);
                add_field_currency_row(result, Resources.SupplyTrack.ForeignCurrencyValue, leftSAT != null ? leftSAT.ValorMonedaExtranjera : 0, rightML != null ? rightML.ValorMonedaExtranjera : 0);
                add_field_row(result, Resources.SupplyTrack.InvoiceCountry, leftSAT != null ? leftSAT.ClavePaisFacturacion : null, null, rightML != null ? rightML.ClavePaisFacturacion : null, true);
                add_field_row(result, Resources.SupplyTrack.InvoiceState, leftSAT != null ? leftSAT.ClaveEntidadFederativaFacturacion : null, null, rightML != null ? rightML.ClaveEntidadFederativaFacturacion : null, true);
                add_field_row(result, Resources.SupplyTrack.SupplierStreet, leftSAT != null ? leftSAT.CalleDomicilioProveedor : null, null, rightML != null ? rightML.CalleDomicilioProveedor : null, true);
                add_field_row(result, Resources.SupplyTrack.SupplierCP, leftSAT != null ? leftSAT.CodigoPostalProveedor : null, null, rightML != null ? rightML.CodigoPostalProveedor : null, true);
                add_field_row(result, Resources.SupplyTrack.SupplierCity, leftSAT != null ? leftSAT.MunicipioCiudadProveedor : null, null, rightML != null ? rightML.MunicipioCiudadProveedor : null, true);
            }

            return result;
        }

        /// <summary>
        /// Index of dates, shown in three groups: pairs with a date on both sides, then left-only
        /// pairs with a date, then right-only pairs with a date. Pairs with both records but a date
        /// missing on either side are left out, as are one-sided pairs without a date.
        /// </summary>
        private TableModel GeneratePedimentoFechaIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoFecha, SATPedimentoFecha> list = bll.GetPedimentoFechas_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoFechaIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.FechasPedimento506);
            result.AddColumn(Resources.SupplyTrack.OperationDate);
            int count1 = 0;
            int count2 = 0;
            int count3 = 0;
            // New list that receives the selected pairs in display order; the original list is
            // only read.
            AuditedPairList<SATPedimentoFecha, SATPedimentoFecha> ordered = new AuditedPairList<SATPedimentoFecha, SATPedimentoFecha>();
            count3 = list.Count;
            foreach (AuditedPair<SATPedimentoFecha, SATPedimentoFecha> desc in list)
            {
                var element = desc;
                SATPedimentoFecha leftSAT = element.LeftValue;
                SATPedimentoFecha rightML = element.RightValue;
                // First pass: pairs with both records and a date on each side.
                if (leftSAT != null && leftSAT.FechaOperacion != null && rightML != null && rightML.FechaOperacion != null)
                {
                    ordered.Add(element);
                }
            }

            foreach (AuditedPair<SATPedimentoFecha, SATPedimentoFecha> desc in list)
            {
                var element = desc;
                SATPedimentoFecha leftSAT = element.LeftValue;
                SATPedimentoFecha rightML = element.RightValue;
                // Second pass: left-only pairs; only those with a date go into the ordered list.
                if (leftSAT != null && rightML == null)
                {
                    if (leftSAT.FechaOperacion != null)
                        ordered.Add(element);
                    count2++;
                }
            }
            foreach (AuditedPair<SATPedimentoFecha, SATPedimentoFecha> desc in list)
            {
                var element = desc;
                SATPedimentoFecha leftSAT = element.LeftValue;
                SATPedimentoFecha rightML = element.RightValue;
                // Third pass: right-only pairs, again only those with a date.
                if (leftSAT == null && rightML != null)
                {
                    if (rightML.FechaOperacion != null)
                        ordered.Add(element);
                    count1++;
                }
            }
            int con1 = 0;
            int con2 = 0;
            int con3 = 0;
            // Rows for the ordered list. The first two groups get keys ending in the running
            // counter con1 (0, 1, 2, ...), which counts rows in display order, not positions in
            // the original list. Right-only rows end in the right record's ClaveTipoFecha instead,
            // which GeneratePedimentoFecha compares with ClaveTipoFecha values when it gets no
            // left id.
            foreach (AuditedPair<SATPedimentoFecha, SATPedimentoFecha> item in ordered)
            {
                SATPedimentoFecha leftSAT = item.LeftValue;
                SATPedimentoFecha rightML = item.RightValue;
                if ((leftSAT != null && leftSAT.FechaOperacion != null) || (rightML != null && rightML.FechaOperacion != null))
                {
                    if (leftSAT != null && leftSAT.FechaOperacion != null && rightML != null && rightML.FechaOperacion != null)
                    {
                        TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                        + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + con1);
                        con1++;
                        row.AddCell((leftSAT ?? rightML).FechaOperacion);
                    }
                    else if (leftSAT != null && leftSAT.FechaOperacion != null && rightML == null)
                    {
                        TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                        + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + con1);
                        con1++;
                        row.AddCell((leftSAT ?? rightML).FechaOperacion);
                    }
                    else if (leftSAT == null && rightML != null && rightML.FechaOperacion != null)
                    {
                        // Example: a right-only date with ClaveTipoFecha "7" and right id 22 gets
                        // the key "|22|7".
                        TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                        + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + rightML.ClaveTipoFecha);
                        
                        con2++;
                        row.AddCell((leftSAT ?? rightML).FechaOperacion);
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// Detail of one date. When no left id is given, the list is scanned for the first pair
        /// whose right ClaveTipoFecha differs from the position written as text; that pair is
        /// removed, the position becomes 0 and the scan stops. Example: right types ["3", "5"] with
        /// position 3 remove the "5" pair and show list[0]; ["5", "3"] remove the first pair and
        /// show the "3" pair, now at position 0.
        /// </summary>
        private TableModel GeneratePedimentoFecha(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoFecha, SATPedimentoFecha> list = bll.GetPedimentoFechas_SAT_ML(IdSATPedimento, IdPrepedimento);
            // In this branch every pair read before the removal needs a right record, since
            // RightValue is used without a null check.
            if(IdSATPedimento == null)
                for (int i = 0; i < list.Count; i++)
                    if (list[i].RightValue.ClaveTipoFecha != index.ToString())
                    {
                        list.RemoveAt(i);
                        index = 0;
                        break;
                    }
            TableModel result = new TableModel();
            result.Name = "PedimentoFecha";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.FechasPedimento506, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);
            // Type of date and date are compared with red for a mismatch.
            if (index < list.Count)
            {
                SATPedimentoFecha leftSAT = list[index].LeftValue;
                SATPedimentoFecha rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.TypeDate, leftSAT != null ? leftSAT.ClaveTipoFecha : null, rightML != null ? rightML.ClaveTipoFecha : null);
                add_field_row(result, Resources.SupplyTrack.OperationDate, leftSAT != null ? leftSAT.FechaOperacion : null, rightML != null ? rightML.FechaOperacion : null);
            }

            return result;
        }

        /// <summary>
        /// Index of identifier cases of the form, one row per pair with its key.
        /// </summary>
        private TableModel GeneratePedimentoCasosIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoIdentificador, SATPedimentoIdentificador> list = bll.GetPedimentoIdentificadores_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoCasosIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.CasosPedimento507);
            result.AddColumn(Resources.SupplyTrack.KeyCase);
            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoIdentificador leftSAT = list[i].LeftValue;
                SATPedimentoIdentificador rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).ClaveIdentificador);
            }

            return result;
        }

        /// <summary>
        /// Detail of one case: the key and three complements, compared with red for a mismatch.
        /// </summary>
        private TableModel GeneratePedimentoCasos(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoIdentificador, SATPedimentoIdentificador> list = bll.GetPedimentoIdentificadores_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoCasos";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.CasosPedimento507, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPedimentoIdentificador leftSAT = list[index].LeftValue;
                SATPedimentoIdentificador rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.KeyCase, leftSAT != null ? leftSAT.ClaveIdentificador : null, rightML != null ? rightML.ClaveIdentificador : null);
                // Labels number the complements by appending 1, 2 or 3 to the Complement resource
                // text.
                add_field_row(result, string.Format("{0} 1", Resources.SupplyTrack.Complement), leftSAT != null ? leftSAT.Complemento1 : null, rightML != null ? rightML.Complemento1 : null);
                add_field_row(result, string.Format("{0} 2", Resources.SupplyTrack.Complement), leftSAT != null ? leftSAT.Complemento2 : null, rightML != null ? rightML.Complemento2 : null);
                add_field_row(result, string.Format("{0} 3", Resources.SupplyTrack.Complement), leftSAT != null ? leftSAT.Complemento3 : null, rightML != null ? rightML.Complemento3 : null);
            }

            return result;
        }

        /// <summary>
        /// Index of customs accounts with account number and certificate folio.
        /// </summary>
        private TableModel GeneratePedimentoCuentasIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoCuentaAduanera, SATPedimentoCuentaAduanera> list = bll.GetPedimentoCuentaAduanera_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoCuentasIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.CuentasAduanerasPedimento508);
            result.AddColumn(Resources.SupplyTrack.AccountNumber);
            result.AddColumn(Resources.SupplyTrack.FolioAccountPartida);
            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoCuentaAduanera leftSAT = list[i].LeftValue;
                SATPedimentoCuentaAduanera rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).NumeroCuenta);
                row.AddCell((leftSAT ?? rightML).FolioConstancia);
            }

            return result;
        }

        /// <summary>
        /// Detail of one customs account; every field shows a mismatch in red.
        /// </summary>
        private TableModel GeneratePedimentoCuentas(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoCuentaAduanera, SATPedimentoCuentaAduanera> list = bll.GetPedimentoCuentaAduanera_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoCuentas";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.CuentasAduanerasPedimento508, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);
            if (index < list.Count)
            {
                SATPedimentoCuentaAduanera leftSAT = list[index].LeftValue;
                SATPedimentoCuentaAduanera rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.issuingInstitutionCustom, leftSAT != null ? leftSAT.ClaveInstitucionEmisora : null, rightML != null ? rightML.ClaveInstitucionEmisora : null);
                add_field_row(result, Resources.SupplyTrack.AccountNumber, leftSAT != null ? leftSAT.NumeroCuenta : null, rightML != null ? rightML.NumeroCuenta : null);
                add_field_row(result, Resources.SupplyTrack.Folio, leftSAT != null ? leftSAT.FolioConstancia : null, rightML != null ? rightML.FolioConstancia : null);
                add_field_row(result, Resources.SupplyTrack.AccountDate, leftSAT != null ? leftSAT.FechaConstancia : null, rightML != null ? rightML.FechaConstancia : null);
                add_field_row(result, Resources.SupplyTrack.AccountType, leftSAT != null ? leftSAT.ClaveTipoCuenta : null, rightML != null ? rightML.ClaveTipoCuenta : null);
                add_field_row(result, Resources.SupplyTrack.WarrantKey, leftSAT != null ? leftSAT.ClaveGarantia : null, rightML != null ? rightML.ClaveGarantia : null);
                // The four numeric fields pass 0 for a missing side, unlike the text fields above,
                // so a missing account shows 0 in these rows.
                add_field_row(result, Resources.SupplyTrack.unitValue, leftSAT != null ? leftSAT.ValorUnitarioTitulo : 0, rightML != null ? rightML.ValorUnitarioTitulo : 0);
                add_field_row(result, Resources.SupplyTrack.totalWarranty, leftSAT != null ? leftSAT.TotalGarantia : 0, rightML != null ? rightML.TotalGarantia : 0);
                add_field_row(result, Resources.SupplyTrack.Quantity, leftSAT != null ? leftSAT.CantidadUMC : 0, rightML != null ? rightML.CantidadUMC : 0);
                add_field_row(result, Resources.SupplyTrack.TitlesAssigned, leftSAT != null ? leftSAT.TitulosAsignados : 0, rightML != null ? rightML.TitulosAsignados : 0);
            }

            return result;
        }

        /// <summary>
        /// Index of rates: contribution key and rate type of each pair.
        /// </summary>
        private TableModel GeneratePedimentoTasasIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoTasa, SATPedimentoTasa> list = bll.GetPedimentoTasa_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoTasasIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.TasasPedimento509);
            result.AddColumn(Resources.SupplyTrack.KeyContributions);
            result.AddColumn(Resources.SupplyTrack.RateContribution);
            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoTasa leftSAT = list[i].LeftValue;
                SATPedimentoTasa rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).ClaveContribucion);
                row.AddCell((leftSAT ?? rightML).ClaveTipoTasa);
            }

            return result;
        }

        /// <summary>
        /// Detail of one rate: contribution key and rate type, compared with red.
        /// </summary>
        private TableModel GeneratePedimentoTasas(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoTasa, SATPedimentoTasa> list = bll.GetPedimentoTasa_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoTasas";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.TasasPedimento509, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);
            if (index < list.Count)
            {
                SATPedimentoTasa leftSAT = list[index].LeftValue;
                SATPedimentoTasa rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.KeyContributions, leftSAT != null ? leftSAT.ClaveContribucion : null, rightML != null ? rightML.ClaveContribucion : null);
                add_field_row(result, Resources.SupplyTrack.RateType, leftSAT != null ? leftSAT.ClaveTipoTasa : null, rightML != null ? rightML.ClaveTipoTasa : null);
            }

            return result;
        }

        /// <summary>
        /// Index of contributions with key, payment form and amount.
        /// </summary>
        private TableModel GeneratePedimentoContribucionesIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoContribucion, SATPedimentoContribucion> list = bll.GetPedimentoContribuciones_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoContribucionesIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.ContribucionesPedimento510);
            result.AddColumn(Resources.SupplyTrack.KeyContributions);
            result.AddColumn(Resources.SupplyTrack.PaymentForm);
            result.AddColumn(Resources.SupplyTrack.Amount);

            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoContribucion leftSAT = list[i].LeftValue;
                SATPedimentoContribucion rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).ClaveContribucion);
                row.AddCell((leftSAT ?? rightML).ClaveFormaPago);
                row.AddCell((leftSAT ?? rightML).Importe);
            }

            return result;
        }

        /// <summary>
        /// Detail of one contribution at the given position.
        /// </summary>
        private TableModel GeneratePedimentoContribuciones(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoContribucion, SATPedimentoContribucion> list = bll.GetPedimentoContribuciones_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoContribuciones";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.ContribucionesPedimento510, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPedimentoContribucion leftSAT = list[index].LeftValue;
                SATPedimentoContribucion rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.KeyContributions, leftSAT != null ? leftSAT.ClaveContribucion : null, rightML != null ? rightML.ClaveContribucion : null);
                add_field_row(result, Resources.SupplyTrack.PaymentForm, leftSAT != null ? leftSAT.ClaveFormaPago : null, rightML != null ? rightML.ClaveFormaPago : null);
                // The amount of a missing side is passed as 0 and so shows 0.
                add_field_row(result, Resources.SupplyTrack.Amount, leftSAT != null ? leftSAT.Importe : 0, rightML != null ? rightML.Importe : 0);
            }

            return result;
        }

        /// <summary>
        /// Observations of the form itself, from a single pair instead of a list.
        /// </summary>
        private TableModel GeneratePedimentoObservaciones(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPair<SATPedimentoEncabezado, SATPedimentoEncabezado> observaciones = bll.GetPedimentObservaciones_SAT_ML(IdSATPedimento, IdPrepedimento);
            SATPedimentoEncabezado leftSAT = observaciones.LeftValue;
            SATPedimentoEncabezado rightML = observaciones.RightValue;
            TableModel result = new TableModel();
            result.Name = "PedimentoObservaciones";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.ObservacionesPedimento511, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            // A row is added only when the left record has observations; text on the right side
            // alone gives a table with headers only.
            if (leftSAT != null && leftSAT.Observaciones != null)
                add_field_row(result, Resources.SupplyTrack.Observations, leftSAT != null ? leftSAT.Observaciones : null, rightML != null ? rightML.Observaciones : null);

            return result;
        }

        /// <summary>
        /// Index of merchandise discharges: quantity, original fraction and unit of measure.
        /// </summary>
        private TableModel GeneratePedimentoDescargoIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoDescargo, SATPedimentoDescargo> list = bll.GetPedimentoDescargos_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoDescargoIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.DescargosMercancia512);
            result.AddColumn(Resources.SupplyTrack.DownloadedMerchandise);
            result.AddColumn(Resources.SupplyTrack.OriginalFraction);
            result.AddColumn(Resources.SupplyTrack.UnitMeasure);
            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoDescargo leftSAT = list[i].LeftValue;
                SATPedimentoDescargo rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).CantidadDescargada);
                row.AddCell((leftSAT ?? rightML).FraccionOriginal);
                row.AddCell((leftSAT ?? rightML).ClaveUnidadMedidaOriginal);
            }

            return result;
        }

        /// <summary>
        /// Detail of one discharge: the original form's patente, number, customs section, code,
        /// fraction, unit and quantity, all compared with red.
        /// </summary>
        private TableModel GeneratePedimentoDescargo(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoDescargo, SATPedimentoDescargo> list = bll.GetPedimentoDescargos_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoDescargo";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.DescargosMercancia512, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPedimentoDescargo leftSAT = list[index].LeftValue;
                SATPedimentoDescargo rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.OriginalPatente, leftSAT != null ? leftSAT.PatenteAduanalOriginal : null, rightML != null ? rightML.PatenteAduanalOriginal : null);
                add_field_row(result, Resources.SupplyTrack.OriginalPedimento, leftSAT != null ? leftSAT.NumeroPedimentoOriginal : null, rightML != null ? rightML.NumeroPedimentoOriginal : null);
                add_field_row(result, Resources.SupplyTrack.OriginalCustomSection, leftSAT != null ? leftSAT.AduanaOriginal : null, rightML != null ? rightML.AduanaOriginal : null);
                add_field_row(result, Resources.SupplyTrack.OriginalCode, leftSAT != null ? leftSAT.ClaveDocumentoOriginal : null, rightML != null ? rightML.ClaveDocumentoOriginal : null);
                add_field_row(result, Resources.SupplyTrack.OriginalFraction, leftSAT != null ? leftSAT.FraccionOriginal : null, rightML != null ? rightML.FraccionOriginal : null);
                add_field_row(result, Resources.SupplyTrack.UnitOfMeasurement, leftSAT != null ? leftSAT.ClaveUnidadMedidaOriginal : null, rightML != null ? rightML.ClaveUnidadMedidaOriginal : null);
                add_field_row(result, Resources.SupplyTrack.DownloadedMerchandise, leftSAT != null ? leftSAT.CantidadDescargada : null, rightML != null ? rightML.CantidadDescargada : null);
            }

            return result;
        }

        /// <summary>
        /// Index of recipients; the columns labelled RecipientRFC and RecipientCountry show
        /// ClaveEntidadFederativa and ClavePais.
        /// </summary>
        private TableModel GeneratePedimentoDestinatarioIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoDestinatario, SATPedimentoDestinatario> list = bll.GetPedimentoDestinatario_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoDestinatarioIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.DestinatariosMercancia520);
            result.AddColumn(Resources.SupplyTrack.RecipientRFC);
            result.AddColumn(Resources.SupplyTrack.RecipientCountry);
            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoDestinatario leftSAT = list[i].LeftValue;
                SATPedimentoDestinatario rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).ClaveEntidadFederativa);
                row.AddCell((leftSAT ?? rightML).ClavePais);
            }

            return result;
        }

        /// <summary>
        /// Detail of one recipient. Labels and fields pair as written: RecipientRFC shows
        /// ClaveEntidadFederativa, RecipientAddress shows Calle, RecipientStreet shows CodigoPostal
        /// and RecipientState shows CiudadMunicipio, all in gray style.
        /// </summary>
        private TableModel GeneratePedimentoDestinatario(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoDestinatario, SATPedimentoDestinatario> list = bll.GetPedimentoDestinatario_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoDestinatario";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.DestinatariosMercancia520, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPedimentoDestinatario leftSAT = list[index].LeftValue;
                SATPedimentoDestinatario rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.RecipientRFC, leftSAT != null ? leftSAT.ClaveEntidadFederativa : null, null, rightML != null ? rightML.ClaveEntidadFederativa : null, true);
                add_field_row(result, Resources.SupplyTrack.RecipientAddress, leftSAT != null ? leftSAT.Calle : null, null, rightML != null ? rightML.Calle : null, true);
                add_field_row(result, Resources.SupplyTrack.RecipientStreet, leftSAT != null ? leftSAT.CodigoPostal : null, null, rightML != null ? rightML.CodigoPostal : null, true);
                add_field_row(result, Resources.SupplyTrack.RecipientState, leftSAT != null ? leftSAT.CiudadMunicipio : null, null, rightML != null ? rightML.CiudadMunicipio : null, true);
                // The country row uses the short overload, so it is the only recipient field that
                // shows a mismatch in red.
                add_field_row(result, Resources.SupplyTrack.RecipientCountry, leftSAT != null ? leftSAT.ClavePais : null, rightML != null ? rightML.ClavePais : null);
            }

            return result;
        }

        /// <summary>
        /// Index of items (partidas) with item number and merchandise description.
        /// </summary>
        private TableModel GeneratePartidaDatosIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartida, SATPartida> list = bll.GetPedimentoPartidas_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaDatosIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.Partidas551);
            result.AddColumn(Resources.SupplyTrack.FractionSecuency);
            result.AddColumn(Resources.SupplyTrack.MerchandiseDescription);
            for (int i = 0; i < list.Count; i++)
            {
                SATPartida leftSAT = list[i].LeftValue;
                SATPartida rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).NumeroPartida);
                row.AddCell((leftSAT ?? rightML).DescriptionMercancia);
            }

            return result;
        }

        /// <summary>
        /// Detail of one item, the longest field list. Prices, values and quantities go through
        /// add_field_currency_row; codes and text go through add_field_row with red for a mismatch.
        /// </summary>
        private TableModel GeneratePartidaDatos(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartida, SATPartida> list = bll.GetPedimentoPartidas_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaDatos";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.Partidas551, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPartida leftSAT = list[index].LeftValue;
                SATPartida rightML = list[index].RightValue;
                
                add_field_row(result, Resources.SupplyTrack.Fraction, leftSAT != null ? leftSAT.FraccionArancelaria : null, rightML != null ? rightML.FraccionArancelaria : null);
                add_field_row(result, Resources.SupplyTrack.FractionSecuency, leftSAT != null ? leftSAT.NumeroPartida : null, rightML != null ? rightML.NumeroPartida : null);
                // A right-side subdivision of "0" is passed as null and so shows NoRelatedData.
                add_field_row(result, Resources.SupplyTrack.FractionSubdivision, leftSAT != null ? leftSAT.SubdivisionFraccion : null, (rightML != null && rightML.SubdivisionFraccion != "0") ? rightML.SubdivisionFraccion : null);
                add_field_row(result, Resources.SupplyTrack.MerchandiseDescription, leftSAT != null ? leftSAT.DescriptionMercancia : null, rightML != null ? rightML.DescriptionMercancia : null);
                add_field_currency_row(result, Resources.SupplyTrack.UnitaryPrice, leftSAT != null ? leftSAT.PrecioUnitario : null, rightML != null ? rightML.PrecioUnitario : null);
                add_field_currency_row(result, Resources.SupplyTrack.CustomValue, leftSAT != null ? leftSAT.ValorAduana : null, rightML != null ? rightML.ValorAduana : null);
                add_field_currency_row(result, Resources.SupplyTrack.ComercialValue, leftSAT != null ? leftSAT.ValorComercial : null, rightML != null ? rightML.ValorComercial : null);
                add_field_currency_row(result, Resources.SupplyTrack.DollarValue, leftSAT != null ? leftSAT.ValorDolares : null, rightML != null ? rightML.ValorDolares : null);
                add_field_currency_row(result, Resources.SupplyTrack.QuantityUMC, leftSAT != null ? leftSAT.CantidadUMC : null, rightML != null ? rightML.CantidadUMC : null);
                add_field_row(result, Resources.SupplyTrack.CUM, leftSAT != null ? leftSAT.ClaveUMC : null, rightML != null ? rightML.ClaveUMC : null);
                add_field_currency_row(result, Resources.SupplyTrack.QuantityUMT, leftSAT != null ? leftSAT.CantidadUMT : null, rightML != null ? rightML.CantidadUMT : null);
                add_field_row(result, Resources.SupplyTrack.KeyUMT, leftSAT != null ? leftSAT.ClaveUMT : null, rightML != null ? rightML.ClaveUMT : null);
                add_field_row(result, Resources.SupplyTrack.ValueAdded, leftSAT != null ? leftSAT.ValorAgregado : null, rightML != null ? rightML.ValorAgregado : null);
                // Linkage key and valuation method also pass an alias of the left code from the
                // data layer; add_field_row accepts the right value when it passes the check
                // against either the code or the alias. The alias is fetched only when a left
                // record exists.
                add_field_row(result, Resources.SupplyTrack.KeyEntailment, leftSAT != null ? leftSAT.ClaveVinculacion : null, leftSAT != null ? bll.getAliasClaveVinculacion(leftSAT.ClaveVinculacion) : null, rightML != null ? rightML.ClaveVinculacion : null, false);

                add_field_row(result, Resources.SupplyTrack.KeyValorization, leftSAT != null ? leftSAT.ClaveMetodoValoracion : null, leftSAT != null ? bll.getAliasMetodoValorizacion(leftSAT.ClaveMetodoValoracion) : null, rightML != null ? rightML.ClaveMetodoValoracion : null, false);
                add_field_row(result, Resources.SupplyTrack.PartNumber, leftSAT != null ? leftSAT.NumeroPartida : null, rightML != null ? rightML.NumeroPartida : null);
                add_field_row(result, Resources.SupplyTrack.Brand, leftSAT != null ? leftSAT.MarcaMercancia : null, rightML != null ? rightML.MarcaMercancia : null);
                add_field_row(result, Resources.SupplyTrack.Model, leftSAT != null ? leftSAT.ModeloMercancia : null, rightML != null ? rightML.ModeloMercancia : null);
                add_field_row(result, Resources.SupplyTrack.OriginDestinyCountry, leftSAT != null ? leftSAT.ClaveEntidadFederativaOrigen : null, rightML != null ? rightML.ClaveEntidadFederativaOrigen : null);
                add_field_row(result, Resources.SupplyTrack.BuyerSellerCountry, leftSAT != null ? leftSAT.ClavePaisVendedorComprador : null, rightML != null ? rightML.ClavePaisVendedorComprador : null);
                add_field_row(result, Resources.SupplyTrack.Origin, leftSAT != null ? leftSAT.ClavePaisOrigenDestino : null, rightML != null ? rightML.ClavePaisOrigenDestino : null);
                add_field_row(result, Resources.SupplyTrack.Destination, leftSAT != null ? leftSAT.ClaveEntidadFederativaDestino : null, rightML != null ? rightML.ClaveEntidadFederativaDestino : null);
                add_field_row(result, Resources.SupplyTrack.Buyer, leftSAT != null ? leftSAT.ClaveEntidadFederativaComprador : null, rightML != null ? rightML.ClaveEntidadFederativaComprador : null);
            }

            return result;
        }

        /// <summary>
        /// Index of vehicle data, VIN and mileage.
        /// </summary>
        private TableModel GeneratePartidaMercanciasIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaVehiculo, SATPartidaVehiculo> list = bll.GetPedimentoPartidaVehiculos_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaMercanciasIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.Mercancias552);
            result.AddColumn(Resources.SupplyTrack.VIN);
            result.AddColumn(Resources.SupplyTrack.Kilometers);
            for (int i = 0; i < list.Count; i++)
            {
                SATPartidaVehiculo leftSAT = list[i].LeftValue;
                SATPartidaVehiculo rightML = list[i].RightValue;
                // Unlike the form-level indexes, the key takes the ids from this method's
                // arguments, writing each only when that side of the pair exists.
                TableModelRow row = result.AddRow((leftSAT != null ? "" + IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + IdPrepedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).VIN);
                row.AddCell((leftSAT ?? rightML).Kilometraje);
            }

            return result;
        }

        /// <summary>
        /// Detail of one vehicle entry: VIN and mileage in gray style.
        /// </summary>
        private TableModel GeneratePartidaMercancias(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaVehiculo, SATPartidaVehiculo> list = bll.GetPedimentoPartidaVehiculos_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaMercancias";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.Mercancias552, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPartidaVehiculo leftSAT = list[index].LeftValue;
                SATPartidaVehiculo rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.VIN, leftSAT != null ? leftSAT.VIN : null, null, rightML != null ? rightML.VIN : null, true);
                add_field_row(result, Resources.SupplyTrack.Kilometers, leftSAT != null ? leftSAT.Kilometraje : null, null, rightML != null ? rightML.Kilometraje : null, true);
            }

            return result;
        }

        /// <summary>
        /// Index of permits with key and number.
        /// </summary>
        private TableModel GeneratePartidaPermisoIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaPermiso, SATPartidaPermiso> list = bll.GetPedimentoPartidaPermiso_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaPermisoIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.PermisosPartida553);
            result.AddColumn(Resources.SupplyTrack.KeyPermission);
            result.AddColumn(Resources.SupplyTrack.PermissionNumber);
            for (int i = 0; i < list.Count; i++)
            {
                SATPartidaPermiso leftSAT = list[i].LeftValue;
                SATPartidaPermiso rightML = list[i].RightValue;
                // Keys are built from the method's arguments, as in the vehicle index.
                TableModelRow row = result.AddRow((leftSAT != null ? "" + IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + IdPrepedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).ClavePermiso);
                row.AddCell((leftSAT ?? rightML).NumeroPermiso);
            }

            return result;
        }

        /// <summary>
        /// Detail of one permit; all three fields use the gray style.
        /// </summary>
        private TableModel GeneratePartidaPermiso(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaPermiso, SATPartidaPermiso> list = bll.GetPedimentoPartidaPermiso_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaPermiso";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.PermisosPartida553, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPartidaPermiso leftSAT = list[index].LeftValue;
                SATPartidaPermiso rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.KeyPermission, leftSAT != null ? leftSAT.ClavePermiso : null, null, rightML != null ? rightML.ClavePermiso : null, true);
                add_field_row(result, Resources.SupplyTrack.PermissionNumber, leftSAT != null ? leftSAT.NumeroPermiso : null, null, rightML != null ? rightML.NumeroPermiso : null, true);
                add_field_row(result, Resources.SupplyTrack.ValueCommercialDollars, leftSAT != null ? leftSAT.ValorComercialDolares : null, null, rightML != null ? rightML.ValorComercialDolares : null, true);
            }

            return result;
        }

        /// <summary>
        /// Index of item-level cases with the case key.
        /// </summary>
        private TableModel GeneratePartidaCasosIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaIdentificador, SATPartidaIdentificador> list = bll.GetPedimentoPartidaIdentificadores_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaCasosIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.CasosPartida554);
            result.AddColumn(Resources.SupplyTrack.KeyCase);
            for (int i = 0; i < list.Count; i++)
            {
                SATPartidaIdentificador leftSAT = list[i].LeftValue;
                SATPartidaIdentificador rightML = list[i].RightValue;
                // Keys again come from the method's arguments rather than the items.
                TableModelRow row = result.AddRow((leftSAT != null ? "" + IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + IdPrepedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).ClaveIdentificador);
            }

            return result;
        }

        /// <summary>
        /// Detail of one item-level case. The second row is labelled Identifiers and shows
        /// Complemento1; the third is labelled Complement and shows Complemento2.
        /// </summary>
        private TableModel GeneratePartidaCasos(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaIdentificador, SATPartidaIdentificador> list = bll.GetPedimentoPartidaIdentificadores_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaCasos";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.CasosPartida554, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPartidaIdentificador leftSAT = list[index].LeftValue;
                SATPartidaIdentificador rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.KeyCase, leftSAT != null ? leftSAT.ClaveIdentificador : null, rightML != null ? rightML.ClaveIdentificador : null);
                add_field_row(result, Resources.SupplyTrack.Identifiers, leftSAT != null ? leftSAT.Complemento1 : null, rightML != null ? rightML.Complemento1 : null);
                add_field_row(result, Resources.SupplyTrack.Complement, leftSAT != null ? leftSAT.Complemento2 : null, rightML != null ? rightML.Complemento2 : null);
                add_field_row(result, string.Format("{0} 3", Resources.SupplyTrack.Complement), leftSAT != null ? leftSAT.Complemento3 : null, rightML != null ? rightML.Complemento3 : null);
            }

            return result;
        }

        /// <summary>
        /// Index of item-level guarantee accounts with institution, account number and folio.
        /// </summary>
        private TableModel GeneratePartidaCuentasIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaCuentaAduanera, SATPartidaCuentaAduanera> list = bll.GetPedimentoPartidaCuentasAduaneras_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaCuentasIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.CuentasAduanerasGarantía555);
            result.AddColumn(Resources.SupplyTrack.IssuingInstitutionPartida);
            result.AddColumn(Resources.SupplyTrack.AccountNumber);
            result.AddColumn(Resources.SupplyTrack.FolioAccountPartida);
            for (int i = 0; i < list.Count; i++)
            {
                SATPartidaCuentaAduanera leftSAT = list[i].LeftValue;
                SATPartidaCuentaAduanera rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + IdPrepedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).ClaveInstitucionEmisora);
                row.AddCell((leftSAT ?? rightML).NumeroCuenta);
                row.AddCell((leftSAT ?? rightML).FolioConstancia);
            }

            return result;
        }

        /// <summary>
        /// Detail of one item-level account; missing sides are passed as null, where the form-level
        /// account detail passes 0 for numbers.
        /// </summary>
        private TableModel GeneratePartidaCuentas(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaCuentaAduanera, SATPartidaCuentaAduanera> list = bll.GetPedimentoPartidaCuentasAduaneras_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaCuentas";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.CuentasAduanerasGarantía555, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPartidaCuentaAduanera leftSAT = list[index].LeftValue;
                SATPartidaCuentaAduanera rightML = list[index].RightValue;
                // Every field but the guarantee key uses the gray style for a mismatch.
                add_field_row(result, Resources.SupplyTrack.Quantity, leftSAT != null ? leftSAT.CantidadUMC : null, null, rightML != null ? rightML.CantidadUMC : null, true);
                add_field_row(result, Resources.SupplyTrack.WarrantKey, leftSAT != null ? leftSAT.ClaveGarantia : null, rightML != null ? rightML.ClaveGarantia : null);
                add_field_row(result, Resources.SupplyTrack.issuingInstitutionCustom, leftSAT != null ? leftSAT.ClaveInstitucionEmisora : null, null, rightML != null ? rightML.ClaveInstitucionEmisora : null, true);
                add_field_row(result, Resources.SupplyTrack.AccountType, leftSAT != null ? leftSAT.ClaveTipoCuenta : null, null, rightML != null ? rightML.ClaveTipoCuenta : null, true);
                add_field_row(result, Resources.SupplyTrack.AccountDate, leftSAT != null ? leftSAT.FechaConstancia : null, null, rightML != null ? rightML.FechaConstancia : null, true);
                add_field_row(result, Resources.SupplyTrack.FolioAccountPartida, leftSAT != null ? leftSAT.FolioConstancia : null, null, rightML != null ? rightML.FolioConstancia : null, true);
                add_field_row(result, Resources.SupplyTrack.AccountNumber, leftSAT != null ? leftSAT.NumeroCuenta : null, null, rightML != null ? rightML.NumeroCuenta : null, true);
                add_field_row(result, Resources.SupplyTrack.TitlesAssigned, leftSAT != null ? leftSAT.TitulosAsignados : null, null, rightML != null ? rightML.TitulosAsignados : null, true);
                add_field_row(result, Resources.SupplyTrack.totalWarranty, leftSAT != null ? leftSAT.TotalGarantia : null, null, rightML != null ? rightML.TotalGarantia : null, true);
                add_field_row(result, Resources.SupplyTrack.unitValue, leftSAT != null ? leftSAT.ValorUnitarioTitulo : null, null, rightML != null ? rightML.ValorUnitarioTitulo : null, true);
            }

            return result;
        }

        /// <summary>
        /// Index of item-level rates with contribution key and applicable rate.
        /// </summary>
        private TableModel GeneratePartidaTasasIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaTasa, SATPartidaTasa> list = bll.GetPedimentoPartidaTasa_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaTasasIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.TasasContribuciones556);
            result.AddColumn(Resources.SupplyTrack.KeyContributions);
            result.AddColumn(Resources.SupplyTrack.RateContribution);
            for (int i = 0; i < list.Count; i++)
            {
                SATPartidaTasa leftSAT = list[i].LeftValue;
                SATPartidaTasa rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + IdPrepedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).ClaveContribucion);
                row.AddCell((leftSAT ?? rightML).TasaAplicable);
            }

            return result;
        }

        /// <summary>
        /// Detail of one item-level rate, compared with red.
        /// </summary>
        private TableModel GeneratePartidaTasas(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaTasa, SATPartidaTasa> list = bll.GetPedimentoPartidaTasa_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaTasas";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.TasasContribuciones556, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPartidaTasa leftSAT = list[index].LeftValue;
                SATPartidaTasa rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.KeyContributions, leftSAT != null ? leftSAT.ClaveContribucion : null, rightML != null ? rightML.ClaveContribucion : null);
                add_field_row(result, Resources.SupplyTrack.TypeRate, leftSAT != null ? leftSAT.ClaveTipoTasa : null, rightML != null ? rightML.ClaveTipoTasa : null);
                // A left rate of 0 is passed as null and so shows NoRelatedData; the right rate is
                // passed as it is.
                add_field_row(result, Resources.SupplyTrack.RateContribution, leftSAT != null && leftSAT.TasaAplicable != 0 ? leftSAT.TasaAplicable : null, rightML != null ? rightML.TasaAplicable : null);
            }

            return result;
        }

        /// <summary>
        /// Index of item-level contributions with key, payment form and amount.
        /// </summary>
        private TableModel GeneratePartidaContribucionesIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaContribucion, SATPartidaContribucion> list = bll.GetPedimentoPartidaContribuciones_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaContribucionesIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.ContribucionesPartida557);
            result.AddColumn(Resources.SupplyTrack.KeyContributions);
            result.AddColumn(Resources.SupplyTrack.PaymentForm);
            result.AddColumn(Resources.SupplyTrack.Amount);
            for (int i = 0; i < list.Count; i++)
            {
                SATPartidaContribucion leftSAT = list[i].LeftValue;
                SATPartidaContribucion rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + IdPrepedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).ClaveContribucion);
                row.AddCell((leftSAT ?? rightML).ClaveFormaPago);
                row.AddCell((leftSAT ?? rightML).Importe);
            }

            return result;
        }

        /// <summary>
        /// Detail of one item-level contribution; missing sides are passed as null.
        /// </summary>
        private TableModel GeneratePartidaContribuciones(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaContribucion, SATPartidaContribucion> list = bll.GetPedimentoPartidaContribuciones_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaContribuciones";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.ContribucionesPartida557, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPartidaContribucion leftSAT = list[index].LeftValue;
                SATPartidaContribucion rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.KeyContributions, leftSAT != null ? leftSAT.ClaveContribucion : null, rightML != null ? rightML.ClaveContribucion : null);
                add_field_row(result, Resources.SupplyTrack.PaymentForm, leftSAT != null ? leftSAT.ClaveFormaPago : null, rightML != null ? rightML.ClaveFormaPago : null);
                add_field_row(result, Resources.SupplyTrack.Amount, leftSAT != null ? leftSAT.Importe : null, rightML != null ? rightML.Importe : null);
            }

            return result;
        }

        /// <summary>
        /// Observations of the items, all in one table rather than one table per item.
        /// </summary>
        private TableModel GeneratePartidaObservaciones(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartida, SATPartida> observaciones = bll.GetPedimentoPartidaObservaciones_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaObservaciones";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.ObervacionesPartida558, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);
            for (int i = 0; i < observaciones.Count; i++)
            {
                SATPartida leftSAT = observaciones[i].LeftValue;
                SATPartida rightML = observaciones[i].RightValue;
                // One Observations row per pair where at least one side has text.
                if ((leftSAT != null && leftSAT.Observaciones != null) || (rightML != null && rightML.Observaciones != null))
                    add_field_row(result, Resources.SupplyTrack.Observations, leftSAT != null ? leftSAT.Observaciones : null, rightML != null ? rightML.Observaciones : null);
            }

            return result;
        }

        /// <summary>
        /// Rectification data from a single pair.
        /// </summary>
        private TableModel GeneratePedimentoRectificacion(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPair<SATPedimentoRectificacion, SATPedimentoRectificacion> rectificacion = bll.GetPedimentoRectificacion_SAT_ML(IdSATPedimento, IdPrepedimento);
            SATPedimentoRectificacion leftSAT = rectificacion.LeftValue;
            SATPedimentoRectificacion rightML = rectificacion.RightValue;
            TableModel result = new TableModel();
            result.Name = "PedimentoRectificacion";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.Rectificaciones701, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            // Fields are listed only when at least one side exists; otherwise the table has
            // headers only.
            if (leftSAT != null || rightML != null)
            {

                add_field_row(result, Resources.SupplyTrack.OriginalCode, leftSAT != null ? leftSAT.ClaveDocumentoOriginal : null, rightML != null ? rightML.ClaveDocumentoOriginal : null);
                add_field_row(result, Resources.SupplyTrack.PaymentDate, leftSAT != null ? leftSAT.FechaPagoOriginal : null, rightML != null ? rightML.FechaPagoOriginal : null);
                add_field_row(result, Resources.SupplyTrack.OriginalPedimento, leftSAT != null ? leftSAT.NumeroPedimentoOriginal : null, rightML != null ? rightML.NumeroPedimentoOriginal : null);
                add_field_row(result, Resources.SupplyTrack.OriginalPatente, leftSAT != null ? leftSAT.PatenteAduanalOriginal : null, rightML != null ? rightML.PatenteAduanalOriginal : null);
                add_field_row(result, Resources.SupplyTrack.OriginalCustomSection, leftSAT != null ? leftSAT.SeccionAduaneraDespachoOriginal : null, rightML != null ? rightML.SeccionAduaneraDespachoOriginal : null);
            }
            return result;
        }

        /// <summary>
        /// Index of contribution differences with payment form, key and amount.
        /// </summary>
        private TableModel GeneratePedimentoDiferenciasIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoDiferenciaContribucion, SATPedimentoDiferenciaContribucion> list = bll.GetPedimentoDiferenciasContribuciones_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoDiferenciasIndice";
            result.Title = string.Format("{0} {1}", Resources.SupplyTrack.File, Resources.SupplyTrack.DiferenciaContribucionesPedimento702);
            result.AddColumn(Resources.SupplyTrack.PaymentForm);
            result.AddColumn(Resources.SupplyTrack.KeyContributions);
            result.AddColumn(Resources.SupplyTrack.Amount);

            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoDiferenciaContribucion leftSAT = list[i].LeftValue;
                SATPedimentoDiferenciaContribucion rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);
                // The key column is filled from ClaveGravamen, and the column order differs from
                // the contributions index: payment form comes first.
                row.AddCell((leftSAT ?? rightML).ClaveFormaPago);
                row.AddCell((leftSAT ?? rightML).ClaveGravamen);
                row.AddCell((leftSAT ?? rightML).Importe);
            }

            return result;
        }

        /// <summary>
        /// Detail of one contribution difference, compared with red.
        /// </summary>
        private TableModel GeneratePedimentoDiferencias(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoDiferenciaContribucion, SATPedimentoDiferenciaContribucion> list = bll.GetPedimentoDiferenciasContribuciones_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoDiferencias";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.DiferenciaContribucionesPedimento702, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPedimentoDiferenciaContribucion leftSAT = list[index].LeftValue;
                SATPedimentoDiferenciaContribucion rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.PaymentForm, leftSAT != null ? leftSAT.ClaveFormaPago : null, rightML != null ? rightML.ClaveFormaPago : null);
                add_field_row(result, Resources.SupplyTrack.KeyContributions, leftSAT != null ? leftSAT.ClaveGravamen : null, rightML != null ? rightML.ClaveGravamen : null);
                add_field_row(result, Resources.SupplyTrack.Amount, leftSAT != null ? leftSAT.Importe : null, rightML != null ? rightML.Importe : null);

            }
            return result;
        }

      

        /// <summary>
        /// Index of incidences found at customs recognition, with remittance number and selection
        /// number.
        /// </summary>
        private TableModel GeneratePartidaIncidenciasIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaIncidencia, SATPartidaIncidencia> list = bll.GetPedimentoPartidaIncidencia_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaIncidenciasIndice";
            result.Title = Resources.SupplyTrack.IncidenciasReconocimientoAduanero;
            result.AddColumn(Resources.SupplyTrack.RowOfOars);
            result.AddColumn(Resources.SupplyTrack.SeleccionAutomatizada);
            for (int i = 0; i < list.Count; i++)
            {
                SATPartidaIncidencia leftSAT = list[i].LeftValue;
                SATPartidaIncidencia rightML = list[i].RightValue;
                // Keys use IdSATPartida of each side instead of IdSATPedimento. Example: left 8,
                // right 9 at position 0 give "8|9|0", and request_child passes the parts "8" and
                // "9", read through Transform.ToInt32, as the ids to GeneratePartidaIncidencias.
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPartida : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPartida : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).ConsecutivoRemesa);
                row.AddCell((leftSAT ?? rightML).NumeroSeleccionAutomatizada);
            }

            return result;
        }

        /// <summary>
        /// Detail of one incidence, reloaded with the ids from the row key, which for this section
        /// come from IdSATPartida values.
        /// </summary>
        private TableModel GeneratePartidaIncidencias(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPartidaIncidencia, SATPartidaIncidencia> list = bll.GetPedimentoPartidaIncidencia_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PartidaIncidencias";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.IncidenciasReconocimientoAduanero, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPartidaIncidencia leftSAT = list[index].LeftValue;
                SATPartidaIncidencia rightML = list[index].RightValue;
                add_field_row(result, Resources.SupplyTrack.RowOfOars, leftSAT != null ? leftSAT.ConsecutivoRemesa : null, rightML != null ? rightML.ConsecutivoRemesa : null);
                add_field_row(result, Resources.SupplyTrack.SeleccionAutomatizada, leftSAT != null ? leftSAT.NumeroSeleccionAutomatizada : null, rightML != null ? rightML.NumeroSeleccionAutomatizada : null);
                add_field_row(result, Resources.SupplyTrack.DaylightRecognition, leftSAT != null ? leftSAT.FechaHoraInicioReconocimiento : null, rightML != null ? rightML.FechaHoraInicioReconocimiento : null);
                add_field_row(result, Resources.SupplyTrack.RecognitionDaylight, leftSAT != null ? leftSAT.FechaHoraFinReconocimiento : null, rightML != null ? rightML.FechaHoraFinReconocimiento : null);
                add_field_row(result, Resources.SupplyTrack.DateAutomatedSelection, leftSAT != null ? leftSAT.FechaSeleccionAutomatizada : null, rightML != null ? rightML.FechaSeleccionAutomatizada : null);
                add_field_row(result, Resources.SupplyTrack.DegreeOfIncidence, leftSAT != null ? leftSAT.GradoIncidencia : null, rightML != null ? rightML.GradoIncidencia : null);
            }

            return result;
        }

        /// <summary>
        /// Index of automated selections with remittance number and selection number.
        /// </summary>
        private TableModel GeneratePedimentoSeleccionIndice(int? IdSATPedimento, int? IdPrepedimento)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoSeleccion, SATPedimentoSeleccion> list = bll.GetPedimentoSeleccion_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoSeleccionIndice";
            result.Title = Resources.SupplyTrack.SeleccionAutomatizada;
            result.AddColumn(Resources.SupplyTrack.RowOfOars);
            result.AddColumn(Resources.SupplyTrack.SeleccionAutomatizada);
            for (int i = 0; i < list.Count; i++)
            {
                SATPedimentoSeleccion leftSAT = list[i].LeftValue;
                SATPedimentoSeleccion rightML = list[i].RightValue;
                TableModelRow row = result.AddRow((leftSAT != null ? "" + leftSAT.IdSATPedimento : "")
                    + "|" + (rightML != null ? "" + rightML.IdSATPedimento : "") + "|" + i);
                row.AddCell((leftSAT ?? rightML).ConsecutivoRemesa);
                row.AddCell((leftSAT ?? rightML).NumeroSeleccionAutomatizada);
            }

            return result;
        }
        /// <summary>
        /// Detail of one automated selection.
        /// </summary>
        private TableModel GeneratePedimentoSeleccion(int? IdSATPedimento, int? IdPrepedimento, int index)
        {
            SATPedimentoBLL bll = new SATPedimentoBLL(getLoginInfo());
            AuditedPairList<SATPedimentoSeleccion, SATPedimentoSeleccion> list = bll.GetPedimentoSeleccion_SAT_ML(IdSATPedimento, IdPrepedimento);
            TableModel result = new TableModel();
            result.Name = "PedimentoSeleccion";
            result.Title = string.Format("{0} {1} {2} {3}", Resources.SupplyTrack.aduitFIle, Resources.SupplyTrack.SeleccionAutomatizada, Resources.SupplyTrack.Of, Resources.SupplyTrack.ImportExport);
            result.AddColumn(Resources.SupplyTrack.Field);
            result.AddColumn(Resources.SupplyTrack.SAT);
            result.AddColumn(Resources.SupplyTrack.CountBrimelor);

            if (index < list.Count)
            {
                SATPedimentoSeleccion leftSAT = list[index].LeftValue;
                SATPedimentoSeleccion rightML = list[index].RightValue;
                // All four selection fields use the gray style for a mismatch.
                add_field_row(result, Resources.SupplyTrack.RowOfOars, leftSAT != null ? leftSAT.ConsecutivoRemesa : null, null, rightML != null ? rightML.ConsecutivoRemesa : null, true);
                add_field_row(result, Resources.SupplyTrack.SeleccionAutomatizada, leftSAT != null ? leftSAT.NumeroSeleccionAutomatizada : null, null, rightML != null ? rightML.NumeroSeleccionAutomatizada : null, true);
                add_field_row(result, Resources.SupplyTrack.DateAutomatedSelection, leftSAT != null ? leftSAT.FechaHoraSeleccionAutomatizada : null, null, rightML != null ? rightML.FechaHoraSeleccionAutomatizada : null, true);
                add_field_row(result, Resources.SupplyTrack.StopLight, leftSAT != null ? leftSAT.SemaforoFiscal : null, null, rightML != null ? rightML.SemaforoFiscal : null, true);
            }

            return result;
        }

        /// <summary>
        /// Adds a field row for decimal values. The left cell shows the value or NoRelatedData, and
        /// the right cell is red when the check fails: IsValidCurrency when there is a right value,
        /// IsValidValue when there is none.
        /// </summary>
        private void add_field_currency_row(TableModel table, string fieldName, decimal? valueSAT, decimal? valueML)
        {
            TableModelRow row = table.AddRow(null);
            row.AddCell(fieldName);
            // A non-null decimal never formats to blank text, so any non-null value is shown,
            // including 0.
            if (valueSAT != null && valueSAT.ToString().Trim() != "")
            {
                row.AddCell(valueSAT);
            }
            else
            {
                row.AddCell(Resources.SupplyTrack.NoRelatedData);
            }
            if (valueML != null && valueML.ToString().Trim() != "")
            {
                // Style null leaves the cell unstyled when the amounts pass the currency check.
                row.AddCell(valueML).Style = SATPedimentoBLL.IsValidCurrency(valueSAT, valueML) ? null : "color:red;";
            }
            else
            {
                // A missing right amount is still styled by the check, so it can show
                // NoRelatedData in red.
                row.AddCell(Resources.SupplyTrack.NoRelatedData).Style = SATPedimentoBLL.IsValidValue(valueSAT, valueML) ? null : "color:red;";
            }
        }

        /// <summary>
        /// Short form: no alias, and a mismatch shows in red.
        /// </summary>
        private void add_field_row(TableModel table, string fieldName, object valueSAT, object valueML)
        {
            this.add_field_row(table, fieldName, valueSAT, null, valueML, false);
        }

        /// <summary>
        /// Adds one field row: name, left value and right value. Only the right cell is styled: no
        /// style when the values pass IsValidValue, otherwise red, or gray when MessagaUnaudited is
        /// set. A value that is null or only whitespace after ToString shows as NoRelatedData.
        /// </summary>
        private void add_field_row(TableModel table, string fieldName, object valueSAT, object aliasSAT, object valueML, bool MessagaUnaudited)
        {
            TableModelRow row = table.AddRow(null);
            row.AddCell(fieldName);
            // The left cell is never styled; mismatches are marked only on the right cell.
            if (valueSAT != null && valueSAT.ToString().Trim() != "")
            {
                row.AddCell(valueSAT);
            }
            else
            {
                row.AddCell(Resources.SupplyTrack.NoRelatedData);
            }

            // The check gets the raw values, not the displayed text, so a blank value is compared
            // as it was passed in.
            bool valid = SATPedimentoBLL.IsValidValue(valueSAT, valueML);

            if (aliasSAT != null)
            {
                // With an alias, a right value that passes the check against the alias counts as
                // valid even when it fails against the code.
                valid = valid || SATPedimentoBLL.IsValidValue(aliasSAT, valueML);
            }

            if (valueML != null && valueML.ToString().Trim() != "")
            {
                if (MessagaUnaudited)
                    row.AddCell(valueML).Style = valid ? null : "color:gray;";
                else
                    row.AddCell(valueML).Style = valid ? null : "color:red;";
            }
            else
            {
                // A missing right value is styled by the same check, so a left value without
                // counterpart can show NoRelatedData in red or gray.
                if (MessagaUnaudited)
                    row.AddCell(Resources.SupplyTrack.NoRelatedData).Style = valid ? null : "color:gray;";
                else
                    row.AddCell(Resources.SupplyTrack.NoRelatedData).Style = valid ? null : "color:red;";
            }
        }

        /// <summary>
        /// Turns a status into an img tag: each of the four handled statuses maps to one letter
        /// passed to Urls.StatusSemaphoreResource, and the alt text is the enum name, e.g.
        /// alt="Green".
        /// </summary>
        private string get_semaphore_image(SemaphoreStatus status)
        {
            string source = string.Empty;

            if (status == SemaphoreStatus.Green)
            {
                source = SupplyTrack.Tools.Urls.StatusSemaphoreResource('G');
            }
            else if (status == SemaphoreStatus.Yellow)
            {
                source = SupplyTrack.Tools.Urls.StatusSemaphoreResource('Y');
            }
            else if (status == SemaphoreStatus.Red)
            {
                source = SupplyTrack.Tools.Urls.StatusSemaphoreResource('R');
            }
            else if (status == SemaphoreStatus.None)
            {
                source = SupplyTrack.Tools.Urls.StatusSemaphoreResource('O');
            }

            // Any other status leaves src empty but still yields the tag. The result is raw HTML
            // that callers place in table cells.
            return "<img src=\"" + source + "\" alt=\"" + status + "\" />";
        }

        /// <summary>
        /// Resets every filter and hides the summary area, then clears the tree.
        /// </summary>
        protected void btnClean_Click(object sender, EventArgs e)
        {
            // DateTime.MinValue serves as the cleared date of both calendar controls.
            this.calFrom.SelectedDate = DateTime.MinValue;
            this.Calendar1.SelectedDate = DateTime.MinValue;
            this.calFechaPagoInicio.Text = string.Empty;
            this.calFechaPagoFin.Text = string.Empty;
            this.txtReferenciaGLOSA.Text = string.Empty;
            this.txtPatenteAduanal.Text = string.Empty;
            this.txtNumeroPedimento.Text = string.Empty;
            this.txtAduanaDespacho.Text = string.Empty;
            // Selects the third option of the operation type list, so btnBuscar_Click always finds
            // a selected option after a reset.
            this.grpTipoOperacion.SelectedIndex = 2;
            // Index 0 is the blank item that Page_Load inserted, meaning no filter.
            this.dropDownImportExportFormCode.SelectedIndex = 0;
            this.cmbOrigen.SelectedIndex = 0;
            this.lblSearchCreados.Text = string.Empty;
            this.lblSearchNoCreados.Text = string.Empty;
            this.lblSearchIncompletos.Text = string.Empty;
            this.imgSearchCreados.Visible = false;
            this.imgSearchNoCreados.Visible = false;
            this.imgSearchIncompletos.Visible = false;
            this.lblResum.Visible = false;
            this.lblProcessingSummary.Visible = false;
            this.hlSearchViewCreated.Visible = false;
            this.lblSearchMsgCreated.Visible = false;
            // Removes the tables built so far from the tree control.
            this.ttcResults.Clear();
        }
    }
}
