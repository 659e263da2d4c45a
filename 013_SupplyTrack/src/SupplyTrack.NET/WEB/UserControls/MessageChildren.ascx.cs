/*
 * Renders one child message from the WSConsultMessagesForMLD service as HTML pieces. The ChildMsg
 * held in View supplies the MessageID that every element id is built from, plus the menu and
 * option items. FloatingMenuHTMLChild and OptionBarHTMLChild turn those items into markup strings.
 * View must be set before any id property or builder is used.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using WSConsulta = SupplyTrack.WSConsultMessagesForMLD;

namespace SupplyTrack.WEB.UserControls
{
    public partial class MessageChildren : System.Web.UI.UserControl
    {
        protected PlaceHolder phFull;
        protected PlaceHolder phMenu;
        protected PlaceHolder phImportant;
        protected PlaceHolder phOptions;

        private WSConsulta.ChildMsg ema;
        public WSConsulta.ChildMsg View
        {
            get
            {
                return ema;
            }
            set
            {
                ema = value;
            }
        }
        public WSConsulta.ChildMsg GenericView
        {
            get
            {
                return this.View;
            }
        }
        /// <summary>
        /// Each id is a fixed prefix plus MessageID, e.g. MessageID 42 gives "IDMenu42", so the
        /// elements of different child messages get different ids.
        /// </summary>
        protected string IDMenuChild
        {
            get
            {
                return "IDMenu" + this.View.MessageID;
            }
        }
        protected string IDBulletChild
        {
            get
            {
                return "IDBullet" + this.View.MessageID;
            }
        }
        protected string IDContainerChild
        {
            get
            {
                return "IDContainerChild" + this.View.MessageID;
            }
        }
        protected string IDOptions
        {
            get
            {
                return "IDOptions" + this.View.MessageID;
            }
        }
        protected string IDLikes
        {
            get
            {
                return "IDLikes" + this.View.MessageID;
            }
        }
        /// <summary>
        /// Emits a div with the given id that wraps a table with one row per MenuMLDChild item.
        /// Each cell puts item.Action into its onclick attribute and item.Text as its content.
        /// </summary>
        public StringBuilder FloatingMenuHTMLChild(string elementID)
        {
            StringBuilder sb = new StringBuilder();

            //Agregar menu
            sb.Append("<div id=\"");
            sb.Append(elementID);
            // The menu starts with display:none, so it stays invisible until its style is changed.
            sb.Append("\" style=\"display:none;\">");

            sb.Append("<div class=\"floatingMenuContainer\">");

            sb.Append("<table class=\"floatingMenuTable\">");

            foreach (WSConsulta.MenuMLDItem item in this.View.MenuMLDChild)
            {

                sb.Append("<tr id=\"");
                sb.Append("IdPrimero");
                sb.Append("\">");

                sb.Append("<td class=\"floatingMenuCell\" onclick=\"");
                sb.Append(item.Action);
                sb.Append("\" >");
                sb.Append(item.Text);
                sb.Append("</td>");

                sb.Append("</tr>");

            }

            sb.Append("</table>");

            sb.Append("</div>");

            sb.Append("</div>");

            return sb;
        }
        /// <summary>
        /// Wraps all OptionsMLDChild items in a span whose id is IDOptions. Each item becomes a
        /// non-breaking space, a small bullet image, another space, and a link whose onclick is the
        /// item's Action and whose label is its Text.
        /// </summary>
        public StringBuilder OptionBarHTMLChild(string elementID, bool startSeparator)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(@"<span id=""");
            sb.Append(this.IDOptions);
            sb.Append(@""">");

            foreach (WSConsulta.MenuMLDItem item in this.View.OptionsMLDChild)
            {
                

                sb.Append(@"&nbsp;");
                sb.Append(@"<img id=""");
                sb.Append("ImageOpChild");
                sb.Append(@""" width=""9"" height=""8"" alt=""-"" src=""");
                sb.Append("../../WEB/Images/PuntoAzul.png");
                sb.Append(@""" />");
                sb.Append(@"&nbsp;");
                sb.Append(@"<a id=""");
                // Every link in the bar gets the same IDLikes id for this message.
                sb.Append(this.IDLikes);
                sb.Append(@""" class=""TextNormalNavyBlue"" ");
                sb.Append(@"onclick=""");
                sb.Append(item.Action);
                sb.Append(@"""");

                sb.Append(">");
                sb.Append(item.Text);
                sb.Append(@"</a>");



            }

            sb.Append(@"</span>");

            return sb;
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
