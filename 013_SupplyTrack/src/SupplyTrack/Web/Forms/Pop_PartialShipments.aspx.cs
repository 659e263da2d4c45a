/*
 * Keeps the containers and seals of a partial shipment in two GridViews and treats the bound grid
 * rows as the working list. getListContainer rebuilds the containers from the visible rows, and
 * seals point to a container through RegisterContainer, which holds the container's row index; -1
 * marks a seal entered from the footer that is not yet tied to a row. When IdPartialShipment is
 * already set, adding a container writes it through ContainerBLL at once; InsertarContainer and
 * ActualizarContainer save the whole grid for a given shipment id. Inline editing saves a JSON
 * snapshot of the list in hdnLstContainers, and the cancel and update handlers rebind the grid
 * from that snapshot. The ITN download either asks the user to pick a container, lists the fields
 * that failed validation, or writes the generated XML to a temporary file and opens a download
 * window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Text;
using System.Collections;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Xml.Serialization;
using BrimelorD.Logic;
using BrimelorD.Entities;
using SupplyTrack;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Presenter;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using DrameTec.Splitter2;
using Newtonsoft.Json;
using ioFTP;
using XmlV2Class;
using SupplyTrack.Objects.XMLObjects;
using BrimelorD.Logic.Web.Interfaces.ManifestWB;
using BrimelorD.Logic.Web.Services.Responses.ManifestWBResponses;
using BrimelorD.Logic.Web.Services.Requests.ManifestWBRequests;
using BrimelorD.Logic.Requests;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_PartialShipments : SupplyTrackPage
    {
        #region FUNCIONES

            public void addNewContainer()
            {

                // Clears any earlier container error in the dialog. The key "cleanError2" is also
                // used by addNewContainerToGrid and grdContainers_RowUpdating, and a key registers
                // only once per type in a request.
                var script = "dlgErrorTextCont('');";
                ScriptManager.RegisterStartupScript(Page, GetType(), "cleanError2", script, true);

                // Stays -1 unless the container is written to the database below; the seal loop
                // uses it to decide whether to give footer seals the new container id.
                int RegisterNewIdContainer = -1;
                LoginInfo login = getLoginInfo();
                ContainerBLL containerBLL = new ContainerBLL(login);
                // Built from the visible grid rows only, so containers added earlier but not saved
                // survive only through the grid's own state.
                IList<Container> lstContainers = getListContainer();
                Container Container = new Container();
                // The new container's type and number come from the footer row's editor controls,
                // not from the edit row.
                DropDownList ddl = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
                TextBox txt = (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");

                //Validar si se permite agregar registros duplicados
                bool existeRegistro = false;
                string container = string.Empty;
                // The duplicate check compares each row's label with the trimmed footer text as an
                // exact, case-sensitive match, and it checks every row, hidden ones included.
                foreach (GridViewRow row in grdContainers.Rows)
                {
                    container = ((Label)row.FindControl("grdlblContainers")).Text;

                    if (container == txt.Text.Trim())
                    {
                        existeRegistro = true;
                        break;
                    }
                }

                // A container is added only when the number is non-blank, a type other than the
                // "(---)" placeholder (value -1) is chosen, and no row has the same number. For
                // example, number "ABCU123" with type -1 goes to the error branch. int.Parse
                // throws if the selected value is not numeric.
                if (!(txt.Text.Trim() == "" || int.Parse(ddl.SelectedValue) == -1) && existeRegistro==false)
                {
                    // -1 marks a container that has no database row yet; ActualizarContainer
                    // relies on this to choose between Insert and Update.
                    Container.IdContainer = -1;
                    Container.IdContainerType = int.Parse(ddl.SelectedValue);
                    Container.Nombre = ddl.SelectedItem.ToString();
                    Container.container = txt.Text.Trim();

                    // For an existing shipment the container is inserted now and the id that
                    // Insert returns replaces -1. For a new shipment it stays -1 until
                    // InsertarContainer runs with the new shipment id.
                    if (IdPartialShipment != -1)
                    {
                        Container.IdPartialShipment = IdPartialShipment;
                        Container.IdContainer = containerBLL.Insert(Container);
                        RegisterNewIdContainer = Container.IdContainer;
                    }

                    lstContainers.Add(Container);

                    if (lstContainers.Count == 0)
                    {
                        Container containerEmpty = new Container();
                        lstContainers.Add(containerEmpty);
                        grdContainers.DataSource = lstContainers;
                        grdContainers.DataBind();
                        grdContainers.Rows[0].Visible = false;
                    }
                    else
                    {
                        // Rebinds the grid with the appended list, so the new container becomes
                        // the last data row.
                        grdContainers.DataSource = null;
                        grdContainers.DataSource = lstContainers;
                        grdContainers.DataBind();
                    }



                    // The new container is the last list item and so the last grid row after the
                    // rebind. With two visible containers before the add, its index is 2. Hidden
                    // placeholder rows are left out of the list, so an empty grid gives index 0.
                    int indexContainer = lstContainers.Count - 1;
                    IList<SupplyTrack.Objects.SealXContainer> listSeal = new List<Objects.SealXContainer>();
                    listSeal = getListSealsXContainer();
                    // Only seals with text that are still unassigned (RegisterContainer -1,
                    // entered from the footer) are moved to the new container's row. Seals already
                    // tied to another row are left unchanged.
                    foreach (SupplyTrack.Objects.SealXContainer item in listSeal)
                    {
                        if (item.Seal != "")
                        {
                            if (item.RegisterContainer == -1)
                            {
                                item.RegisterContainer = indexContainer;

                                // Seals are stored at once only for an existing shipment. If the
                                // container was not inserted in this call, the seal keeps whatever
                                // IdContainer it already had.
                                if (IdPartialShipment != -1)
                                {
                                    if (RegisterNewIdContainer != -1)
                                    {
                                        item.IdContainer = RegisterNewIdContainer;
                                    }
                                    item.IdSealXContainer = containerBLL.InsertSealXContainer(item);
                                }
                            }
                        }
                    }

                    // Rebinds the seal grid with the updated links. When there are no seals, one
                    // empty seal is bound and its row hidden, so the grid still has a row to
                    // render while showing none.
                    if (listSeal.Count > 0)
                    {
                        
                        this.grdSeals.DataSource = listSeal.ToList();
                        grdSeals.DataBind();
                    }
                    else
                    {
                        SealXContainer seal = new SealXContainer();
                        listSeal.Add(seal);
                        grdSeals.DataSource = listSeal;
                        grdSeals.DataBind();
                        grdSeals.Visible = true;
                        grdSeals.Rows[0].Visible = false;
                    }
                }
                else
                {
                    //generar error
                    string erro = string.Empty;
                    // A duplicate number gets the repeated-container message. Every other
                    // rejection, a blank number or no type chosen, shows the CannotAddEmptySeal
                    // resource text.
                    if (existeRegistro)
                    {
                        erro = "dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddRepeatedContainer + "');";
                    }
                    else
                    {
                        erro = "dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddEmptySeal + "');";
                    }
                    // Runs the client-side dlgErrorTextCont function with the resource text placed
                    // inside a JavaScript string literal, so the message shows in the container
                    // dialog after the postback.
                    ScriptManager.RegisterStartupScript(Page, GetType(), "showError", erro, true);
                }
            }

            /// <summary>
            /// Skips invisible rows, so the hidden placeholder row that keeps an empty grid
            /// rendering never becomes a container, and an empty grid gives an empty list.
            /// </summary>
            public IList<Container> getListContainer()
            {
                LoginInfo login = getLoginInfo();
                CatalogoBLL catalogo = new CatalogoBLL(login);
                IList<Container> lstContainers = new List<Container>();

                foreach (GridViewRow row in grdContainers.Rows)
                {
                    if (row.Visible == true)
                    {
                        Container container = new Container();
                        // The id comes from the grid's DataKeys rather than a control, so unsaved
                        // rows return -1 here.
                        container.IdContainer = Convert.ToInt32(grdContainers.DataKeys[row.RowIndex].Values[0]);
                        container.Nombre = ((Label)row.FindControl("lblddlContainers")).Text;
                        // The type id is looked up from the displayed type name. Any result below
                        // 1 (for example 0 or -1) is stored as null rather than kept as a
                        // sentinel.
                        container.IdContainerType = catalogo.SelectIdCatalogoPorTipoDeContenedor(container.Nombre);
                        container.IdContainerType = container.IdContainerType < 1 ? null : container.IdContainerType;
                        container.container = ((Label)row.FindControl("grdlblContainers")).Text;
                        // The row index is the link that seals match on. It is valid only for the
                        // current row order, so every rebind that reorders rows also changes which
                        // seals belong to which container.
                        container.RegisterContainer = row.RowIndex;
                        lstContainers.Add(container);
                    }
                }
                return lstContainers;
            }

            /// <summary>
            /// Fills the footer type list with the active catalog entries of domain 13, sorted by
            /// name in the user's language, and puts "(---)" with value -1 first as the default.
            /// </summary>
            private void LoadDropDownTrasportDlg()
            {
                LoginInfo login = getLoginInfo();
                CatalogoBLL oCatalogoBLL = new CatalogoBLL(login);
                CatalogoFinder find = new CatalogoFinder();
                find.IdDominio = 13;
                find.Activo = true;

                IList<Catalogo> list = oCatalogoBLL.Select(find);

                DropDownList ielement = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
                // Clears the old items and selection before rebinding, so a postback does not keep
                // stale entries or a selected value that no longer exists.
                ielement.Items.Clear();
                ielement.SelectedIndex = -1;
                ielement.SelectedValue = null;
                ielement.ClearSelection();

                // Sorts by Name only for "en-US" but shows Nombre only for "es-MX". For any other
                // culture the items are sorted by Nombre and show Name.
                if (login.Culture.Equals("en-US"))
                    ielement.DataSource = list.OrderBy(item => item.Name);
                else
                    ielement.DataSource = list.OrderBy(item => item.Nombre);

                ielement.DataTextField = (login.Culture == "es-MX" ? "Nombre" : "Name");
                ielement.DataValueField = "IdCatalogo";
                ielement.DataBind();
                // The placeholder is inserted after DataBind because binding would replace the
                // item list. Its value -1 is the one addNewContainer rejects.
                ielement.Items.Insert(0, "(---)");
                ielement.Items[0].Value = "-1";
                ielement.SelectedValue = "-1";
            }

            /// <summary>
            /// Saves each container with a non-empty number under idPartialShipment through Insert,
            /// whatever its current id. Seals whose RegisterContainer equals the container's row
            /// index then get the new id: seals already stored (IdSealXContainer not -1) are
            /// updated and the rest are inserted.
            /// </summary>
            public void InsertarContainer(int idPartialShipment)
            {
                LoginInfo login = getLoginInfo();
                ContainerBLL ContainerBLL = new ContainerBLL(login);
                IList<Container> lstContainer = getListContainer();
                IList<SupplyTrack.Objects.SealXContainer> listSeal = getListSealsXContainer();

                foreach (Container Container in lstContainer)
                {
                    Container.IdPartialShipment = idPartialShipment;
                    if (Container.container != "")
                    {
                        int IdContainer = ContainerBLL.Insert(Container);
                        // The index is the container's row index set by getListContainer; it is
                        // how seals in the seal grid are matched to this container.
                        int index = Container.RegisterContainer;
                        foreach (SupplyTrack.Objects.SealXContainer item in listSeal)
                        {
                            if (item.RegisterContainer==index)
                            {
                                item.IdContainer = IdContainer;
                                // -1 means the seal has no database row yet. Any other value is
                                // treated as an existing record to update.
                                if (item.IdSealXContainer != -1)
                                {
                                    ContainerBLL.UpdateSealXContainer(item);
                                }
                                else
                                {
                                    ContainerBLL.InsertSealXContainer(item);
                                }
                            }
                        }  
                    }
                }
            }

            /// <summary>
            /// Same flow as InsertarContainer, but a container whose id is -1 is inserted and any
            /// other is updated in place, so repeated saves don't create duplicate container rows.
            /// </summary>
            public void ActualizarContainer(int idPartialShipment)
            {
                LoginInfo login = getLoginInfo();
                ContainerBLL ContainerBLL = new ContainerBLL(login);
                IList<Container> lstContainer = getListContainer();
                IList<SupplyTrack.Objects.SealXContainer> listSeal = getListSealsXContainer();
                // Declared outside the loop but set in every non-empty iteration before the seals
                // use it, so each seal gets its own container's id.
                int IdContainer = -1;
                foreach (Container Container in lstContainer)
                {
                    if (Container.container != "")
                    {
                        Container.IdPartialShipment = idPartialShipment;
                        // The -1 id comes from addNewContainer or addNewContainerToGrid for
                        // containers never stored.
                        if (Container.IdContainer == -1)
                        {
                            IdContainer = ContainerBLL.Insert(Container);
                        }
                        else
                        {
                            ContainerBLL.Update(Container);
                            IdContainer = Container.IdContainer;
                        }
                        int index = Container.RegisterContainer;
                        foreach (SupplyTrack.Objects.SealXContainer item in listSeal)
                        {
                            if (item.RegisterContainer == index)
                            {
                                item.IdContainer = IdContainer;
                                if (item.IdSealXContainer != -1)
                                {
                                    ContainerBLL.UpdateSealXContainer(item);
                                }
                                else
                                {
                                    ContainerBLL.InsertSealXContainer(item);
                                }
                            }
                        }  
                    }
                }
            }


            /// <summary>
            /// Merges an incoming container list into the grid. It resolves type names from the
            /// catalog, drops blank numbers and numbers already present, and rebinds. It then
            /// writes the row index of each matching grid row back into the incoming objects and
            /// returns the same list it was given, now changed.
            /// </summary>
            public IList<Container> addNewContainerToGrid(IList<Container> lstContenedores)
            {

                // Uses dlgErrorText rather than dlgErrorTextCont. The registration shares the key
                // "cleanError2" with the other handlers.
                var scriptError = "dlgErrorText('');";
                ScriptManager.RegisterStartupScript(Page, GetType(), "cleanError2", scriptError, true);

                LoginInfo login = getLoginInfo();
                ContainerBLL containerBLL = new ContainerBLL(login);
                IList<Container> lstContainersTmp = getListContainer();
                Container Container;
                Container container;


                bool RegistroRepetido = false;
                int tipoContenedorID = -1;
                // Reads the language from Session["culture"], while the dropdown loaders use
                // login.Culture. A missing session value makes ToString throw here.
                string idioma = Session["culture"].ToString();
                CatalogoBLL catalogoBLL = new CatalogoBLL(login);
                Catalogo catalogo;

                //agegar tipo contenedor
                foreach (Container containerTmp in lstContenedores)
                {
                    // Changes the incoming objects in place. Only a type id above 0 is looked up.
                    // A null type is treated as -1 and keeps its existing Nombre. A type not found
                    // in the catalog gets an empty Nombre.
                    container = containerTmp;
                    tipoContenedorID = container.IdContainerType ?? -1;
                    if (tipoContenedorID > 0)
                    {
                        catalogo = new Catalogo();
                        catalogo = catalogoBLL.SelectCatalogoEquipmentByIdCatalogo(tipoContenedorID);
                        if (catalogo != null)
                        {
                            if (idioma == "es-MX")
                            {
                                container.Nombre = catalogo.Nombre;
                            }
                            else
                            {
                                container.Nombre = catalogo.Name;
                            }
                        }
                        else
                        {
                            container.Nombre = "";
                        }
                    }
                }




                // Each incoming container is copied to a fresh object with IdContainer -1, so
                // every grid row it adds counts as unsaved even if the source had a database id.
                foreach (Container containerTmp in lstContenedores)
                {
                    container = containerTmp;
                    RegistroRepetido = false;
                    //create new register to include the grid view
                    Container = null;
                    Container = new Container();
                    Container.IdContainer = -1;
                    Container.IdContainerType = container.IdContainerType;
                    Container.Nombre = container.Nombre;
                    Container.container = container.container;

                    // The check runs against a list that grows as new containers are added, so
                    // repeats inside the incoming list are also caught. For example, incoming
                    // "A","A" on an empty grid adds "A" once.
                    foreach (Container itemTmp in lstContainersTmp)
                    {
                        if (container.container == itemTmp.container)
                        {
                            RegistroRepetido = true;
                            break;
                        }
                    }

                    if (IdPartialShipment != -1)
                    {
                        Container.IdPartialShipment = IdPartialShipment;
                    }

                    if(RegistroRepetido==false)
                    {
                        // A null or empty number is dropped without any error message, unlike in
                        // addNewContainer.
                        if (String.IsNullOrEmpty(Container.container) == false)
                         {
                            lstContainersTmp.Add(Container);
                         }
                    }
                }


                // An empty result binds one blank container and hides its row, matching the
                // placeholder that getListContainer skips.
                if (lstContainersTmp.Count == 0)
                {
                    Container containerEmpty = new Container();
                    lstContainersTmp.Add(containerEmpty);
                    grdContainers.DataSource = lstContainersTmp;
                    grdContainers.DataBind();
                    grdContainers.Rows[0].Visible = false;
                }
                else
                {
                    grdContainers.DataSource = null;
                    grdContainers.DataSource = lstContainersTmp;
                    grdContainers.DataBind();
                }
                string containerText = string.Empty;

                // After the rebind, each incoming container whose number equals a row's label gets
                // that row index. A container skipped as a duplicate gets the index of the row
                // that already holds its number, so callers can still link seals to it.
                foreach (GridViewRow row in grdContainers.Rows)
                {
                    containerText = ((Label)row.FindControl("grdlblContainers")).Text;
                    foreach (Container LS in lstContenedores)
                    {
                        container = LS;
                        if (container.container == containerText)
                        {
                            container.RegisterContainer = row.RowIndex;
                        }
                    }
                }

                return lstContenedores;
            }

            /// <summary>
            /// Handles the seal buttons. A row's button shows only the seals tied to that row, and
            /// the footer button shows the unassigned seals. The seal dialog is then sized to the
            /// number of rows shown, and its editing buttons follow btnApply.
            /// </summary>
            protected void grdContainers_RowCommand(object sender, GridViewCommandEventArgs e)
            {
                int mostrar = 0;
                // Any other command, such as edit or delete, keeps the seal dialog closed on the
                // next load.
                if (e.CommandName.Equals("btnSealsOnRegister")
                        || e.CommandName.Equals("btnSealsOnFotter"))
                    dlgSeals.VisibleOnLoad = true;
                else
                    dlgSeals.VisibleOnLoad = false;

                if (e.CommandName.Equals("btnSealsOnRegister"))
                {
                    // CommandArgument holds the row index as text. It is parsed to index DataKeys
                    // and also compared as text with each seal row's register label, so "2"
                    // matches a label reading "2".
                    var IdRegister = e.CommandArgument.ToString();
                    // The hidden fields carry the chosen row index and container id across later
                    // postbacks of the seal dialog.
                    hdnRegistroContenedor.Value = IdRegister;

                    var ContainerID = grdContainers.DataKeys[int.Parse(IdRegister)].Values[0].ToString();

                    // An empty id or -1 is stored as "-1", so an unsaved container is marked the
                    // same way however its key was bound.
                    if (ContainerID == "-1" || ContainerID == "" || ContainerID == null)
                    { hdnIdContainer.Value = "-1"; }
                    else
                    {
                        hdnIdContainer.Value = ContainerID;
                    }

                    mostrar = 0;

                    // FindControl on the cell searches the whole row's naming container, so the
                    // cell index does not limit where the label is found.
                    foreach (GridViewRow row in grdSeals.Rows)
                    {
                        Label lblRegister = (Label)row.Cells[2].FindControl("grdSealLabelContainer");

                        if (lblRegister.Text != IdRegister)
                        {
                            row.Visible = false;
                        }
                        else
                        {
                            row.Visible = true;
                            mostrar = mostrar + 1;
                        }
                    }
                    // The dialog grows 20 units for each visible seal above a 150 base; three
                    // matching seals give 210.
                    dlgSeals.Height = 150 + (mostrar * 20);

                    udpSeals.Update();
                }


                // The footer button works with unassigned seals, so the hidden fields are reset to
                // -1 rather than pointing at a row.
                if (e.CommandName.Equals("btnSealsOnFotter"))
                {
                    hdnRegistroContenedor.Value = "-1"; 
                    hdnIdContainer.Value = "-1";

                    mostrar = 0;

                    foreach (GridViewRow row in grdSeals.Rows)
                    {
                        Label lblRegister = (Label)row.Cells[2].FindControl("grdSealLabelContainer");

                        Label lblSeal = (Label)row.Cells[0].FindControl("grdlblSeal");

                        // Shows only seals whose register is -1, that is, seals not yet tied to a
                        // container row.
                        if (lblRegister.Text != "-1")
                        {
                            row.Visible = false;
                        }
                        else
                        {
                            row.Visible = true;
                            mostrar = mostrar + 1;
                        }
                        // Rows with no seal text, such as the hidden placeholder seal, are hidden
                        // after the count above has already been taken.
                        if (lblSeal.Text == "") { row.Visible = false; }
                    }
                    dlgSeals.Height = 150 + (mostrar * 20);
                    udpSeals.Update();
                }


                // Both seal commands make the seal add, delete and apply buttons follow btnApply,
                // so when applying is disabled on the page, seal editing is disabled too.
                if (e.CommandName.Equals("btnSealsOnRegister") || e.CommandName.Equals("btnSealsOnFotter"))
                {
                    //boton add 
                    if (grdSeals.FooterRow != null)
                    {
                        // Read only when FooterRow is not null, since a grid bound with no rows
                        // has no footer row to search.
                        Button btnSeals = (Button)grdSeals.FooterRow.FindControl("btnAddSeal");
                        btnSeals.Enabled = btnApply.Enabled;
                        this.btnApplySeal.Enabled = btnApply.Enabled;

                        //btn suprimir
                        foreach (GridViewRow row in grdSeals.Rows)
                        {
                            if (row.RowType == DataControlRowType.DataRow)
                            {
                                Button btnDeleteContainers = row.FindControl("btnDeleteSeal") as Button;
                                if (btnDeleteContainers != null)
                                {
                                    btnDeleteContainers.Enabled = btnApply.Enabled;
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Resets both grids to one hidden empty row each. Afterwards getListContainer returns
            /// an empty list, while the grids still render their footers for new entries.
            /// </summary>
            public void BorrarDatosGridContainersGridSeals()
            {
               
                IList<Container> lstConta = new List<Container>();
                Container cont = new Container();
                lstConta.Add(cont);
                grdContainers.DataSource = lstConta;
                grdContainers.DataBind();
                grdContainers.Rows[0].Visible = false;

                IList<SupplyTrack.Objects.SealXContainer> lst = new List<Objects.SealXContainer>();
                SupplyTrack.Objects.SealXContainer seal = new SupplyTrack.Objects.SealXContainer();
                lst.Add(seal);
                grdSeals.DataSource = lst;
                grdSeals.DataBind();
                grdSeals.Rows[0].Visible = false;
            }

            /// <summary>
            /// Puts one container row into edit mode. The current list is saved as JSON, the grid
            /// is rebound with EditIndex, and the edit dropdown and textbox are preloaded. Edit and
            /// delete are disabled on the other rows, and the footer add controls and apply button
            /// are hidden until update or cancel.
            /// </summary>
            protected void grdContainers_RowEditing(object sender, GridViewEditEventArgs e)
            {
                dlgSeals.VisibleOnLoad = false;

                int indice = e.NewEditIndex;
                GridViewRow row = grdContainers.Rows[indice]; ;
                LoginInfo login = getLoginInfo();
                CatalogoBLL catalogoBLL = new CatalogoBLL(login);
                string tipoContenedorNumero = string.Empty;
                int tipoContenedorID = -1;
                string container = string.Empty;
                // The type id is recovered from the displayed type name. A result below 1 becomes
                // -1, so the edit dropdown selects the "(---)" placeholder.
                tipoContenedorNumero = ((Label)row.FindControl("lblddlContainers")).Text;

                tipoContenedorID = catalogoBLL.SelectIdCatalogoPorTipoDeContenedor(tipoContenedorNumero);
                tipoContenedorID = tipoContenedorID < 1 ? -1 : tipoContenedorID;
                container = ((Label)row.FindControl("grdlblContainers")).Text;
                IList<Container> lstContenedores = new List<Container>();
                lstContenedores = getListContainer();

                // This snapshot is what RowCancelingEdit restores and RowUpdating changes. Its
                // RegisterContainer values are the row indexes that RowUpdating matches against
                // e.RowIndex.
                string serialized = JsonConvert.SerializeObject(lstContenedores);
                hdnLstContainers.Value = serialized;
                grdContainers.EditIndex = indice;
                grdContainers.DataSource = lstContenedores;
                grdContainers.DataBind();

                // Must follow DataBind because the edit row's dropdown and textbox exist only in
                // the rebound edit row.
                LoadDropDownddlEquipmentTypeDlgE(tipoContenedorID, indice);
                TextBox grdtxtContainers = (TextBox)grdContainers.Rows[indice].FindControl("grdtxtContainersE");
                grdtxtContainers.Text = container;

                //Bloquear botones de edit y delete
                foreach (GridViewRow rowElement in grdContainers.Rows)
                {
                    // The row being edited keeps its own buttons. Every other row loses edit and
                    // delete, so only one edit is in progress at a time.
                    if (rowElement.RowIndex != indice)
                    {
                        Button btnEdit = rowElement.FindControl("btnEditContainer") as Button;
                        if (btnEdit != null)
                        {
                            btnEdit.Enabled = false;
                        }

                        Button btnDelete = rowElement.FindControl("btnDeleteContainers") as Button;
                        if (btnDelete != null)
                        {
                            btnDelete.Enabled = false;
                        }
                    }
                }

                //footer
                DropDownList ddlAddEquipment = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
                // The footer row stays visible, but its add controls and the container apply
                // button are hidden while the row is being edited.
                TextBox txtAddContainer = (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");
                Button btnSeals = (Button)grdContainers.FooterRow.FindControl("btnSeals");
                Button btnAddContainers = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
                ddlAddEquipment.Visible = false;
                txtAddContainer.Visible = false;
                btnSeals.Visible = false;
                btnAddContainers.Visible = false;
                grdContainers.FooterRow.Visible = true;
                btnApplyContainer.Visible = false;
            }

            /// <summary>
            /// Drops the edit by rebinding from the JSON snapshot taken when editing began. It then
            /// restores the footer controls and refills the footer type list, because the rebind
            /// rebuilt the footer row.
            /// </summary>
            protected void grdContainers_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
            {
                dlgSeals.VisibleOnLoad = false; 
                int indice = e.RowIndex;

                IList<Container> lstContenedores = new List<Container>();
                // The snapshot comes from the hidden field, so changes made to the grid after
                // editing began are not part of the restored list.
                lstContenedores = JsonConvert.DeserializeObject<IList<Container>>(hdnLstContainers.Value);

                // Setting EditIndex to -1 before binding returns every row to read-only templates.
                grdContainers.EditIndex = -1;
                grdContainers.DataSource = lstContenedores;
                grdContainers.DataBind();

                DropDownList ddlAddEquipment = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
                TextBox txtAddContainer = (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");
                Button btnSeals = (Button)grdContainers.FooterRow.FindControl("btnSeals");
                Button btnAddContainers = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
                ddlAddEquipment.Visible = true;
                txtAddContainer.Visible = true;
                btnSeals.Visible = true;
                btnAddContainers.Visible = true;
                grdContainers.FooterRow.Visible = true;
                btnApplyContainer.Visible = true;
                // Refills the footer dropdown with "(---)" selected, because the rebuilt footer
                // has an empty list.
                LoadDropDownTrasportDlg();
            }

            /// <summary>
            /// Checks that the edited number is not used by another row. If it is unique, the
            /// snapshot entry for this row gets the new type, number and name, is saved with
            /// UpdateContainerPartial, and the grid is rebound from the snapshot. On a duplicate,
            /// only an error is shown and the row stays in edit mode.
            /// </summary>
            protected void grdContainers_RowUpdating(object sender, GridViewUpdateEventArgs e)
            {
                dlgSeals.VisibleOnLoad = false; 
                int indice = e.RowIndex;

                var script = "dlgErrorTextCont('');";
                ScriptManager.RegisterStartupScript(Page, GetType(), "cleanError2", script, true);

                bool RegistroRepetido = false;
                string container = string.Empty;
                DropDownList ddl = (DropDownList)grdContainers.Rows[indice].FindControl("ddlEquipmentTypeDlgE");
                TextBox txtContainer = (TextBox)grdContainers.Rows[indice].FindControl("grdtxtContainersE");

                // The row being edited is skipped, so saving it with its own unchanged number does
                // not count as a repeat.
                foreach (GridViewRow row in grdContainers.Rows)
                {
                    if (row.RowIndex != indice)
                    {
                        container = ((Label)row.FindControl("grdlblContainers")).Text;

                        // An exact, case-sensitive match on the trimmed text, as in
                        // addNewContainer.
                        if (container == txtContainer.Text.Trim() )
                        {
                            RegistroRepetido = true;
                            break;
                        }
                    }
                }

                if (RegistroRepetido == false)
                {
                    IList<Container> lstContenedores = new List<Container>();
                    // Changes are applied to the snapshot rather than to a list rebuilt from the
                    // grid, because the edit row no longer shows the read-only labels that
                    // getListContainer reads.
                    lstContenedores = JsonConvert.DeserializeObject<IList<Container>>(hdnLstContainers.Value);
                    LoginInfo login = getLoginInfo();
                    ContainerBLL containerBLL = new ContainerBLL(login);

                    foreach (Container itemTmp in lstContenedores)
                    {
                        // The snapshot entry is found by its stored row index, which equals
                        // e.RowIndex as long as the rows have not been reordered since editing
                        // began.
                        if (itemTmp.RegisterContainer == indice)
                        {
                            itemTmp.IdContainerType = int.Parse(ddl.SelectedValue);
                            itemTmp.container = txtContainer.Text.Trim();
                            itemTmp.Nombre = ddl.SelectedItem.ToString();

                            // Saved at once for the matching entry whatever its IdContainer,
                            // including -1 for a container never stored.
                            containerBLL.UpdateContainerPartial(itemTmp);
                        }

                    }

                    // The rebind uses the changed snapshot, so the grid shows the new values
                    // without a database reload.
                    grdContainers.EditIndex = -1;
                    grdContainers.DataSource = lstContenedores;
                    grdContainers.DataBind();

                    DropDownList ddlAddEquipment = (DropDownList)grdContainers.FooterRow.FindControl("ddlEquipmentTypeDlg");
                    TextBox txtAddContainer = (TextBox)grdContainers.FooterRow.FindControl("grdtxtContainers");
                    Button btnSeals = (Button)grdContainers.FooterRow.FindControl("btnSeals");
                    Button btnAddContainers = (Button)grdContainers.FooterRow.FindControl("btnAddContainers");
                    ddlAddEquipment.Visible = true;
                    txtAddContainer.Visible = true;
                    btnSeals.Visible = true;
                    btnAddContainers.Visible = true;
                    grdContainers.FooterRow.Visible = true;
                    btnApplyContainer.Visible = true;
                    LoadDropDownTrasportDlg();
                }
                else
                {
                    //generar error
                    string erro = string.Empty;
                     erro = "dlgErrorTextCont('" + Resources.SupplyTrack.CannotAddRepeatedContainer + "');";
                    // Shows the repeated-container message in the container dialog. EditIndex is
                    // not reset, so the user can correct the number.
                    ScriptManager.RegisterStartupScript(Page, GetType(), "showError", erro, true);
                }
            }


            /// <summary>
            /// Fills the edit row's type dropdown the same way LoadDropDownTrasportDlg fills the
            /// footer list. It then preselects the given type, or the "(---)" placeholder when the
            /// id is not above 0.
            /// </summary>
            private void LoadDropDownddlEquipmentTypeDlgE(int idContainerType, int index)
            {
                LoginInfo login = getLoginInfo();
                CatalogoBLL oCatalogoBLL = new CatalogoBLL(login);
                CatalogoFinder find = new CatalogoFinder();
                find.IdDominio = 13;
                find.Activo = true;

                IList<Catalogo> list = oCatalogoBLL.Select(find);

                // index must be the grid's current EditIndex, because only that row holds the edit
                // template dropdown.
                DropDownList ielement = (DropDownList)grdContainers.Rows[index].FindControl("ddlEquipmentTypeDlgE");
                ielement.Items.Clear();
                ielement.SelectedIndex = -1;
                ielement.SelectedValue = null;
                ielement.ClearSelection();

                if (login.Culture.Equals("en-US"))
                    ielement.DataSource = list.OrderBy(item => item.Name);
                else
                    ielement.DataSource = list.OrderBy(item => item.Nombre);

                ielement.DataTextField = (login.Culture == "es-MX" ? "Nombre" : "Name");
                ielement.DataValueField = "IdCatalogo";
                ielement.DataBind();
                ielement.Items.Insert(0, "(---)");
                ielement.Items[0].Value = "-1";

                // Only ids above 0 are treated as real types; 0 and negative ids fall back to the
                // placeholder.
                if (idContainerType > 0)
                {
                    // The id must be among the active domain-13 entries just bound. DropDownList
                    // throws when SelectedValue is set to a value missing from its items.
                    ielement.SelectedValue = idContainerType.ToString();
                }
                else
                {
                    ielement.SelectedValue = "-1";
                }


            }
            /// <summary>
            /// Starts the ITN XML download from the company's ITN settings. With more than one
            /// container and the container-selection setting on, it opens the container selection
            /// dialog. Otherwise it validates the shipment, listing the messages in the
            /// incomplete-file dialog, or builds the XML for all containers and downloads it.
            /// </summary>
            protected void btnDescargarXMLITN_OnClick(object sender, EventArgs e)
            { 
                PartialShipmentBLL oPartialShipmentBll = new PartialShipmentBLL(getLoginInfo());
                ContainerBLL oContainerBll = new ContainerBLL(getLoginInfo());
                SettingsBLL oSettingsBLL = new SettingsBLL(getLoginInfo());
                IList<string> lstResult = new List<string>();
                XmlDocument xmlDoc = new XmlDocument();
                IList<Container> lstContainer = new List<Container>();
                Settings oSettings = new Settings();
                bool containerXMLFile = false;

                hdnTipoXML.Value = "1";
                // The settings row is read for the current company; SelectContainerIMXSOLFile
                // decides whether a choice of container is offered.
                oSettings = oSettingsBLL.SelectAppInfoITN(getLoginInfo().IdCompany);
                containerXMLFile = oSettings.SelectContainerIMXSOLFile;
                txtMsg.Text = string.Empty;
                lblEnvioCorreoMsj.Visible = false;
                lstContainer = oContainerBll.SelectContainerByIdPartialShipment(this.IdPartialShipment);
                hdnEnvioXMLCorreo.Value = "0";

                // A choice is offered only when both conditions hold. For example, three
                // containers with the setting on open the selection dialog, while one container,
                // or the setting off, goes straight to validation.
                if (lstContainer.Count > 1 && containerXMLFile == true)
                {

                    LoadDdlContainerXMLFile(lstContainer);
                    dlgXMLFileContainers.VisibleOnLoad = true;
                }
                else
                {

                    // Any returned message means the XML cannot be built yet; an empty list lets
                    // generation go ahead.
                    lstResult = oPartialShipmentBll.ValidateFielsdXML(this.IdPartialShipment, true);
                    if (lstResult.Count > 0)
                    {
                        foreach (string message in lstResult)
                        {
                            // Each message is followed by a newline in txtMsg, which was cleared
                            // above, so messages from an earlier click do not pile up.
                            txtMsg.Text += message + '\n';
                        }
                        hdnTipoXML.Value = "1";
                        dlgXMLFileIncomplete.VisibleOnLoad = true;
                    }
                    else
                    {
                        // Every container of the shipment is passed in, since no container was
                        // chosen on this path.
                        xmlDoc = oPartialShipmentBll.GetXMLELLETECFile(this.IdPartialShipment, true, lstContainer);
                        DownloadXMLELLETEC(xmlDoc);
                    }
                }            
                
            }

            /// <summary>
            /// Writes the document's InnerXml to a file in the TempRecordKeeping folder, named
            /// after the local time, and then opens Pag_DownloadFile in a popup with that file name
            /// in the query string.
            /// </summary>
            public void DownloadXMLELLETEC(XmlDocument xmlDoc)
            {
                String sXML = string.Empty;
                // The name has a one-second resolution, so two downloads in the same second use
                // the same file, and File.Create overwrites the earlier one.
                string sFileName = DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xml";
                string savePath = string.Empty;
                savePath = HttpContext.Current.Server.MapPath("~//TempRecordKeeping//");
                string ressultPath = savePath + sFileName.Trim();
                sXML = xmlDoc.InnerXml;

                if (sXML != null)
                {
                    try
                    {
                        // The text is encoded with Encoding.Default, which on .NET Framework is
                        // the system's default code page, not UTF-8.
                        byte[] data = Encoding.Default.GetBytes(sXML);
                        FileStream fs = File.Create(ressultPath);
                        foreach (byte dataByte in data)
                        {
                            fs.WriteByte(dataByte);
                        }
                        fs.Flush();
                        fs.Close();

                        string openWindow1 = "ToDownloadPath=True&FileName=" + sFileName.Trim();
                        string script = "window.open('../Forms/Pag_DownloadFile.aspx?" + openWindow1 + "',null,'width=700,height=400,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');";
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "openDownloadFile", script, true);
                    }
                    catch (Exception ex)
                    {
                        // On any failure a partly written file is deleted and the exception is
                        // logged. No download window opens and no message is shown to the user.
                        if (File.Exists(ressultPath))
                        {
                            File.Delete(ressultPath);
                        }
                        ErrorLog.Insert(ex);
                    }
                }
                
            }
            /// <summary>
            /// Only hides the incomplete-XML dialog on the next load; the messages in txtMsg stay
            /// until the next download attempt clears them.
            /// </summary>
            protected void btnClosedlgXMLDownload_OnClick(object sender, EventArgs e)
            {
                dlgXMLFileIncomplete.VisibleOnLoad = false;
            }
    #endregion
    } //cierre de clases
}
