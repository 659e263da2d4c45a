/*
 * Renders one parent message, taken from the MessageMLD assigned to View, with its menu, option
 * bar and reply inputs. Every DOM id is built by appending View.MessageID to a fixed prefix, so
 * View must be set before any id or script property is read. The script properties return inline
 * JavaScript that attaches key handlers the first time an input gains focus. When Enter is pressed
 * without Shift, that script issues the postChild call produced by SendChild or SendChildLink.
 * Those methods look up the logged-in user's email and embed it in the generated call.
 * FloatingMenuHTML and OptionBarHTML turn View's menu and option item lists into HTML strings with
 * one clickable entry per item.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using SupplyTrack.Tools;
using SupplyTrack.WSConsultMessagesForMLD;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{   
    public class MessageParent : UserControl
    {
        #region UI

        protected System.Web.UI.WebControls.PlaceHolder phFull;
        protected System.Web.UI.WebControls.PlaceHolder phState;
        protected System.Web.UI.WebControls.PlaceHolder phMenu;
        protected System.Web.UI.WebControls.PlaceHolder phImportant;
        protected System.Web.UI.WebControls.PlaceHolder phOptions;
        protected System.Web.UI.WebControls.PlaceHolder phChildrenOptions;
        protected System.Web.UI.WebControls.PlaceHolder phChildrenList;
        protected MessageChildren child;
        protected Literal Literal2;

        #endregion

        #region Scripts

        #region IDs

        /// <summary>
        /// These three ids are based on the ClientID hash rather than the message id, so they stay
        /// unique per control instance.
        /// </summary>
        protected string ElementID { get { return "messageparent" + Convert.ToString(this.ClientID.GetHashCode(), 16); } }
        protected string ElementID2 { get { return "messageparent2" + Convert.ToString(this.ClientID.GetHashCode(), 16); } }
        protected string ElementID3 { get { return "messageparent3" + Convert.ToString(this.ClientID.GetHashCode(), 16); } }
        /// <summary>
        /// Per-message ids are prefix plus MessageID; for example, message 42 gives "IDMenu42" and
        /// "IDContainerLink42".
        /// </summary>
        protected string IDMenu { get { return "IDMenu" + View.MessageID; } }
        protected string IDBullet { get { return "IDBullet" + View.MessageID; } }
        protected string IDContainer { get { return "IDContainer" + View.MessageID; } }
        protected string IDTextRemaining { get { return "IDTextRemaining" + View.MessageID; } }
        protected string IDContainerLink { get { return "IDContainerLink" + View.MessageID; } }
        protected string IDLinkSwitch { get { return "IDLinkSwitch" + View.MessageID; } }
        protected string LinkInput { get { return "LinkInput" + View.MessageID; } }
        protected string PostInput { get { return "PostInput" + View.MessageID; } }        
        protected string PostInputImage { get { return "PostInputImage" + View.MessageID; } }
        protected string divcuadro { get { return "divcuadro" + View.MessageID; } }
        protected string idcomm { get { return "idcom" + View.MessageID; } }
        protected string DivDisplayChilds { get { return "DivDisplayChilds" + View.MessageID; } }
        protected string DivDisplayChildsFull { get { return "DivDisplayChildsFull" + View.MessageID; } }

        #endregion

        /// <summary>
        /// The this.init flag makes repeated focus events attach the keydown and keyup handlers
        /// only once. Enter without Shift posts only when the element two siblings away or the
        /// image input has a value. It then clears the box, hides the parent's next sibling and
        /// returns false so no newline is typed. Keyup updates the remaining-characters counter
        /// against a 500-character limit. SendChild runs on the server while this string is built,
        /// so the user lookup happens at render time.
        /// </summary>
        protected string PostInputOnFocusScript
        {
            get
            {
                return @"if(!this.init) { this.init = true; $(this).keydown(function (e) { " +
                                                         " if (e.keyCode == 13 && !e.shiftKey) { " +
                                                         "  if(this.nextSibling.nextSibling.value || " + PostInputImage + ".value) {" + 
                                                         SendChild(View) +
                                                         "   this.innerHTML = \"\";" +                                                         
                                                         "   $(this).parent().next().css(\"display\",\"none\");}" +
                                                         "   return false; " +
                                                         " } " +
                                                         "}); " +
                                                         "$(this).keyup(function () { " +
                                                         " textremaining(this.nextSibling.nextSibling, ensureElement(" + IDTextRemaining + "),500); });}";
            }                                              
  
        }

        /// <summary>
        /// Passes slideToggle two callbacks: one puts back the AddLink label and empties the link
        /// input, and the other changes the label to RemoveLink.
        /// </summary>
        protected string LinkSwitchOnClickScript
        {
            get
            {
                return "slideToggle(" + JS.String(IDContainerLink) + ", " +
                                        "function() { " +
                                        "$(" + JS.String("#" + IDLinkSwitch) + ").text(" + JS.String(Resources.SupplyTrack.AddLink) + ");" + 
                                        "$(" + JS.String("#" + LinkInput) + ").val(\"\"); }, " +
                                        "function() { $(" + JS.String("#" + IDLinkSwitch) + ").text(" + JS.String(Resources.SupplyTrack.RemoveLink) + "); }" + ");";
            }
        }
              

        /// <summary>
        /// Uses the same once-only init guard as the post input; Enter without Shift sends only
        /// when the link box is non-empty, and the keystroke is always cancelled.
        /// </summary>
        protected string LinkInputOnFocusScript
        {
            get
            {
                return @"if(!this.init) { this.init = true; $(this).keydown(function (e) { " +
                                                         " if (e.keyCode == 13 && !e.shiftKey) { " +

                                                         "  if(this.value) {" +
                                                         SendChildLink(View) +
                                                         " }" +

                                                         "   return false; " +
                                                         " } " +
                                                         "});}";
            }
        }

        /// <summary>
        /// Packs the message id and the child count with an ampersand; for example, message 42 with
        /// 3 children gives "42&amp;3".
        /// </summary>
        protected string FunctionValueViewAll { get { return View.MessageID + "&" + View.ChildsMLD.Count(); } }

        #endregion

        SupplyTrack.WSConsultMessagesForMLD.MessageMLD ddn;

        public MessageMLD View
        {
            get { return ddn; }
            set { ddn = value; }
        }

        public MessageMLD GenericView { get { return View; } }

        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Wraps the menu in a hidden div so client script can show it later. Each MenuMLD item
        /// becomes a table row whose cell runs item.Action on click and shows item.Text.
        /// </summary>
        public StringBuilder FloatingMenuHTML(string elementID)
        {
            var sb = new StringBuilder();

            sb.Append("<div id=\"" + elementID + "\" style=\"display:none;\">" +
                      "<div class=\"floatingMenuContainer\">" +
                      "<table class=\"floatingMenuTable\">");

            foreach (MenuMLDItem item in View.MenuMLD)
                sb.Append("<tr id=\"" + "IdPrimero" + "\">" + 
                          "<td class=\"floatingMenuCell\" onclick=\"" + item.Action + "\" >" + item.Text + "</td></tr>");                            

            sb.Append("</table>" + 
                      "</div>" +

                      "</div>");

            return sb;
        }

        /// <summary>
        /// Separators are written only before the second and fourth items, so five options give A,
        /// dot, B, C, dot, D, E.
        /// </summary>
        public StringBuilder OptionBarHTML(string elementID, bool startSeparator)
        {
            var sb = new StringBuilder();
            int i = 1;

            sb.Append("<span id=\"" + elementID + "\">");            

            foreach (MenuMLDItem item in View.OptionsMLD)
            {
                if (i == 2 || i == 4)
                    sb.Append("&nbsp;<img id=\"" + "ImageOp" + "\" width=\"9\" height=\"8\" alt=\"-\" src=\"../../WEB/Images/PuntoAzul.png\" />&nbsp;");

                
                sb.Append("<a id=\"" + idcomm  + "\" class=\"TextNormalNavyBlue\" onclick=\"" + item.Action + "\">" + item.Text + "</a>");
                
                i++;

            }

            sb.Append("</span>");

            return sb;
        }

        /// <summary>
        /// Looks up the current user by the session login on each call and sets Session["Comment"]
        /// to "C". It returns a postChild call naming the post, link and image input ids, the
        /// message id and the user's email.
        /// </summary>
        public String SendChild(MessageMLD View)
        {
            string login;
            login = Session["Login"].ToString();
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            SupplyTrack.BLL.UserBLL bll = new SupplyTrack.BLL.UserBLL(li);
            User userLogin = new SupplyTrack.Objects.User();
            userLogin.Login = login;
            User u = bll.SelectUserLoginEmail(userLogin);
            Session["Comment"] = "C";

            return JS.FunctionCall("postChild", PostInput, LinkInput, PostInputImage, View.MessageID.ToString(), u.Email);
        }

        /// <summary>
        /// Returns an inline style fragment: empty when the element should show, and
        /// "display:none;" otherwise.
        /// </summary>
        public static string DisplayIf(bool display)
        {
            if (display)
                return "";
            return "display:none;";
        }

        /// <summary>
        /// Produces exactly the same postChild call and session flag as SendChild; the link script
        /// uses it so both inputs go through one client function.
        /// </summary>
        public String SendChildLink(MessageMLD View)
        {
            string login;
            login = Session["Login"].ToString();
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            SupplyTrack.BLL.UserBLL bll = new SupplyTrack.BLL.UserBLL(li);
            User userLogin = new SupplyTrack.Objects.User();
            userLogin.Login = login;
            User u = bll.SelectUserLoginEmail(userLogin);
            Session["Comment"] = "C";

            return JS.FunctionCall("postChild", PostInput, LinkInput, PostInputImage, View.MessageID.ToString(), u.Email);
        }

        #endregion
    }
}
