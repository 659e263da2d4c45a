/*
 * Declares the controls of a test page derived from TestPage: a form with a file upload, an apply
 * button and a literal for output.
 */
using System.Data.SqlClient;
using Brimelor.Shared;
using SupplyTrack.Functions.Shared;

namespace SupplyTrack.Test
{
    public class LoadRuleValidation : TestPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.FileUpload fupInputFile;
        protected System.Web.UI.WebControls.Button btnApply;
        protected System.Web.UI.WebControls.Literal litOutput;
    }
}
