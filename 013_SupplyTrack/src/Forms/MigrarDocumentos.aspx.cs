/*
 * Moves image files from disk into the database as zip archives, one file per postback of
 * btnGuardar. The first click, with the total at zero, loads the pending rows into a static table,
 * stores their count and registers the startup script callMigrationDocument. Each later click has
 * MigrarImagen take the row at the current index and advance it, and SaveInDataBase either zips
 * and saves that file or counts it as missing. The hidden fields carry the total, the next index
 * and the missing count from one postback to the next. When the index reaches the total, a summary
 * is shown and all counters are reset.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Forms
{
    public partial class MigrarDocumentos : System.Web.UI.Page
    {
        /// <summary>
        /// Being static, this table is held once for the whole application and is used by every
        /// request to this page, not per user or per session.
        /// </summary>
        protected static DataTable tblImagenes = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            // On a first visit, reset the counters and drop any table left from an earlier run, so
            // that the next click starts a new run.
            if (!IsPostBack)
            {
                HiddenTotal.Value = "0";
                HiddenCount.Value = "0";
                HiddenNotFound.Value = "0";

                if (MigrarDocumentos.tblImagenes != null)
                {
                    MigrarDocumentos.tblImagenes.Clear();
                    MigrarDocumentos.tblImagenes.Dispose();
                    MigrarDocumentos.tblImagenes = null;
                }
            }
        }

        protected void btnGuardar_Click(object sender, EventArgs e)
        {

            string sConexion = ApplicationSettings.ConnectionString;
            int count = Convert.ToInt32(HiddenTotal.Value);
            int number = Convert.ToInt32(HiddenCount.Value);
            // A total of zero means no run is in progress, so this click loads the work list
            // instead of migrating a file.
            if (count == 0)
            {
                LbNotFound.Text = string.Empty;
                if (MigrarDocumentos.tblImagenes != null)
                {
                    MigrarDocumentos.tblImagenes.Clear();
                    MigrarDocumentos.tblImagenes.Dispose();
                }
                // This reads only the first table of the returned DataSet, so the query must
                // return at least one table.
                MigrarDocumentos.tblImagenes = clsImagenes.ConsultFilesDontLoad(sConexion).Tables[0];

                if (MigrarDocumentos.tblImagenes.Rows.Count > 0)
                {
                    HiddenTotal.Value = MigrarDocumentos.tblImagenes.Rows.Count.ToString();
                    lbNumRegister.Text = "Loading 0 Document of " + HiddenTotal.Value;
                    // The server moves forward only when btnGuardar posts back, so each step
                    // registers this client script again.
                    ScriptManager.RegisterStartupScript(UpdatePanelmigracion, this.Page.GetType(), "callMigrationDocument", "callMigrationDocument();", true);
                }
                else
                    lbNumRegister.Text = "There aren't Files Pending for Load.";
            }
            else
            {
                if (number < count)
                {
                    // The label shows progress only after a file is saved. The script is
                    // registered either way, so a missing file does not stop the run.
                    if (MigrarImagen())
                        lbNumRegister.Text = "Loading " + HiddenCount.Value + " Document of " + HiddenTotal.Value;
                    ScriptManager.RegisterStartupScript(UpdatePanelmigracion, this.Page.GetType(), "callMigrationDocument", "callMigrationDocument();", true);
                }
                else
                {
                    // The total shown counts every row, including missing files. For example, 10
                    // rows with 2 missing shows 10 loaded and lists the 2 names.
                    lbNumRegister.Text = "Finish. Documents Load =" + HiddenTotal.Value;
                    if (Convert.ToInt32(HiddenNotFound.Value) > 0)
                        LbNotFound.Text = "Files not Found= " + HiddenNotFound.Value + ". Files:" + LbNotFound.Text;
                    HiddenTotal.Value = "0";
                    HiddenCount.Value = "0";
                    HiddenNotFound.Value = "0";

                    // The table is disposed but the field is not set to null. The next run
                    // replaces it, because the total is zero again.
                    if (MigrarDocumentos.tblImagenes != null)
                    {
                        MigrarDocumentos.tblImagenes.Clear();
                        MigrarDocumentos.tblImagenes.Dispose();
                    }
                }
            }
        }

        protected bool MigrarImagen()
        {
            bool exito = false;
            try
            {
                string sConexion = ApplicationSettings.ConnectionString;
                string fileName = string.Empty;
                string fullFileName = string.Empty;
                int idImagen = -1;

                // HiddenCount is the zero-based index of the next row. A value of "3" processes
                // row 3 and stores "4" before saving, so a failed or missing file is skipped and
                // not retried.
                int number = Convert.ToInt32(HiddenCount.Value.ToString());
                if (number < MigrarDocumentos.tblImagenes.Rows.Count)
                {
                    fileName = Path.GetFileName(MigrarDocumentos.tblImagenes.Rows[number]["Archivo"].ToString());
                    fullFileName = Server.MapPath("../../Imagenes/" + MigrarDocumentos.tblImagenes.Rows[number]["Archivo"].ToString());
                    idImagen = Convert.ToInt32(MigrarDocumentos.tblImagenes.Rows[number]["IdImagen"].ToString());
                    number++;
                    HiddenCount.Value = Convert.ToString(number);
                    exito = this.SaveInDataBase(sConexion, fullFileName, fileName, idImagen);
                }
            }
            catch (Exception ex)
            {
                // The exception message replaces the list of missing file names that LbNotFound
                // has built up so far.
                LbNotFound.Text = ex.Message;
            }
            return exito;
        }

        protected bool SaveInDataBase(string Conexion, string fullFileName, string fileName, int idImagen)
        {
            bool exito = false;
            try
            {
                if (File.Exists(fullFileName))
                {
                    exito = true;
                    FileStream fs = new FileStream(fullFileName, FileMode.Open);
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, Convert.ToInt32(fs.Length));
                    fs.Close();

                    MemoryStream MemoStream = new MemoryStream();

                    Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile();

                    // The archive holds one entry, named by the bare file name. The archive bytes,
                    // not the raw file, are what UpdateDocument stores for this IdImagen.
                    zip.AddEntry(fileName, buffer);
                    zip.Save(MemoStream);

                    byte[] zipBuffer = MemoStream.ToArray();
                    clsImagenes.UpdateDocument(Conexion, idImagen, fileName, zipBuffer);
                }
                else
                {
                    // A missing file raises the counter and adds its name, followed by a space, to
                    // the list that the final summary prints.
                    HiddenNotFound.Value = Convert.ToString(Convert.ToInt32(HiddenNotFound.Value) + 1);
                    lbNumRegister.Text = "Not exist File " + fullFileName;
                    LbNotFound.Text = LbNotFound.Text + fileName.ToString() + " ";
                }
            }
            catch (Exception ex)
            {
                LbNotFound.Text = ex.Message;
            }
            return exito;
        }
    }
}
