/*
 * Web form for the comments attached to each partida of an import/export form, identified by the
 * IdPrepedimento query value. The grid lists the partidas, and each row holds a repeater of
 * existing notes, a hidden partida id and a text box for a new note. Edits are not saved one by
 * one: AplicarCambios walks every row, updates notes that have text, deletes blanked ones and
 * inserts new ones. Each delete or save reloads the repeaters from the database. The grid is
 * disabled when IsPedimentoModulado reports true, or when the form is consolidated, closed and in
 * status 'C'.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using WebGUI.Tools;
using System.Resources;

namespace SupplyTrack.Formas
{
    public class ComentariosXPartida : SupplyTrackPage
    {
        /// <summary>
        /// Localized strings for the grid headers, loaded from the resource base name in the
        /// AppStrings setting.
        /// </summary>
        protected ResourceManager LocRM;
        protected HtmlForm Form1;
        protected DrameTec.Window.Dialog dlgConfirmarEliminarComentarios;
        protected Button btnCancelDelComm;
        protected Button btnContinueDelComm;
        protected HtmlTable Table2;
        protected HtmlInputButton btnClose;
        protected HtmlTable tblGrid;
        protected GridView grdComentarios;
        protected CustomValidator cust;
        protected Button btnEliminarTodoComentarios;
        protected SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;
    
  
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Culture is read from the session on every request, so formatting and resource
                // lookups follow the user's chosen culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)(Session["culture"]));
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)(Session["culture"]));
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Headers and data are bound only on the first request. On postbacks the grid and
                // repeaters are restored from view state, which keeps the user's typed text for
                // AplicarCambios to read.
                if (!IsPostBack)
                {
                    grdComentarios.Columns[0].HeaderText = LocRM.GetString("Sec");
                    grdComentarios.Columns[1].HeaderText = LocRM.GetString("Comentarios");

                    if (Request.QueryString["IdPrepedimento"] != null)
                        CargaComentariosXPartida();
                }

                // The read-only check runs on every request, not just the first.
                PedimentoBLL Bll_Pedimento = new PedimentoBLL(getLoginInfo());

                int IdPedimento = int.Parse(Request.QueryString["IdPrepedimento"]);
                if (IdPedimento > 0)
                {
                    if (Bll_Pedimento.IsPedimentoModulado(IdPedimento))
                        PedimentoModulado();

                    SupplyTrack.Objects.Pedimento pedimento = new Objects.Pedimento();
                    pedimento = Bll_Pedimento.Select(IdPedimento);
                    // A consolidated form in status 'C' with Cerrado set is locked the same way as
                    // a modulated one.
                    if (pedimento.Consolidated && pedimento.Estatus == 'C' && pedimento.Cerrado == true)
                    {
                        PedimentoModulado();
                    }
                }

                // When the posted event source equals this name, the delete-all confirmation
                // dialog is closed without deleting anything.
                if (Request.Params[postEventSourceID] == "closeDlgConfirmarEliminarComentarios")
                {
                    dlgConfirmarEliminarComentarios.VisibleOnLoad = false;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation failures are shown through the custom validator instead of
                // propagating.
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Loads every partida of the form into the grid and then fills each row's notes; the notes
        /// step needs the rows to exist, so it must follow DataBind.
        /// </summary>
        protected void CargaComentariosXPartida()
        {
            try
            {
                int IdPedimento = int.Parse(Request.QueryString["IdPrepedimento"].ToString());

                PartidaXPedimentoBLL PartidaXPedimentoBLL = new PartidaXPedimentoBLL(getLoginInfo());
                IList<PartidaXPedimento> listPartida = new List<PartidaXPedimento>();
                PartidaXPedimento PartidaXPedimentoFinder = new PartidaXPedimento();

                PartidaXPedimentoFinder.IdPrePedimento = IdPedimento;

                listPartida = PartidaXPedimentoBLL.Select(PartidaXPedimentoFinder);

                grdComentarios.DataSource = listPartida;
                grdComentarios.DataBind();

                CargaDetalleComentariosXPartida();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// For each row, reads the partida id from hdIdPartida, binds that partida's notes into the
        /// row's repeater, and clears the new-note box with validation switched off. A reload
        /// therefore also discards any unsent new note.
        /// </summary>
        protected void CargaDetalleComentariosXPartida()
        {
            for (int i = 0; i < grdComentarios.Rows.Count; i++)
            {
                Repeater RptComentariosCabecera = grdComentarios.Rows[i].FindControl("RptComentariosCabecera") as Repeater;
                PedimentoDetailNoteBLL PedimentoDetailNoteBLL = new PedimentoDetailNoteBLL(getLoginInfo());
                IList<PedimentoNote> listPedimentoDetailNote = new List<PedimentoNote>();
                PedimentoNote PedimentoDetailNoteFinder = new PedimentoNote();

                HiddenField hdIdPartida = (HiddenField)grdComentarios.Rows[i].FindControl("hdIdPartida");

                TextBox TextBoxNote = (TextBox)grdComentarios.Rows[i].FindControl("TextBoxNote");
                TextBoxNote.CausesValidation = false;
                TextBoxNote.ValidationGroup = "";
                TextBoxNote.Text = "";

                PedimentoDetailNoteFinder.IdReference = Convert.ToInt32(hdIdPartida.Value);
                listPedimentoDetailNote = PedimentoDetailNoteBLL.Select(PedimentoDetailNoteFinder);
                RptComentariosCabecera.DataSource = listPedimentoDetailNote;
                RptComentariosCabecera.DataBind();
            }
        }

        protected void grdComentarios_RowCommand(object sender, EventArgs e)
        {
            PedimentoNote PedimentoDetailNoteFinder = new PedimentoNote();

            // The sender sits four levels below its GridViewRow in the template markup, so this
            // Parent chain must match that nesting. DataItemIndex is then used as the index into
            // Rows.
            GridViewRow row = (GridViewRow)(((Control)sender).Parent.Parent.Parent.Parent);
            int rowIndex = row.DataItemIndex;

            Repeater RptComentariosCabecera = grdComentarios.Rows[rowIndex].FindControl("RptComentariosCabecera") as Repeater;
            HiddenField hdIdPartida = (HiddenField)grdComentarios.Rows[rowIndex].FindControl("hdIdPartida");

            TextBox TextBoxNote = (TextBox)grdComentarios.Rows[rowIndex].FindControl("TextBoxNote");
            RequiredFieldValidator reqComments = (RequiredFieldValidator)grdComentarios.Rows[rowIndex].FindControl("reqComments");
            TextBoxNote.ValidationGroup = "valComments";
            reqComments.ControlToValidate = TextBoxNote.ID;
            // An empty note enables the required validator and marks it invalid so the error
            // shows; a filled note disables it.
            if (TextBoxNote.Text != "")
                reqComments.Enabled = false;
            else
            {
                reqComments.Enabled = true;
                reqComments.IsValid = false;
            }

            int IdPartida = Convert.ToInt32(hdIdPartida.Value);

            PedimentoDetailNoteFinder.Note = TextBoxNote.Text;
            PedimentoDetailNoteFinder.IdReference = IdPartida;

            // A non-empty note saves changes in every row, not just this one, then rebinds the
            // repeaters, which also clears this box.
            if (TextBoxNote.Text != "")
            {
                AplicarCambios();
                CargaDetalleComentariosXPartida();
            }

            TextBoxNote.CausesValidation = true;
            TextBoxNote.ValidationGroup = "";
        }

       protected void RptComentariosCabecera_OnItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            PedimentoNote PedimentoDetailNote = new PedimentoNote();
            // The repeater's delete command carries the note id as its CommandArgument.
            PedimentoDetailNote.IdNote = Convert.ToInt32(e.CommandArgument);

            EliminaComentarioXPartida(PedimentoDetailNote);
        }

        protected void AgregaComentarioXPartida(PedimentoNote pedimentoNote)
        {
            PedimentoDetailNoteBLL PedimentoDetailNoteBLL = new PedimentoDetailNoteBLL(getLoginInfo());

            // Notes added from this page are flagged as user-created before insertion.
            pedimentoNote.CreadoXUsuario = true;

            PedimentoDetailNoteBLL.InsertPedimentoDetailNoteUser(pedimentoNote);
        }

        protected void EliminaComentarioXPartida(PedimentoNote pedimentoNote)
        {
            PedimentoDetailNoteBLL PedimentoDetailNoteBLL = new PedimentoDetailNoteBLL(getLoginInfo());
            PedimentoNote PedimentoDetailNote = new PedimentoNote();

            // The note is read before deletion so its text and partida id can go into the action
            // log; after the delete there would be nothing left to read.
            PedimentoDetailNote = PedimentoDetailNoteBLL.Select(pedimentoNote.IdNote);

            MELTEMEX.SupplyTrack.Clases.clsActionLog.Insert(ApplicationSettings.ConnectionString, 2, "Comentario eliminado: " + PedimentoDetailNote.Note, PedimentoDetailNote.IdReference);

            PedimentoDetailNoteBLL.DeletePedimentoDetailNotebyIdNote(pedimentoNote);
            // Every delete rebinds all repeaters, so a batch of deletes from AplicarCambios
            // reloads them once per note.
            CargaDetalleComentariosXPartida();
        }

        protected void AplicarCambios()
        {        

            PedimentoDetailNoteBLL PedimentoNoteBLL = new PedimentoDetailNoteBLL(getLoginInfo());
            // One finder object is reused for every update and delete, with IdNote and Note
            // overwritten each time.
            PedimentoNote PedimentoDetailNoteFinder = new PedimentoNote();

            IList<int> ListEliminar = new List<int>();
            IList<PedimentoNote> ListAgregar = new List<PedimentoNote>();

            bool agregado = false;

            // Changes are only collected while walking the rows. Deletes and inserts run
            // afterwards because each delete rebinds the repeaters and clears the new-note boxes
            // that are still being read.
            for(int i = 0; i < grdComentarios.Rows.Count; i++)
            {
                agregado = false;

                Repeater RptComentariosCabecera = grdComentarios.Rows[i].FindControl("RptComentariosCabecera") as Repeater;
                
                TextBox TextBoxNote = (TextBox)grdComentarios.Rows[i].FindControl("TextBoxNote");
                HiddenField hdIdPartida = (HiddenField)grdComentarios.Rows[i].FindControl("hdIdPartida");
              
                foreach (RepeaterItem item in RptComentariosCabecera.Items)
                {
                    HiddenField hdIdPedimentoNote = (HiddenField)item.FindControl("hdIdPedimentoNote");
                    TextBox TextBoxComment = (TextBox)item.FindControl("TextBoxComment");
                     
                    // An existing note with text is updated in place, and one whose text was
                    // blanked is queued for deletion. For example, notes "A" and "" plus new text
                    // "C" give one update, one delete and one insert.
                    if (TextBoxComment.Text != "")
                    {
                        PedimentoDetailNoteFinder.IdNote = Convert.ToInt32(hdIdPedimentoNote.Value);
                        PedimentoDetailNoteFinder.Note = TextBoxComment.Text;
                        PedimentoNoteBLL.Update(PedimentoDetailNoteFinder);
                    }
                    else
                    {
                        ListEliminar.Add(Convert.ToInt32(hdIdPedimentoNote.Value));
                    }                    
                }

                // A non-empty new-note box yields one note tied to the row's partida id.
                if (TextBoxNote.Text != "" && agregado == false)
                {
                    PedimentoNote PedimentoDetailNote = new PedimentoNote();
                    PedimentoDetailNote.IdReference = Convert.ToInt32(hdIdPartida.Value);
                    PedimentoDetailNote.Note = TextBoxNote.Text;
                    ListAgregar.Add(PedimentoDetailNote);

                    agregado = true;
                }    
            }

            for (int i = 0; i < ListEliminar.Count; i++)
            {
                PedimentoDetailNoteFinder.IdNote = Convert.ToInt32(ListEliminar[i].ToString());
                EliminaComentarioXPartida(PedimentoDetailNoteFinder);
            }

            for (int i = 0; i < ListAgregar.Count; i++)
                AgregaComentarioXPartida(ListAgregar[i]);
        }


        /// <summary>
        /// Saves all rows, then replies with a script that closes the browser window. Response.End
        /// stops the rest of the page from being rendered after that script.
        /// </summary>
        protected void btnAplicarClose_Click(object sender, EventArgs e)
        {
            AplicarCambios();
            Response.Write("<script>window.close();</script>");
            Response.End();
        }

        /// <summary>
        /// Makes the page read-only by disabling the grid and the delete-all button.
        /// </summary>
        public void PedimentoModulado()
        {
            grdComentarios.Enabled = false;
            btnEliminarTodoComentarios.Enabled = false;
        }

        /// <summary>
        /// Cancelling hides the dialog and reloads the notes from the database, dropping unsaved
        /// edits in the repeaters.
        /// </summary>
        protected void btnCancelDelComm_OnClick(object sender, EventArgs e)
        {
            dlgConfirmarEliminarComentarios.VisibleOnLoad = false;
            CargaDetalleComentariosXPartida();
        }

        /// <summary>
        /// Deletes every partida note of the form in one call and logs the bulk delete against the
        /// form id. It then hides the dialog and reloads the repeaters.
        /// </summary>
        protected void btnContinueDelComm_OnClick(object sender, EventArgs e)
        {
            int IdPedimeto = int.Parse(Request.QueryString["IdPrepedimento"].ToString());
            string conexion = ApplicationSettings.ConnectionString;
            MELTEMEX.SupplyTrack.Clases.clsPrepedimento.EliminarTodoPedimentoDetailNote(conexion, IdPedimeto);

            MELTEMEX.SupplyTrack.Clases.clsActionLog.Insert(ApplicationSettings.ConnectionString, 2, "Se eliminaron todos los comentarios por partida ", IdPedimeto);

            dlgConfirmarEliminarComentarios.VisibleOnLoad = false;
            CargaDetalleComentariosXPartida();
        }
    }
}
