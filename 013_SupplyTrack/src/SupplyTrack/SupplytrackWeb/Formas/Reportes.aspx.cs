/*
 * Code-behind for a reports page. Before each render it blanks every HtmlInputText in the page
 * unless the generar flag is set, in which case it only resets the flag. It also clears the
 * parameter cell when no report is selected. Static helpers read an image from a file or a .jpg
 * URL into bytes, and LoadReport forwards to the inherited CargaReporte.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BrimelorD.Logic.BussinessLogic;
using System.Data.SqlClient;
using Brimelor;
using System.IO;
using System.Net;
using System.Drawing.Imaging;

namespace SupplyTrack.Formas
{
    public partial class Reportes : SupplyTrackPage
    {
        protected void Reportes_PreRender(object sender, EventArgs e)
        {
            // Text boxes survive just the one render after generar is set, because the flag is
            // reset here.
            if (!generar)
            {
                limpiarTextBoxes(this);
            }
            else
            {
                generar = false;
            }

            if (this.cmbReportes.SelectedValue.ToString() == "") this.tdParametros.Controls.Clear();
        }

        /// <summary>
        /// Walks the control tree depth-first, so inputs nested at any depth are blanked.
        /// </summary>
        private void limpiarTextBoxes(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                HtmlInputText tb;
                tb = c as HtmlInputText;
                if (tb != null)
                {
                    tb.Value = "";
                }
                if (c.Controls.Count > 0)
                {
                    limpiarTextBoxes(c);
                }
            }
        }

        public static byte[] ConversionImagenDesdeArchivo(string nombrearchivo)
        {
            byte[] binaryphoto;
            FileStream fs = new FileStream(nombrearchivo, FileMode.Open);
            try
            {
                BinaryReader br = new BinaryReader(fs);

                binaryphoto = new byte[fs.Length];

                br.Read(binaryphoto, 0, (int)fs.Length);

                br.Close();
            }
            finally
            {
                fs.Close();
            }

            return (binaryphoto);
        }

        public static byte[] ConversionImagenDesdeUrl(string url)
        {
            byte[] binaryphoto = null;

            HttpWebRequest lxoRequest = (HttpWebRequest)WebRequest.Create(url);

            // Only URLs ending in ".jpg", in any letter case, are fetched; others return null. A
            // URL shorter than four characters makes Substring throw.
            if (url.Substring(url.Length - 4, 4).ToUpper() == ".jpg".ToUpper())
            {
                try
                {
                    WebResponse lxoResponse = lxoRequest.GetResponse();

                    Stream s = lxoResponse.GetResponseStream();

                    using (MemoryStream ms = new MemoryStream())
                    {
                        s.CopyTo(ms);
                        binaryphoto = ms.ToArray();
                    }

                    s.Close();

                    lxoResponse.Close();
                }
                catch
                {
                    // Any failure in the request or while reading returns null instead of
                    // propagating.
                    binaryphoto = null;
                }
            }

            return (binaryphoto);
        }

        /// <summary>
        /// Passes all three arguments unchanged to CargaReporte and returns its stream.
        /// </summary>
        public MemoryStream LoadReport(String url, bool GenerateTempFile, string ReportNameIdentifier)
        {
            return CargaReporte(url, GenerateTempFile, ReportNameIdentifier);
        }
    }
}
