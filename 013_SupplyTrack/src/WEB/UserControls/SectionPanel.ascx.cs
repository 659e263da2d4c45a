/*
 * Collapsible section with title and content templates. Its open or closed state lives in the
 * hidden input hdnContent, so it survives postbacks. OnInit instantiates the templates into their
 * placeholders and starts the section closed. Clicking btnContent flips the state, raises
 * LoadContent or UnloadContent and refreshes the upContent update panel. The style properties
 * build inline CSS from that state and from the AlternativeStyle and border flags kept in
 * ViewState.
 */
using System;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Brimelor.Shared.Tools;

namespace SupplyTrack.WEB.UserControls
{
    [ ParseChildren( true ) ]
    public partial class SectionPanel : System.Web.UI.UserControl
    {
        #region protected members
        #endregion

        #region protected methods

        protected override void OnInit( EventArgs e )
        {
            this.CreateControlCollection(); // the templates are set after the control tree is built: instantiate them now
            // Closed is only the starting value: on postback, the hidden input's posted value is
            // loaded after Init and replaces it.
            this.ShowContent = false;
        }

        protected override void OnPreRender( EventArgs e )
        {
            base.OnPreRender( e );
        }

        /// <summary>
        /// Each template is instantiated into its placeholder only when one was supplied; the base
        /// collection is returned as is.
        /// </summary>
        protected override ControlCollection CreateControlCollection()
        {
            if ( this.Title != null )
            {
                this.Title.InstantiateIn( this.phTitle );
            }
            if ( this.Content != null )
            {
                this.Content.InstantiateIn( this.phContent );
            }
            return base.CreateControlCollection();
        }

        #endregion

        #region protected events
        /// <summary>
        /// Handlers are raised only when subscribed: opening fires LoadContent so content can be
        /// filled on demand, and closing fires UnloadContent.
        /// </summary>
        protected void btnContent_Click( object sender, EventArgs e )
        {
            if ( this.ShowContent )
            {
                this.ShowContent = false;
                if ( UnloadContent != null )
                {
                    UnloadContent( this, e );
                }
            }
            else
            {
                this.ShowContent = true;
                if ( LoadContent != null )
                {
                    LoadContent( this, e );
                }
            }
            // Refreshes the update panel explicitly so the partial postback re-renders the toggled
            // section.
            this.upContent.Update();
        }
        #endregion

        #region public properties
        public event EventHandler LoadContent;

        public event EventHandler UnloadContent;

        /// <summary>
        /// Built from ClientID plus its length: for ClientID "ctl00_sp1" (9 characters) it gives
        /// "ctl00_sp1_9title", and ContentClientID gives "ctl00_sp1_9content".
        /// </summary>
        public string TitleClientID
        {
            get
            {
                return this.ClientID + "_" + this.ClientID.Length + "title";
            }
        }

        public string ContentClientID
        {
            get
            {
                return this.ClientID + "_" + this.ClientID.Length + "content";
            }
        }

        public string ButtonClientID
        {
            get
            {
                return this.btnContent.ClientID;
            }
        }

        public string StateClientID
        {
            get
            {
                return this.hdnContent.ClientID;
            }
        }

        /// <summary>
        /// The state is stored as the text of bool.ToString, "True" or "False", and read back
        /// through Transform.ToBoolean with false as fallback.
        /// </summary>
        public bool ShowContent
        {
            get
            {
                return Transform.ToBoolean( this.hdnContent.Value, false );
            }
            set
            {
                // Setting the state also redraws the button as a 17px borderless icon whose
                // background image shows the open or closed section.
                this.hdnContent.Value = value.ToString();
                if ( value )
                {
                    this.btnContent.Style[ HtmlTextWriterStyle.BackgroundImage ] = "url('" + Tools.Urls.Image_SectionOpen() + "')";
                }
                else
                {
                    this.btnContent.Style[ HtmlTextWriterStyle.BackgroundImage ] = "url('" + Tools.Urls.Image_SectionClosed() + "')";
                }
                this.btnContent.Style[ HtmlTextWriterStyle.Width ] = "17px";
                this.btnContent.Style[ HtmlTextWriterStyle.Height ] = "17px";
                this.btnContent.Style[ HtmlTextWriterStyle.BorderStyle ] = "none";
            }
        }

        /// <summary>
        /// True when at least one handler is subscribed to LoadContent.
        /// </summary>
        public bool HasLoadContent
        {
            get
            {
                return this.LoadContent != null;
            }
        }

