// Written for the build: no first-commit file holds the recipients user control (Autocomplete_Recipients.ascx) that
// the notification pages and trafic controls declare or load. The user types in "to" and picks from Users.asmx
// GetRecipients' suggestions; the chosen recipients ("identifier|type" items separated by commas, as
// ShipmentTraficoMerchandise and ActualizarTraficoUrgente split them) are kept in ValueRecipientsID and shown by name in the
// "recipients" box; a notification that already has a distribution list starts with that list's items.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.UserControls
{
    public partial class Autocomplete_Recipients : System.Web.UI.UserControl
    {
        protected Label lblRecipients;
        protected HtmlInputText to;
        protected HtmlGenericControl recipients;
        protected HiddenField hdnRecipientsID;

        /// <summary>The recipients chosen, separated by commas.</summary>
        public string ValueRecipientsID
        {
            get { EnsureChildControls(); return hdnRecipientsID.Value ?? string.Empty; }
            set { EnsureChildControls(); hdnRecipientsID.Value = value ?? string.Empty; }
        }

        /// <summary>The milestone configuration whose notification the recipients belong to.</summary>
        public int? IdMilestoneConfiguration
        {
            get { return (int?)ViewState["IdMilestoneConfiguration"]; }
            set { ViewState["IdMilestoneConfiguration"] = value; }
        }

        /// <summary>The distribution list the notification already has.</summary>
        public int? IdDistributionList
        {
            get { return (int?)ViewState["IdDistributionList"]; }
            set { ViewState["IdDistributionList"] = value; }
        }

        /// <summary>The business event whose notification the recipients belong to.</summary>
        public int? IdBusinessEvent
        {
            get { return (int?)ViewState["IdBusinessEvent"]; }
            set { ViewState["IdBusinessEvent"] = value; }
        }

        /// <summary>Whether the user can add or remove recipients.</summary>
        public bool EnableControl
        {
            get { return (bool)(ViewState["EnableControl"] ?? true); }
            set { ViewState["EnableControl"] = value; }
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            if (lblRecipients == null) { lblRecipients = new Label { ID = "lblRecipients" }; Controls.Add(lblRecipients); }
            if (to == null) { to = new HtmlInputText { ID = "to" }; Controls.Add(to); }
            if (recipients == null) { recipients = new HtmlGenericControl("div") { ID = "recipients" }; Controls.Add(recipients); }
            if (hdnRecipientsID == null) { hdnRecipientsID = new HiddenField { ID = "hdnRecipientsID" }; Controls.Add(hdnRecipientsID); }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            EnsureChildControls();

            // the list's items, by "identifier|type": the recipients it starts with and the names their chips show
            Dictionary<string, string> names = new Dictionary<string, string>();
            if (IdDistributionList.HasValue && IdDistributionList.Value > 0)
            {
                IList<SupplyTrack.Objects.DistributionItem> items = new DistributionListBLL(SupplyTrackPage.getLoginInfo()).SelectActiveItems(IdDistributionList.Value);
                foreach (SupplyTrack.Objects.DistributionItem i in items ?? new List<SupplyTrack.Objects.DistributionItem>())
                    names[(i.RecipientType == "Mail" ? i.RecipientMail : i.RecipientType == "Login" ? i.RecipientLogin : i.RecipientType == "DL" ? i.RecipientDistributionList.ToString()
                        : i.RecipientDynamicUser.ToString()) + "|" + i.RecipientType] = i.DisplayItem;
                if (!IsPostBack && string.IsNullOrEmpty(hdnRecipientsID.Value) && items != null)
                    hdnRecipientsID.Value = string.Join(",", new List<string>(names.Keys).ToArray());
            }

            if (!EnableControl) to.Disabled = true;
            recipients.Controls.Clear();
            foreach (string recipient in hdnRecipientsID.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                HtmlGenericControl item = new HtmlGenericControl("span");
                item.Attributes["class"] = "recipient";
                string name;
                item.InnerText = names.TryGetValue(recipient.Trim(), out name) && !string.IsNullOrEmpty(name) ? name : recipient.Split('|')[0].Trim();
                recipients.Controls.Add(item);
            }
        }
    }
}
