/*
 * Lets an admin load, create and save a content record keyed by a numeric id and a culture. Search
 * looks the pair up through the business layer, fills the form, locks the key fields and sets the
 * hidden flag to "False"; clearing resets the form and sets the flag back to "True". Submit
 * rebuilds the record from the form and either inserts it, updates it or reports a duplicate,
 * based on that flag and a fresh lookup. The hidden flag is the only state carried between
 * postbacks.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_EditContent : SupplyTrackPage
    {
        /// <summary>
        /// A new LoginInfo is built from session on every access, so a missing "Login" or "Culture"
        /// entry throws when ToString is called on null.
        /// </summary>
        private LoginInfo logInfo
        {
            get
            {
                return new LoginInfo
                {
                    Login = Session["Login"].ToString(),
                    Culture = Session["Culture"].ToString()
                };
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request resets the form, so values typed before a postback survive
            // it.
            if (!IsPostBack)
            {
                clearFields();
            }
        }

        protected void editor_ClickSubmit(object sender, EventArgs e)
        {
            GeneralContentBLL GenCont_bll = new GeneralContentBLL(logInfo);
            GeneralContentFinder GenCont_find = new GeneralContentFinder();
            GeneralContent GenCont_obj = new GeneralContent();
            
            // int.Parse throws on an empty or non-numeric id, before any lookup runs.
            GenCont_obj.IdContent = int.Parse(txtContentId.Text.Trim());
            GenCont_obj.Content = editor.Content;
            GenCont_obj.Culture = ddlCulture.SelectedValue;
            GenCont_obj.IsPrivate = CheckBoxIsPrivate.Checked;
            GenCont_obj.Title = TextBoxTitle.Text.Trim();
            // An empty or whitespace-only title is stored as null rather than as an empty string.
            if (GenCont_obj.Title.Equals(string.Empty))
                GenCont_obj.Title = null;

            GenCont_find.IdContent = GenCont_obj.IdContent;
            GenCont_find.Culture = GenCont_obj.Culture;
            IList<GeneralContent> resultList = GenCont_bll.Select(GenCont_find);
            // The flag is compared with bool.ToString, which gives "True". A flag of "True"
            // inserts even if one row already exists. A flag of "False" with zero rows also
            // inserts. A null result with a flag of "False" falls through to the duplicate
            // message.
            if (hdnItsNew.Value.Equals(true.ToString()) || (resultList != null && resultList.Count == 0))
            {
                GenCont_bll.Insert(GenCont_obj);
            }
            else if (resultList != null && resultList.Count == 1)
            {
                GenCont_bll.Update(GenCont_obj);
            }
            else
            {
                lblMessages.Text = "This content exists more than once in the data base";
            }
        }

        protected void btnSearchContent_Click(object sender, EventArgs e)
        {
            GeneralContentBLL GenCont_bll = new GeneralContentBLL(logInfo);
            GeneralContentFinder GenCont_find = new GeneralContentFinder();
            Encryption64 encryption64 = new Encryption64();

            GenCont_find.IdContent = int.Parse(txtContentId.Text.Trim());
            GenCont_find.Culture = ddlCulture.SelectedValue;

            IList<GeneralContent> resultList = GenCont_bll.Select(GenCont_find);
            if (resultList != null && resultList.Count == 0)
            {
                lblMessages.Text = "There is no data";
            }
            else if (resultList != null && resultList.Count == 1)
            {
                editor.Content = resultList[0].Content;
                ddlCulture.SelectedValue = resultList[0].Culture;
                // The flag is marked as not new, and the id and culture are locked, so a later
                // submit updates the same key that was loaded.
                hdnItsNew.Value = false.ToString();
                txtContentId.Enabled = false;
                ddlCulture.Enabled = false;
                CheckBoxIsPrivate.Checked = resultList[0].IsPrivate;
                TextBoxTitle.Text = resultList[0].Title;
                // The plain id text is encrypted with the "PublicKeyEncrypt" app setting and shown
                // on the page.
                LblEncrypted.Text = "IdContent = " + encryption64.Encrypt(txtContentId.Text,ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
            }
            else
            {
                lblMessages.Text = "This content exists more than once in the data base";
            }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            clearFields();
        }

        protected void clearFields()
        {
            editor.Content = string.Empty;
            txtContentId.Text = string.Empty;
            // This restores the "True" value that submit treats as a new record.
            hdnItsNew.Value = true.ToString();
            txtContentId.Enabled = true;
            ddlCulture.Enabled = true;
            CheckBoxIsPrivate.Checked = false;
            TextBoxTitle.Text = string.Empty;
            lblContentId.Text = string.Empty;
        }
    }
}