        public bool HasUnloadContent
        {
            get
            {
                return this.UnloadContent != null;
            }
        }

        /// <summary>
        /// Kept in ViewState with false as fallback; it switches the color pairs used by TitleStyle
        /// and BorderStyle.
        /// </summary>
        public bool AlternativeStyle
        {
            get
            {
                return Transform.ToBoolean( this.ViewState[ "AlternativeStyle" ], false );
            }
            set
            {
                this.ViewState[ "AlternativeStyle" ] = value;
            }
        }

        /// <summary>
        /// Filled from inner markup; with a single instance, controls inside the template are
        /// reachable as members of the page.
        /// </summary>
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [TemplateInstance( TemplateInstance.Single )]
        public System.Web.UI.ITemplate Title
        {
            get;
            set;
        }
        [PersistenceMode( PersistenceMode.InnerProperty )]
        [TemplateInstance( TemplateInstance.Single )]
        public System.Web.UI.ITemplate Content
        {
            get;
            set;
        }

        /// <summary>
        /// Bold 13px title text, using a dark-on-light color pair with AlternativeStyle and
        /// white-on-dark otherwise.
        /// </summary>
        public string TitleStyle
        {
            get
            {
                StringBuilder sbStyle = new StringBuilder();
                sbStyle.Append( "font-size: 13px;" );
                sbStyle.Append( "font-weight: bold;" );
                if ( this.AlternativeStyle )
                {
                    sbStyle.Append( "background-color:#bccad7;" );
                    sbStyle.Append( "color:#1f4f73;" );
                }
                else
                {
                    sbStyle.Append( "background-color:#7a96ab;" );
                    sbStyle.Append( "color:#ffffff;" );
                }
                return sbStyle.ToString();
            }
        }

        public string ContentStyle
        {
            get
            {
                StringBuilder sbStyle = new StringBuilder();
                sbStyle.Append( "padding:1ex;" );
                // Hides the content while closed, so the first render already matches the stored
                // state.
                if ( !this.ShowContent )
                {
                    sbStyle.Append( "display:none;" );
                }
                return sbStyle.ToString();
            }
        }

        /// <summary>
        /// Fixed padding and centering that do not depend on any state.
        /// </summary>
        public string ProgressStyle
        {
            get
            {
                StringBuilder sbStyle = new StringBuilder();
                sbStyle.Append( "padding:1ex;" );
                sbStyle.Append( "text-align:center;" );
                return sbStyle.ToString();
            }
        }

        public string BorderStyle
        {
            get
            {
                StringBuilder sbStyle = new StringBuilder();
                // Gives an empty string when no side has a border. The top side is always none,
                // and the order is top, right, bottom, left; so with only BorderLeft off, it
                // yields "border-style:none solid solid none;".
                if ( this.Borders )
                {
                    sbStyle.Append( "border-width:1px;" );
                    sbStyle.Append( "border-style:none " +
                        ( this.BorderRight ? "solid" : "none" ) + " " +
                        ( this.BorderBottom ? "solid" : "none" ) + " " +
                        ( this.BorderLeft ? "solid" : "none" ) + ";" );
                    if ( AlternativeStyle )
                    {
                        sbStyle.Append( "border-color:#bccad7;" );
                    }
                    else
                    {
                        sbStyle.Append( "border-color:#7a96ab;" );
                    }
                }
                return sbStyle.ToString();
            }
        }

        /// <summary>
        /// Each side flag reads true while unset in ViewState.
        /// </summary>
        public bool BorderBottom
        {
            get
            {
                return Transform.ToBoolean( this.ViewState[ "BorderBottom" ], true );
            }
            set
            {
                this.ViewState[ "BorderBottom" ] = value;
            }
        }

        public bool BorderLeft
        {
            get
            {
                return Transform.ToBoolean( this.ViewState[ "BorderLeft" ], true );
            }
            set
            {
                this.ViewState[ "BorderLeft" ] = value;
            }
        }

        public bool BorderRight
        {
            get
            {
                return Transform.ToBoolean( this.ViewState[ "BorderRight" ], true );
            }
            set
            {
                this.ViewState[ "BorderRight" ] = value;
            }
        }

        /// <summary>
        /// Reads true if any side has a border; setting it applies the same value to all three
        /// sides.
        /// </summary>
        public bool Borders
        {
            get
            {
                return this.BorderBottom || this.BorderLeft || this.BorderRight;
            }
            set
            {
                this.BorderBottom = value;
                this.BorderLeft = value;
                this.BorderRight = value;
            }
        }
        #endregion
    }
}
