// Written for the build: what the Excel exports of Pag_DataMassLoading (src/Forms/Pag_DataMassLoading.2.aspx.cs) use and
// no fragment of the page declares: the hidden fields with the client system path and the tenant, Render.CreaRuta (the
// path of the export in the Documentos folder), CopyFile (the template of the export, from Recursos/Plantillas) and
// DeleteTempFile.
using System;
using System.IO;
using System.Web;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading
    {
        protected global::System.Web.UI.WebControls.HiddenField rutaSistemaClientes;
        protected global::System.Web.UI.WebControls.HiddenField tenant;

        /// <summary>Paths of the exported files.</summary>
        private static class Render
        {
            /// <summary>The path of the file in the Documentos folder beside the page's folder (made if missing) in
            /// Mensaje, Result true; Result false and the error in Mensaje when the folder cannot be made.</summary>
            public static GenericResult CreaRuta(string fileName)
            {
                try
                {
                    string path = HttpContext.Current.Request.MapPath("..\\Documentos\\" + fileName);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    return new GenericResult { Result = true, Mensaje = path };
                }
                catch (Exception ex)
                {
                    return new GenericResult { Result = false, Mensaje = ex.Message };
                }
            }
        }

        /// <summary>Copies the template of the export (Recursos/Plantillas) to the destination, overwriting it.</summary>
        private void CopyFile(string destination, string templateName)
        {
            string template = Server.MapPath("~/Recursos/Plantillas/" + templateName);
            if (File.Exists(template) && !string.IsNullOrEmpty(destination))
                File.Copy(template, destination, true);
        }

        /// <summary>Deletes the temporary file of an export, if it is there.</summary>
        private void DeleteTempFile(string path)
        {
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
                File.Delete(path);
        }
    }
}
