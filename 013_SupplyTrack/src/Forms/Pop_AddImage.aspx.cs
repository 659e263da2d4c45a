/*
 * Runs a popup where files are attached to a document. It lists the attached files in a GridView,
 * uploads new ones compressed into a zip archive, and logically deletes the checked ones.
 * Parametros resolves the document and document type from the query string, the session or an
 * encrypted item parameter into hidden fields, and FillGrid and the upload and delete handlers all
 * read those fields. An upload is stored in two steps: an insert that yields the new record id,
 * then an update that writes the zipped bytes. In pending mode the new ids collect in
 * hdnLstIdImages so the grid lists them by id, and HavePermissions ties the document type to a
 * role check that can hide the add and delete controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Configuration;
using Ionic.Zip;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System.Web.Security;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddImage : SupplyTrackPage
    {
        /// <summary>
        /// Assigned at the start of Page_Load on every request, so the click handlers, which run
        /// after Page_Load, can use it.
        /// </summary>
        protected ResourceManager LocRM;
        /// <summary>
        /// Filters by culture and company, and by document id and type when the hidden fields hold
        /// values. When the query string has Pending it also passes the comma-separated id list
        /// from hdnLstIdImages. The delete button shows only when at least one row comes back.
        /// </summary>
        protected void FillGrid()
        {
            CatImageBLL objBll = new CatImageBLL(getLoginInfo());
            CatalogFinder objFinder = new CatalogFinder();

            objFinder.Culture = Session["culture"].ToString();
            objFinder.IdCompany = int.Parse( Session["IdCompania"].ToString());

            if (!hdnIdDocument.Value.Equals(string.Empty))
                    objFinder.IdGeneric = int.Parse(hdnIdDocument.Value);

            if (!hdnIdDocumentType.Value.Equals(string.Empty))
                objFinder.IdType = int.Parse(hdnIdDocumentType.Value);
            
            if (Request.QueryString["Pending"] != null)
                objFinder.LstIdImages = hdnLstIdImages.Value;

            IList<CatImage> lstDocs;
            try
            {
                lstDocs = objBll.Select(objFinder);

                if (lstDocs.Count > 0)
                    btnDelete.Visible = true;
                else
                    btnDelete.Visible = false;
            }
            catch (SupplyTrackValidationException  ex)
            {
                throw ex;
            }
            grdImage.DataSource = lstDocs;
            grdImage.DataBind();
        }

        /// <summary>
        /// Decrypts Base64 text with Rijndael at a 128-bit block size in CBC mode with PKCS7
        /// padding and returns the result as UTF-8. The key is the UTF-8 bytes of password fitted
        /// to 16 bytes, and the same 16 bytes serve as the IV. Text that is not valid Base64 makes
        /// Convert.FromBase64String throw FormatException.
        /// </summary>
        public static string decrypt(string text, string password)
        {
            RijndaelManaged aesAlg = new RijndaelManaged();
            aesAlg.Mode = CipherMode.CBC;
            aesAlg.Padding = PaddingMode.PKCS7;
            aesAlg.KeySize = 128;
            aesAlg.BlockSize = 128;


            byte[] combinedVector = Convert.FromBase64String(text);


            // Get the bytes of the password


            byte[] rawKey = Encoding.UTF8.GetBytes(password);

            // The key buffer starts as 16 zero bytes. A 10-byte password fills the first 10 and
            // leaves 6 zeros, while a 20-byte password is cut to its first 16 bytes.
            byte[] key = new byte[16];

            int keyMax = 16;

            if (rawKey.Length < 16)
            {
                keyMax = rawKey.Length;
            }

            Array.Copy(rawKey, key, keyMax);

            aesAlg.Key = key;
            aesAlg.IV = key;


            ICryptoTransform descryptor = aesAlg.CreateDecryptor();
            // TransformFinalBlock decrypts the whole buffer in one call and removes the PKCS7
            // padding; a wrong key or damaged data fails the padding check and throws
            // CryptographicException.
            byte[] bytes = descryptor.TransformFinalBlock(combinedVector, 0, combinedVector.Length);
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Every request sets the thread cultures and the resource manager from the session. The
        /// first request also localizes the labels, resolves the parameters, loads the grid and
        /// applies the permission check. Parametros runs again after the first-load block, so on
        /// every postback the hidden fields are refilled from the query string or session before
        /// the click handlers read them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                                    Thread.CurrentThread.CurrentCulture =
             CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture =
                    new CultureInfo((string)Session["culture"]);

                LocRM = new
                    ResourceManager(
                        ConfigurationSettings.AppSettings["AppStrings"]
                         , Assembly.GetExecutingAssembly());

                if (!IsPostBack)
                {
     
                    Title = LocRM.GetString("SelectAddfile");
                    lblTitulo.InnerHtml = LocRM.GetString("SelectAddFile");
                    lblFileUploadImage.Text = LocRM.GetString("SelectFile");
                    lblDescription.Text = LocRM.GetString("Descripcion");
                    hdnMessageRejectedFiles.Value = LocRM.GetString("RejectedFileMessage");
                   
                    // Columns are addressed by position: index 1 is the file column and index 2
                    // the delete column, which HavePermissions also hides by index.
                    grdImage.Columns[1].HeaderText = LocRM.GetString("Archivo");
                    grdImage.Columns[2].HeaderText = LocRM.GetString("Eliminar");

       

                    // Parametros must fill the hidden fields first, because FillGrid and
                    // HavePermissions parse them.
                    Parametros();
                    FillGrid();
                    
    
                    // HavePermissions parses hdnIdDocument and hdnIdDocumentType with int.Parse,
                    // so both must hold numbers here.
                    if (!HavePermissions())
                        HiddenAddDeleteControls();
                }
                Parametros();
            }
            catch (SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// The extension is the text after the last dot, compared without case. "Scan.PDF" gives
        /// "pdf" and passes, while "photo.png" and "a.tar.gz" (giving "gz") fail. A name with no
        /// dot is compared as a whole.
        /// </summary>
        protected bool Correct_Formats()
        {
            string filename = Path.GetFileName(FileUploadImage.PostedFile.FileName);
            string[] arr = filename.Split('.');
            if (arr[arr.Length - 1].ToLower().Equals("jpg") ||
                arr[arr.Length - 1].ToLower().Equals("gif") ||
                arr[arr.Length - 1].ToLower().Equals("jpeg") ||
                arr[arr.Length - 1].ToLower().Equals("tif") ||
                arr[arr.Length - 1].ToLower().Equals("pdf")
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        protected void DescargarDocumento_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// For a new record the file is zipped in memory and the archive size checked against the
        /// limit. A record with a blank file name is then inserted to get its id, and that record
        /// is updated with the real name, description and zipped bytes. Validation errors go to the
        /// master page's lblError label.
        /// </summary>
        protected void btnCargar_Click(object sender,EventArgs e)
        {
            try
            {
                this.lblMessages.Text = string.Empty;
                MemoryStream memoryStream = new MemoryStream();
                String FileName = Path.GetFileName(FileUploadImage.PostedFile.FileName);
                long filesize = 0;
                // FileSize is in megabytes and is multiplied by 1048576: a setting of 5 gives
                // 5242880 bytes. The limit applies to the zipped size, not the raw upload, and a
                // missing setting converts to 0.
                long fileSizeLimit = Convert.ToInt64(System.Configuration.ConfigurationSettings.AppSettings["FileSize"]) * 1048576;

                // A rejected format returns before anything is stored; the message is the file
                // name followed by the localized rejection text.
                if (!Correct_Formats())
                {
                    string[] arr = FileName.Split('\\');
                    this.lblMessages.Text = arr[arr.Length - 1] +  LocRM.GetString("RejectedFileMessage");

                    return;
                }

                LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = Session["culture"].ToString();
                objLoginInfo.Login = Session["Login"].ToString();

                CatDocumentImageBLL objBll = new CatDocumentImageBLL(objLoginInfo);
                CatDocumentImage objTipoDocto = null;

                try
                {
                    // The document type record is read by the id in hdnIdDocumentType, and its
                    // IdCatalog is what the image row stores as its type.
                    objTipoDocto = objBll.Select(int.Parse(hdnIdDocumentType.Value));
                }
                catch (SupplyTrackValidationException ex)
                {
                    ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                }

                CatImage objDocImage = new CatImage();
                // The insert stores a single space as the file name; the update below writes the
                // real name.
                objDocImage.Archivo = " ";
                objDocImage.IdTipoDocumento = (int)objTipoDocto.IdCatalog;

                if (txtDescription.Text == string.Empty)
                    objDocImage.Description = FileName;
                else
                    objDocImage.Description = txtDescription.Text;

                if (!hdnIdDocument.Value.Equals(string.Empty))
                    objDocImage.IdDocumento = int.Parse((hdnIdDocument.Value));

                CatImageBLL oBll = new CatImageBLL(objLoginInfo);
                int idCatalog = -1;
 

                // When hdnIdRecord holds an id, that id becomes the target record and no zip is
                // built, so filesize stays 0.
                if (!hdnIdRecord.Value.Equals(string.Empty))
                {
                    objDocImage.IdCatalog = int.Parse(hdnIdRecord.Value);
                    idCatalog = int.Parse(hdnIdRecord.Value);
                }
                else
                {


                    try
                    { 

                        // The archive has one entry named after the file and is saved to
                        // memoryStream, whose length is the size checked against the limit.
                        ZipFile zip = new ZipFile();

                        zip.AddEntry(FileName, FileUploadImage.FileBytes );
                        zip.Save(memoryStream);

                        filesize = memoryStream.Length;

                        if (filesize <= fileSizeLimit)
                        {
                            // Insert returns the new record id, which the update below targets.
                            idCatalog = oBll.Insert(objDocImage);

                            // Ids accumulate as a comma-separated list: after uploads that return
                            // 7 and then 9 the field holds "7,9", which FillGrid passes as
                            // LstIdImages in pending mode.
                            if (hdnLstIdImages.Value != string.Empty)
                                hdnLstIdImages.Value += ",";

                            hdnLstIdImages.Value += idCatalog.ToString();
                            lbMessageError.Text = string.Empty;

                        }
                        else
                        {
                            
                            // Nothing has been inserted on this path, and resetting filesize to 0
                            // also skips the update step.
                            filesize = 0;
                            lbMessageError.Text = "Size Limit " + System.Configuration.ConfigurationSettings.AppSettings["FileSize"] + "MB";
                        }


                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }

                // filesize is above 0 only when this request zipped the file within the limit and
                // inserted the record.
                if (filesize > 0)
                {
                    HttpFileCollection hfc = Request.Files;

                    // The update needs the document type and exactly one posted file; otherwise
                    // the handler stops with a message and leaves the form as it is.
                    if (objTipoDocto != null && hfc.Count == 1)
                    {
                        objDocImage = new CatImage();
                        objDocImage.Archivo = FileName;
                        objDocImage.IdTipoDocumento = (int)objTipoDocto.IdCatalog;

                        if (txtDescription.Text == string.Empty)
                            objDocImage.Description = FileName;
                        else
                            objDocImage.Description = txtDescription.Text;

                        // The stored bytes are the whole zip archive, not the raw file.
                        byte[] byteImage = (byte[])memoryStream.ToArray();
                        objDocImage.Documento = byteImage;

                        if (!hdnIdDocument.Value.Equals(string.Empty))
                            objDocImage.IdDocumento = int.Parse((hdnIdDocument.Value));

                        objDocImage.IdCatalog = idCatalog;
                        
                            try
                            {
                                oBll.Update(objDocImage);
                            }
                            catch (SupplyTrackValidationException ex)
                            {
                                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                            }
                        }
                        else
                        {
                            this.lblMessages.Text = "Missing Parameters";
                            return;
                        }

                    

                        // Hides the upload row, clears the form and hidden record id, and reloads
                        // the grid so the new file appears.
                        trLoad.Visible = false;
                        hdnIdRecord.Value = string.Empty;
                        txtDescription.Text = string.Empty;
                        FillGrid();
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
                }
        }
        /// <summary>
        /// Shows the upload row and clears any earlier size-limit message.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            trLoad.Visible = true;
            lbMessageError.Text = string.Empty;
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            txtDescription.Text = string.Empty;
            trLoad.Visible = false;
            lbMessageError.Text = string.Empty;
        }
        /// <summary>
        /// Resolves the document id in this order: the IdDocument query value, then the LstIdImages
        /// list in pending mode instead of an id, then Session["tmpIdDocument"], and last the
        /// decrypted item query value. If none applies it shows MissingIdDocument and returns
        /// before resolving the type. The type comes from the IdType query value or
        /// Session["tmpDocumentType"], otherwise MissingDocumentType is shown.
        /// </summary>
        private void Parametros()
        {

            if (Request.QueryString["IdDocument"] != null )
                hdnIdDocument.Value = Request.QueryString["IdDocument"];
            else
            {
                if (Request.QueryString["Pending"] != null)
                {
                    if (Request.QueryString["LstIdImages"] != null)
                        hdnLstIdImages.Value = Request.QueryString["LstIdImages"];
                }
                else
                {
                    if (Session["tmpIdDocument"] != null)
                        hdnIdDocument.Value = Session["tmpIdDocument"].ToString();
                    else
                    {
                        // The item value must be Base64 ciphertext that decrypt can read;
                        // otherwise decrypt throws.
                        if (Request.QueryString["item"] != null)
                            hdnIdDocument.Value =
                                decrypt(Request.QueryString["item"], "<item-decryption-key>");
                            
                        else
                        {
                            lblMessages.Text = Resources.Errors.MissingIdDocument;
                        return;
                        }
                    }
                }
            }

            if (Request.QueryString["IdType"] != null)
                hdnIdDocumentType.Value = Request.QueryString["IdType"];
            else
            {
                if (Session["tmpDocumentType"] != null)
                    hdnIdDocumentType.Value = Session["tmpDocumentType"].ToString();
                else
                {
                    lblMessages.Text = Resources.Errors.MissingDocumentType;
                    return;
                }
            }

        }
        /// <summary>
        /// Walks the grid rows by index and logically deletes each checked row, taking its id from
        /// DataKeys at the same index, so the grid's key names must include IdCatalog. Reloading
        /// afterwards also resets the delete button's visibility.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo objLoginInfo = getLoginInfo();
                CatImageBLL objBLL = new CatImageBLL(objLoginInfo);

                for (int i = 0; i < grdImage.Rows.Count; i++)
                {
                    CheckBox oCheckBox = (grdImage.Rows[i].FindControl("cbDelete") as CheckBox);
                    if (oCheckBox.Checked)
                    {
                        int id = int.Parse(grdImage.DataKeys[i].Values["IdCatalog"].ToString());
                       objBLL.LogicalDelete(id);
                    }
                }

                FillGrid();
                lbMessageError.Text = string.Empty;

            }
            catch (SupplyTrackValidationException ex)
            {
                ((Label)Master.FindControl("lblError")).Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Returns true unless the role check chosen by the document type fails. Types 5 to 8 and
        /// 10, and any type with no case, need no role. A false result also hides grid column 2,
        /// the delete column, and Page_Load then hides the add and delete controls.
        /// </summary>
        private bool HavePermissions()
        {
            bool flag = true;
            int tipoArchivo = int.Parse(hdnIdDocumentType.Value);
            int idOC = int.Parse(hdnIdDocument.Value);

            switch (tipoArchivo)
            {
                case 1:
                    // Type 1 reads the document through OrdenCompraDAL; its Compra flag, and when
                    // that is set its Service flag, picks one of three role codes.
                    SupplyTrack.DAL.OrdenCompraDAL oOrdenDAL = new SupplyTrack.DAL.OrdenCompraDAL();
                    OrdenCompra oOC = oOrdenDAL.Select(idOC);
                    if (!oOC.Compra)
                    {
                        if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1278"))
                            flag = false;
                    }
                    else
                    {
                        if (!oOC.Service)
                        {
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1279"))
                                flag = false;
                        }
                        else
                        {
                            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1280"))
                                flag = false;
                        }
                    }
                    
                    break;
                case 2:
                    // Type 2 reads the document through FacturaBLL, and its Compra flag picks one
                    // of two role codes. Every role check uses the LoginInfo stored in
                    // Session["objLoginInfo"].
                    FacturaBLL oBLLFactura = new FacturaBLL(getLoginInfo());
                    Factura oFactura = oBLLFactura.Select(idOC);
                    if (!oFactura.Compra)
                    {
                        if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1281"))
                            flag = false;
                    }
                    else
                    {
                        if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1282"))
                            flag = false;
                    }
                    break;
                case 3:
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1283"))
                        flag = false;
                    break;
                case 4:
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1284"))
                        flag = false;
                    break;
                case 5:
                    break;
                case 6:
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1286"))
                        flag = false;
                    break;
                case 10:
                    break;
                case 11:
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1287"))
                        flag = false;
                    break;
                case 12:
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1288"))
                        flag = false;
                    break;
                case 13:
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("844"))
                        flag = false;
                    break;
                case 14:
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1289"))
                        flag = false;
                    break;
                case 23:
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1290"))
                        flag = false;
                    break;
                case 24:
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1291"))
                        flag = false;
                    break;
                case 25:
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1292"))
                        flag = false;
                    break;
                case 26:
                    if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1293"))
                        flag = false;
                    break;
            }//switch

            if (!flag)
                this.grdImage.Columns[2].Visible = false;
       
            return flag;
        }

        /// <summary>
        /// Hides the delete and new buttons and the edit popup container, removing the upload and
        /// delete entry points while the file list stays visible.
        /// </summary>
        private void HiddenAddDeleteControls()
        {
            btnDelete.Visible = false;
            btnNew.Visible = false;
            divEditPopUp.Visible = false;
        }
    }
}
