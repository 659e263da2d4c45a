/*
 * Manages the files attached to one record. The query string gives the record's kind as "Tipo" and
 * its id as the second query-string value. Desplegar lists the attachments; btnGuardar_Click
 * checks the extension and size of one upload, stores it as a single-entry zip archive and
 * relists; btnEliminar_Click deletes the checked rows. On the first load, HavePermissions picks a
 * role code from Tipo (and, for purchase orders and invoices, from flags on the loaded record). If
 * the user lacks that role, the delete column and the add/delete controls are hidden. Validation
 * errors are shown through cusError.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Linq;
using Ionic.Zip;
using System.IO;
using System.Configuration;


namespace SupplyTrack.Forms
{
    /// <summary>
    /// Summary description for Imagenes.
    /// </summary>
    public class Imagenes : SupplyTrackPage    
    {
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
        
        protected System.Web.UI.WebControls.Label lblSelectFile;
        protected System.Web.UI.WebControls.FileUpload FileUploadImage;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvFileUploadImage;
        protected System.Web.UI.WebControls.Label lblFormato;
        
        protected System.Web.UI.WebControls.Label lblDescripcion;
        protected System.Web.UI.WebControls.TextBox txtDescripcion;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqDescripcion;
		protected System.Web.UI.WebControls.ValidationSummary valError;
        protected System.Web.UI.WebControls.Label lbMessageError;
       
        protected System.Web.UI.WebControls.DataGrid grdImagenes;

        protected System.Web.UI.WebControls.Label lblMensajes;
        protected System.Web.UI.WebControls.Button btnGuardar;
        protected System.Web.UI.WebControls.Button btnEliminar;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtRuta;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegar;
        protected System.Web.UI.WebControls.CustomValidator cusError;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divImagen;	
     
        /// <summary>
        /// Recreated on each request in Page_Load, before any handler uses it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, System.EventArgs e)
        {        
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());          

            if (!IsPostBack)
            {
                this.rfvFileUploadImage.ErrorMessage = LocRM.GetString("reqRequerido");
				this.reqDescripcion.ErrorMessage = LocRM.GetString("reqRequerido");
               
                // Only for Tipo "9" is the description required; the text box is then styled as a
                // mandatory field.
                if (Request.QueryString["Tipo"].ToString() == "9")
                    this.reqDescripcion.Enabled = true;

                txtDescripcion.CssClass = (this.reqDescripcion.Enabled) ? "CampoObligatorio" : string.Empty;              

                // The list is bound before the permission check, and HavePermissions then hides
                // the delete column on the bound grid. Column visibility persists across
                // postbacks.
                this.Desplegar();

                if (!this.HavePermissions())
                    this.HiddenAddDeleteControls();
                
                // The popup is resized and moved only on the first load, not on postbacks.
                ClientScript.RegisterStartupScript(this.GetType(), "resizeWindow", "window.resizeTo(800,400);window.moveTo(50,50);", true);
            }
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
        
        protected void btnGuardar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The checks run in order: validators, then the file extension, then whether a
                // file was sent. A rejected extension stops the handler without relisting.
                if(!this.Page.IsValid ) 
                    return;
                else if (!this.ValidarArchivo())
                {
                    cusError.ErrorMessage = "<img src='../Recursos/Imagenes/Error.Gif'> " + LocRM.GetString("FormatoArchivoInvalido");
                    cusError.IsValid = false;
                    return;
                }
                else if (FileUploadImage.HasFile)
                {
                    MemoryStream Stream = new MemoryStream();
                    ZipFile zip = new ZipFile();
                    long _ContentLength = this.FileUploadImage.PostedFile.InputStream.Length;
                    // For example, a FileSize setting of "2" gives 2 × 1048576 = 2,097,152 bytes
                    // as the limit.
                    long _FileSize = Convert.ToInt64(ConfigurationSettings.AppSettings["FileSize"]) * 1048576;//bytes to MB     
                   
                    if (_ContentLength <= _FileSize)
                    {
                        // GetFileName keeps only the name part, in case the client sent a full
                        // path.
                        string FileName = Path.GetFileName(FileUploadImage.PostedFile.FileName);
                        // The file is stored inside a zip archive under its own name, and the
                        // archive bytes, not the raw file, are passed to Insertar.
                        zip.AddEntry(FileName, FileUploadImage.FileBytes);
                        zip.Save(Stream);

                        byte[] buff = Stream.ToArray();
                        // These are the same kind and record id that Desplegar uses to list the
                        // attachments.
                        int IdDetalleTablaOrigen = int.Parse(Request.QueryString["Tipo"]);
                        int IdTablaOrigen = int.Parse(Request.QueryString[1]);

                        MELTEMEX.SupplyTrack.Clases.clsImagenes.Insertar(ApplicationSettings.ConnectionString, IdDetalleTablaOrigen, IdTablaOrigen, 
                            txtDescripcion.Text.Trim(), FileName, buff);

                        lbMessageError.Text = string.Empty;
                    }
                    else
                        lbMessageError.Text = "Size Limit " + ConfigurationSettings.AppSettings["FileSize"] + "MB";                        
                }

                this.Desplegar();

                lblMensajes.Text = string.Empty;
                txtDescripcion.Text = string.Empty;
            }
            catch (SupplyTrackValidationException err)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(err.Message);
                cusError.IsValid = false;
            }
        }
       
        /// <summary>
        /// Lists the attachments for the kind and record in the query string. The delete button is
        /// enabled only when rows exist. With no rows and a "Consulta" key present, the no-files
        /// message is shown.
        /// </summary>
        private void Desplegar()
        {

            string strConexion;

            strConexion = ApplicationSettings.ConnectionString;
            grdImagenes.DataSource = MELTEMEX.SupplyTrack.Clases.clsImagenes.ConsultarLista(strConexion,
                            Convert.ToInt32(Request.QueryString["Tipo"]), Convert.ToInt32(Request.QueryString[1])).Tables[0];
            grdImagenes.DataBind();

            if (grdImagenes.Items.Count > 0)
                btnEliminar.Enabled = true;
            else
            {
                if (Request.QueryString["Consulta"] != null)
                    lblMensajes.Text = Resources.SupplyTrack.NoFiles;
            }
             
        }
       
        protected void btnEliminar_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strConexion;

                strConexion = ApplicationSettings.ConnectionString;

                // Every row is checked, with no totals row to skip. Each checked row is deleted by
                // its id from column 1, one call per row, and the list is reloaded afterwards.
                for (int i = 0; i < grdImagenes.Items.Count; i++)
                {

                    System.Web.UI.WebControls.CheckBox Check =
                        (System.Web.UI.WebControls.CheckBox)grdImagenes.Items[i].Cells[2].Controls[1];

                    if (Check.Checked == true)
                    {
                        MELTEMEX.SupplyTrack.Clases.clsImagenes.Eliminar(strConexion, int.Parse(grdImagenes.Items[i].Cells[1].Text.Trim()));
                    }

                }

                this.Desplegar();
                lbMessageError.Text = string.Empty;
            }
            catch (SupplyTrackValidationException err)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(err.Message);
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Shows the save button and the description field for a new upload, and clears the
        /// previous description and error text.
        /// </summary>
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            this.btnGuardar.Visible = true;
            txtDesplegar.Value = "1";
            txtDescripcion.Text = string.Empty;
            lblDescripcion.Visible = true;
            txtDescripcion.Visible = true;
            lbMessageError.Text = string.Empty;
        }

        /// <summary>
        /// Matches the client-supplied file name case-insensitively against the listed suffixes,
        /// with TIF added by the final OR. "Plano.PDF" and "scan.tif" return true; "notas.txt"
        /// returns false. The suffix is checked without a dot.
        /// </summary>
        private bool ValidarArchivo()
        {
            string strFileName = FileUploadImage.PostedFile.FileName.Trim();

            return !(!strFileName.ToUpper().EndsWith("JPG") && !strFileName.ToUpper().EndsWith("JPEG") && !strFileName.ToUpper().EndsWith("JPE")
            && !strFileName.ToUpper().EndsWith("JFIF") && !strFileName.ToUpper().EndsWith("DOC") && !strFileName.ToUpper().EndsWith("DOCM")
            && !strFileName.ToUpper().EndsWith("DOCX") && !strFileName.ToUpper().EndsWith("DOTM") && !strFileName.ToUpper().EndsWith("DOTX")
            && !strFileName.ToUpper().EndsWith("POTM") && !strFileName.ToUpper().EndsWith("POTX") && !strFileName.ToUpper().EndsWith("PPAM")
            && !strFileName.ToUpper().EndsWith("PPSM") && !strFileName.ToUpper().EndsWith("PPSX") && !strFileName.ToUpper().EndsWith("PPTM")
            && !strFileName.ToUpper().EndsWith("PPT") && !strFileName.ToUpper().EndsWith("PPTX") && !strFileName.ToUpper().EndsWith("XLAM")
            && !strFileName.ToUpper().EndsWith("XLSB") && !strFileName.ToUpper().EndsWith("XLSM") && !strFileName.ToUpper().EndsWith("XLS")
            && !strFileName.ToUpper().EndsWith("XLSX") && !strFileName.ToUpper().EndsWith("XLTM") && !strFileName.ToUpper().EndsWith("XLTX")
            && !strFileName.ToUpper().EndsWith("GIF") && !strFileName.ToUpper().EndsWith("PDF")) || strFileName.ToUpper().EndsWith("TIF");
                    
        }

        bool HavePermissions()
        {
            // Starting from true means a Tipo not handled by the switch needs no role.
            bool result = true;
            int IdTablaOrigen = int.Parse(Request.QueryString["Tipo"]);
            int IdTabla = Convert.ToInt32(Request.QueryString[1]);

            switch (IdTablaOrigen)
            {
                case (int)DetallesTablasOrigen.OrdenCompra:
                    // The purchase order is loaded only to read its flags. When Compra is false,
                    // one role is checked. When Compra is true, the Service flag chooses between
                    // two others.
                    OrdenCompraDAL OrdenCompraDAL = new OrdenCompraDAL();
                    OrdenCompra OrdenCompra = OrdenCompraDAL.Select(IdTabla);
                    
                    if (!OrdenCompra.Compra)
                    {
                        if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1278"))
                            result = false;
                    }                        
                    else
                    {
                        if (!OrdenCompra.Service)
                        {
                            if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1279"))
                                result = false;
                        }                            
                        else
                        {
                            if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1280"))
                                result = false;
                        }                            
                    }

                    break;

                case (int)DetallesTablasOrigen.Factura:

                    // For invoices, the Compra flag of the loaded invoice chooses between two role
                    // codes.
                    BLL.FacturaBLL FacturaDAL = new BLL.FacturaBLL(getLoginInfo());
                    Factura Factura = FacturaDAL.Select(IdTabla);

                    if (!Factura.Compra)
                    {
                        if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1281"))
                            result = false;
                    }                       
                    else
                    {
                        if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1282"))
                            result = false;
                    }                        

                    break;

                case (int)DetallesTablasOrigen.Parte:

                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1283"))
                        result = false;
                    break;

                case (int)DetallesTablasOrigen.Transaccion:

                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1284"))
                        result = false;
                    break;

                case (int)DetallesTablasOrigen.Documentos:

                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1286"))
                        result = false;
                    break;

                case (int)DetallesTablasOrigen.Impuestos:

                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1287"))
                        result = false;
                    break;

                case (int)DetallesTablasOrigen.SolicitudCredito:

                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1288"))
                        result = false;
                    break;

                case (int)DetallesTablasOrigen.DevolucionCompra:

                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("844"))
                        result = false;
                    break;

                case (int)DetallesTablasOrigen.DevolucionVenta:

                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1289"))
                        result = false;
                    break;

                case (int)DetallesTablasOrigen.NotaCreditoCompra:

                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1290"))
                        result = false;
                    break;

                case (int)DetallesTablasOrigen.NotaCreditoVenta:

                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1291"))
                        result = false;
                    break;

                case (int)DetallesTablasOrigen.SupplyTrack_Factura:

                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1292"))
                        result = false;
                    break;

                case (int)DetallesTablasOrigen.SupplyTrack_FacturaDetalle:

                    if (!new SecurityBLL(((LoginInfo)Session["objLoginInfo"])).IsInRole("1293"))
                        result = false;
                    break;

            }

            // Column 2 holds the checkboxes that btnEliminar_Click reads, so hiding it removes the
            // ability to select rows for deletion.
            if (!result)
                grdImagenes.Columns[2].Visible = false;
            
            return result;
        }

        /// <summary>
        /// Hides the upload, save, delete and description controls together with their validators
        /// and summary, leaving a read-only list.
        /// </summary>
        void HiddenAddDeleteControls()
        {
            this.btnNuevo.Visible = false;
            this.FileUploadImage.Visible = false;
            this.btnGuardar.Visible = false;
            this.btnEliminar.Visible = false;
            this.lblSelectFile.Visible = false;
            this.FileUploadImage.Visible = false;
            this.rfvFileUploadImage.Visible = false;
            this.lblFormato.Visible = false;
            this.lblDescripcion.Visible = false;
            this.txtDescripcion.Visible = false;
            this.reqDescripcion.Visible = false;
            this.valError.Visible = false;
        }
    }
}
