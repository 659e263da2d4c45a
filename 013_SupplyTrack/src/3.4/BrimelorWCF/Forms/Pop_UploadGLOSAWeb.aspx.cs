/*
 * Declares the controls of a GLOSA web upload form: a file picker with its required-field
 * validator, an upload button and a message label, with no logic of its own.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Services.ELP;
using SupplyTrack.Exceptions;
using SupplyTrack.Services.ParsingSupport;
using System.Data.SqlClient;

namespace SupplyTrack.WEB.Forms
{
    public class Pag_UploadGLOSAWeb
    {
        protected System.Web.UI.WebControls.FileUpload fupGLOSAWeb;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvfupGLOSAWeb;
        protected System.Web.UI.WebControls.Button btnUploadFile;
        protected System.Web.UI.WebControls.Label lblMessage;
    }
}
