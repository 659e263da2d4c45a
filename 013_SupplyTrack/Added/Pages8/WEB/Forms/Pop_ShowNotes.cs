// Written for the build: the notes popup that ~/WEB/Forms/Pop_ShowNotes.aspx answers and no first-commit file holds. The
// invoice pages' notes button of a line (Pag_AddPurchaseInvoice, Pag_AddSaleInvoice: showLinkNotes) opens it with the
// line's comment (IdCommentBlock, the first block of its chain); it shows the comment's whole text, as
// CommentBlockBLL.SelectCommentBlock joins its blocks.
using System;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ShowNotes : SupplyTrackPage
    {
        protected System.Web.UI.WebControls.Label lblNotes;

        protected void Page_Load(object sender, EventArgs e)
        {
            int idCommentBlock;
            if (!IsPostBack && int.TryParse(Request.QueryString["IdCommentBlock"], out idCommentBlock) && idCommentBlock > 0)
            {
                CommentBlock block = new CommentBlock();
                block.IdCommentBlock = idCommentBlock;
                lblNotes.Text = Server.HtmlEncode(new CommentBlockBLL(getLoginInfo()).SelectCommentBlock(block));
            }
        }
    }
}
