/*
 * Renders a notification's subject and body as editable elements and lists the placeholders that
 * can be used in them. On every load, `LoadReplacements` first adds one list item per placeholder
 * of the business event given by `IdBusinessEvent`, then adds the global placeholders. Global
 * placeholders flagged as exceptions are shown only when `IsException` is true. The caller must
 * therefore set `IdBusinessEvent` and `IsException` before `Page_Load` runs. Login data for the
 * business layer comes from three session keys.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    public partial class NotificationBody : UserControl
    {
        private int _IdBusinessEvent;
        private bool _IsException;
        private int _IdContent;

        public int IdBusinessEvent
        {
            get { return _IdBusinessEvent; }
            set { _IdBusinessEvent = value; }
        }

        public bool IsException
        {
            get { return _IsException; }
            set { _IsException = value; }
        }

        public int IdContent
        {
            get { return _IdContent; }
            set { _IdContent = value; }
        }

        /// <summary>
        /// Gets or sets the subject text
        /// </summary>
        public string Subject
        {
            // Reading `InnerText` returns the decoded text, so any markup the user typed comes
            // back as literal characters.
            get
            {
                return txtSubject.InnerText;
            }
            set
            {
                // Child content is cleared before the text is assigned, and the text is
                // HTML-encoded when rendered.
                txtSubject.InnerHtml = string.Empty;
                txtSubject.InnerText = value;
            }
        }

        /// <summary>
        /// Gets or sets the body content text
        /// </summary>
        public string Body
        {
            get
            {
                return txtContent.InnerText;
            }
            set
            {
                txtContent.InnerHtml = string.Empty;
                txtContent.InnerText = value;
            }
        }

        /// <summary>
        /// `bool.ToString` renders the attribute as "True" or "False" on both editable elements.
        /// </summary>
        public bool EnableControl
        {
            set
            {
                txtSubject.Attributes.Add("contentEditable", value.ToString());
                txtContent.Attributes.Add("contentEditable", value.ToString());
            }
        }

        /// <summary>
        /// Reads and writes the same element as `Body`, but the setter assigns the text without
        /// first clearing `InnerHtml`.
        /// </summary>
        public string Text
        {
            get
            {
                return txtContent.InnerText;
            }
            set
            {
                txtContent.InnerText = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            LoadReplacements();
        }

        /// <summary>
        /// Each call appends to `ulReplacements`, so calling it again in the same request lists
        /// every placeholder twice.
        /// </summary>
        public void LoadReplacements()
        {
            LoginInfo oLoginInfo = GetLoginInfo();
            BusinessEventBLL oBusinessEventBLL = new BusinessEventBLL(oLoginInfo);
            BusinessEventFinder oBusinessEventFinder = new BusinessEventFinder();
            oBusinessEventFinder.IdBusinessEvent = IdBusinessEvent;
            // Only selectable replacements of the event are requested.
            oBusinessEventFinder.IsSelectable = true;

            IList<Replacement> lstReplacements = oBusinessEventBLL.GetBusinessEventReplacements(oBusinessEventFinder);

            foreach (Replacement oReplacement in lstReplacements)
            {
                HtmlGenericControl li = new HtmlGenericControl("li");
                li.InnerHtml = oReplacement.Placeholder;
                li.Attributes.Add("title", oReplacement.Description);
                li.Attributes.Add("class", "liNotificationBody");
                ulReplacements.Controls.Add(li);
            }

            IList<Replacement> oReplacementGllobal = oBusinessEventBLL.SelectGlobalReplacements();

            foreach (Replacement oReplacement in oReplacementGllobal)
            {
                // Exception-only globals are skipped entirely when `IsException` is false; all
                // other globals are always added.
                if (oReplacement.Exception)
                {
                    if (IsException)
                    {
                        HtmlGenericControl li = new HtmlGenericControl("li");
                        li.InnerHtml = oReplacement.Placeholder;
                        li.Attributes.Add("title", oReplacement.Description);
                        li.Attributes.Add("class", "liNotificationBody");
                        ulReplacements.Controls.Add(li);
                    }

                }
                else
                {
                    HtmlGenericControl li = new HtmlGenericControl("li");
                    li.InnerHtml = oReplacement.Placeholder;
                    li.Attributes.Add("title", oReplacement.Description);
                    li.Attributes.Add("class", "liNotificationBody");
                    ulReplacements.Controls.Add(li);
                }
            }
        }

        /// <summary>
        /// Trims surrounding whitespace in place by reading each element's text and writing it
        /// back.
        /// </summary>
        public void LoadBodyContent()
        {
            txtContent.InnerText = this.Body.Trim();
            txtSubject.InnerText = Subject.Trim();
        }

        /// <summary>
        /// A missing session key makes `ToString` throw, and a non-numeric company value makes
        /// `int.Parse` throw, so all three keys must be present.
        /// </summary>
        protected virtual LoginInfo GetLoginInfo()
        {
            LoginInfo oLoginInfo = new LoginInfo
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())
            };

            return oLoginInfo;
        }
    }
}
