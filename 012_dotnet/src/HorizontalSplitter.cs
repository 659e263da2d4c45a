/*
 * Implements an ASP.NET server control that shows two panels stacked one above the other, with a
 * divider row between them, and hands the page-side behaviour to a script loaded from an embedded
 * resource. OnInit adds both panel controls as children. LoadPostData reads back twelve scroll
 * offsets from hidden fields. OnPreRender writes those offsets out again as hidden fields and
 * registers the control so LoadPostData runs on the next postback. Render turns the
 * ViewState-backed properties into CSS class attributes, JavaScript array literals and the table
 * markup. The call that builds the client object is either written straight into the output or
 * registered as a startup script through ScriptManagerHelper, depending on IsAjax.
 */
using System;
using System.Text;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security;
using System.Security.Permissions;
using DrameTec.Splitter2.Design;

namespace DrameTec.Splitter2
{
    /// <summary>
    /// <para>
    /// Main control part for horizontal splitter.
    /// The horizontal splitter must contain exactly two panels: a top panel and a bottom panel.  Each panel
    /// can contain other ASP.NET controls or raw HTML.
    /// </para>
    /// </summary>
    /// <remarks>
    /// ToolboxData("<{0}:HorizontalSplitter runat=server></{0}:HorizontalSplitter>")
    /// </remarks>    
    [
        ToolboxBitmap(typeof(DrameTec.Splitter2.HorizontalSplitter), "HorizontalSplitter.bmp"),
        ToolboxData(
            "<{0}:HorizontalSplitter runat=server>\n"
            + "<TopPanel>\n"
            + "<Content>\n"
            + "...top panel content here...\n"
            + "</Content>\n"
            + "</TopPanel>\n"
            + "<BottomPanel>\n"
            + "<Content>\n"
            + "...bottom panel content here...\n"
            + "</Content>\n"
            + "</BottomPanel>"
            + "</{0}:HorizontalSplitter>"),
        Designer(typeof(HorizontalDesigner)),
        ParseChildren(true),
        PersistChildren(false)
    ]
    public class HorizontalSplitter : System.Web.UI.Control, INamingContainer, IPostBackDataHandler
    {

        /// <summary>
        /// Required by IPostBackDataHandler and left empty. LoadPostData always returns false, so
        /// ASP.NET never queues this call for the control.
        /// </summary>
        public void RaisePostDataChangedEvent() { }

        /// <summary>
        /// Twelve scroll offsets: an X and a Y for header, content and footer in each of two
        /// groups, _1 and _2. They start at 0, LoadPostData fills them, OnPreRender writes them
        /// back out as hidden fields, and Render places them in the Scrolling array with the _1
        /// group first. They are plain fields, not ViewState, so a value survives to the next
        /// request only through the posted hidden fields.
        /// </summary>
        private int _1HeaderScrollX = 0;
        private int _1HeaderScrollY = 0;
        private int _1ContentScrollX = 0;
        private int _1ContentScrollY = 0;
        private int _1FooterScrollX = 0;
        private int _1FooterScrollY = 0;
        private int _2HeaderScrollX = 0;
        private int _2HeaderScrollY = 0;
        private int _2ContentScrollX = 0;
        private int _2ContentScrollY = 0;
        private int _2FooterScrollX = 0;
        private int _2FooterScrollY = 0;

        /// <summary>
        /// Reads the scroll offsets that the previous response wrote as hidden fields. Each key is
        /// "h_" + ClientID + group + part + axis. For example, with ClientID "spl1" the first
        /// group's content X key is "h_spl1_1ContentX", the same string OnPreRender registers. An
        /// empty value leaves the field at its current value. A value that is not a whole number
        /// makes int.Parse throw FormatException, which leaves this method. Because the keys
        /// contain ClientID, the control must resolve to the same ClientID on the postback as on
        /// the request that rendered it.
        /// </summary>
        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            // ViewState is restored before post data is loaded, so a RememberScrollPosition value
            // set on the earlier request or in markup applies here. When it is false nothing is
            // read and every offset stays 0.
            if (RememberScrollPosition)
            {



                // First group (_1): header, content and footer offsets, X then Y for each.
                string scr1HeaderX = postCollection["h_" + ClientID + "_1HeaderX"];
                string scr1HeaderY = postCollection["h_" + ClientID + "_1HeaderY"];
                string scr1ContentX = postCollection["h_" + ClientID + "_1ContentX"];
                string scr1ContentY = postCollection["h_" + ClientID + "_1ContentY"];
                string scr1FooterX = postCollection["h_" + ClientID + "_1FooterX"];
                string scr1FooterY = postCollection["h_" + ClientID + "_1FooterY"];

                // Each of the six checks that follow behaves the same way: a non-empty string is
                // parsed and replaces the field, and an empty one keeps the earlier value.
                if (!scr1HeaderX.Equals(String.Empty))
                {
                    _1HeaderScrollX = int.Parse(scr1HeaderX);
                }
                if (!scr1HeaderY.Equals(String.Empty))
                {
                    _1HeaderScrollY = int.Parse(scr1HeaderY);
                }
                if (!scr1ContentX.Equals(String.Empty))
                {
                    _1ContentScrollX = int.Parse(scr1ContentX);
                }
                if (!scr1ContentY.Equals(String.Empty))
                {
                    _1ContentScrollY = int.Parse(scr1ContentY);
                }
                if (!scr1FooterX.Equals(String.Empty))
                {
                    _1FooterScrollX = int.Parse(scr1FooterX);
                }
                if (!scr1FooterY.Equals(String.Empty))
                {
                    _1FooterScrollY = int.Parse(scr1FooterY);
                }




                // Second group (_2), read with the same key pattern and the same empty-string rule
                // as the first.
                string scr2HeaderX = postCollection["h_" + ClientID + "_2HeaderX"];
                string scr2HeaderY = postCollection["h_" + ClientID + "_2HeaderY"];
                string scr2ContentX = postCollection["h_" + ClientID + "_2ContentX"];
                string scr2ContentY = postCollection["h_" + ClientID + "_2ContentY"];
                string scr2FooterX = postCollection["h_" + ClientID + "_2FooterX"];
                string scr2FooterY = postCollection["h_" + ClientID + "_2FooterY"];

                if (!scr2HeaderX.Equals(String.Empty))
                {
                    _2HeaderScrollX = int.Parse(scr2HeaderX);
                }
                if (!scr2HeaderY.Equals(String.Empty))
                {
                    _2HeaderScrollY = int.Parse(scr2HeaderY);
                }
                if (!scr2ContentX.Equals(String.Empty))
                {
                    _2ContentScrollX = int.Parse(scr2ContentX);
                }
                if (!scr2ContentY.Equals(String.Empty))
                {
                    _2ContentScrollY = int.Parse(scr2ContentY);
                }
                if (!scr2FooterX.Equals(String.Empty))
                {
                    _2FooterScrollX = int.Parse(scr2FooterX);
                }
                if (!scr2FooterY.Equals(String.Empty))
                {
                    _2FooterScrollY = int.Parse(scr2FooterY);
                }

            }


            // Returning false tells the page that no change event is needed for this control.
            return false;
        }


        /// <summary>
        /// Get the top panel.
        /// </summary>
        [
            PersistenceMode(PersistenceMode.InnerProperty),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public HorizontalSplitterPanel TopPanel
        {
            get
            {
                // Creates the panel on first access and stores it in ViewState under "TopPanel",
                // so every later read returns that same instance. The panel is built with
                // enumSplitterPanelType.LeftP. Because the property has only a getter and the
                // class uses ParseChildren(true), the contents of a declarative <TopPanel> element
                // are applied to this instance.
                if (ViewState["TopPanel"] == null)
                {
                    ViewState["TopPanel"] = new HorizontalSplitterPanel(enumSplitterPanelType.LeftP);
                }
                return (HorizontalSplitterPanel)ViewState["TopPanel"];
            }
        }

        /// <summary>
        /// Get the bottom panel.
        /// </summary>
        [
            PersistenceMode(PersistenceMode.InnerProperty),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public HorizontalSplitterPanel BottomPanel
        {
            get
            {
                // Same lazy creation as TopPanel, stored under "BottomPanel" and built with
                // enumSplitterPanelType.RightP. OnInit and Render both reach the panel through
                // this getter.
                if (ViewState["BottomPanel"] == null)
                {
                    ViewState["BottomPanel"] = new HorizontalSplitterPanel(enumSplitterPanelType.RightP);
                }
                return (HorizontalSplitterPanel)ViewState["BottomPanel"];
            }
        }

        /// <summary>
        /// Height of the whole splitter.
        /// All panels' heights are proportional to their default values if this property is changed.
        /// If this value is -1, the height of the splitter will change after to the longest content in one of its panels.
        /// </summary>
        [
            Category("Splitter settings"),
            Description("Height of the whole splitter."),
            DefaultValue(-1),
            Bindable(true)
        ]
        public int Height
        {
            // Returns -1 when nothing is stored. Render sends any negative value to the client as
            // null and any value of 0 or more as the number itself.
            get
            {
                object _Height = ViewState["Height"];
                if (_Height != null)
                {
                    return (int)_Height;
                }
                return -1;
            }
            set
            {
                ViewState["Height"] = value;
            }
        }

        /// <summary>
        /// Width of the area after the last node of the splitter
        /// </summary>
        [
            Category("Splitter settings"),
            Description("Width of the space after splitter."),
            Bindable(true),
            DefaultValue(0)
        ]
        public int WidthAfter
        {
            get
            {
                // A stored negative value reads back as 0, so the client only ever receives 0 or
                // more. For example, setting -5 makes the getter return 0, while the -5 stays in
                // ViewState.
                object _WidthAfter = ViewState["WidthAfter"];
                if (_WidthAfter != null)
                {
                    if ((int)_WidthAfter >= 0)
                    {
                        return (int)_WidthAfter;
                    }
                }
                return 0;
            }
            set
            {
                ViewState["WidthAfter"] = value;
            }
        }

        /// <summary>
        /// Number of days to keep splitter position in a cookie.
        /// </summary>
        [
            Category("Splitter settings"),
            Description("Number of days to keep splitter position in cookie."),
            Bindable(true),
            DefaultValue(2)
        ]
        public int CookieDays
        {
            get
            {
                // Returns 30 when nothing is stored. The value goes unchanged into the third
                // argument of the client constructor.
                object _CookieDays = ViewState["CookieDays"];
                if (_CookieDays != null)
                {
                    return (int)_CookieDays;
                }
                return 30;
            }
            set
            {
                ViewState["CookieDays"] = value;
            }
        }
        /// <summary>
        /// CSS class to apply to the Panel elements.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for panel."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSPanel
        {
            get
            {
                // Like every CSS class property below, an unset value reads as an empty string.
                // Render turns an empty string into no attribute and any other value into
                // class="...". The custom class values reach the markup only when CSSPath is set
                // and StyleFolder is empty. Both other cases replace them with built-in class
                // names. CSSPanel goes on the outer table element.
                string _CSSPanel = (string)ViewState["CSSPanel"];
                if (_CSSPanel != null)
                {
                    return _CSSPanel;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSPanel"] = value;
            }
        }


        /// <summary>
        /// CSS class to apply to the top Panel element.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for top panel."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSTopPanel
        {
            get
            {
                // Written as the class of the div that wraps the top panel, whose id is "__" +
                // ClientID + "LD".
                string _CSSTopPanel = (string)ViewState["CSSTopPanel"];
                if (_CSSTopPanel != null)
                {
                    return _CSSTopPanel;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSTopPanel"] = value;
            }
        }

        /// <summary>
        /// CSS class to apply to the Header of the top panel.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for top panel header."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSTopPanelHeader
        {
            get
            {
                // Not written by this control itself. Render passes it to the top panel through
                // CSSDetails.CSSPanelHeader.
                string _CSSTopPanelHeader = (string)ViewState["CSSTopPanelHeader"];
                if (_CSSTopPanelHeader != null)
                {
                    return _CSSTopPanelHeader;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSTopPanelHeader"] = value;
            }
        }


        /// <summary>
        /// CSS class to apply to the Content of the top panel.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for top panel content."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSTopPanelContent
        {
            get
            {
                // Passed to the top panel as CSSDetails.CSSPanelContent.
                string _CSSTopPanelContent = (string)ViewState["CSSTopPanelContent"];
                if (_CSSTopPanelContent != null)
                {
                    return _CSSTopPanelContent;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSTopPanelContent"] = value;
            }
        }

        /// <summary>
        /// CSS class to apply to the Footer of the top panel.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for top panel footer."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSTopPanelFooter
        {
            get
            {
                // Passed to the top panel as CSSDetails.CSSPanelFooter.
                string _CSSTopPanelFooter = (string)ViewState["CSSTopPanelFooter"];
                if (_CSSTopPanelFooter != null)
                {
                    return _CSSTopPanelFooter;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSTopPanelFooter"] = value;
            }
        }

        /// <summary>
        /// CSS class to apply to the bottom Panel element.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for bottom panel."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSBottomPanel
        {
            get
            {
                // Written as the class of the div that wraps the bottom panel, whose id is "__" +
                // ClientID + "RD".
                string _CSSBottomPanel = (string)ViewState["CSSBottomPanel"];
                if (_CSSBottomPanel != null)
                {
                    return _CSSBottomPanel;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSBottomPanel"] = value;
            }
        }

        /// <summary>
        /// CSS class to apply to the Header of the bottom panel.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for bottom panel header."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSBottomPanelHeader
        {
            get
            {
                // Passed to the bottom panel as CSSDetails.CSSPanelHeader.
                string _CSSBottomPanelHeader = (string)ViewState["CSSBottomPanelHeader"];
                if (_CSSBottomPanelHeader != null)
                {
                    return _CSSBottomPanelHeader;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSBottomPanelHeader"] = value;
            }
        }

        /// <summary>
        /// CSS class to apply to the Content of the bottom panel.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for bottom panel content."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSBottomPanelContent
        {
            get
            {
                // Passed to the bottom panel as CSSDetails.CSSPanelContent.
                string _CSSBottomPanelContent = (string)ViewState["CSSBottomPanelContent"];
                if (_CSSBottomPanelContent != null)
                {
                    return _CSSBottomPanelContent;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSBottomPanelContent"] = value;
            }
        }

        /// <summary>
        /// CSS class to apply to the Footer of the bottom panel.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for bottom panel footer."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSBottomPanelFooter
        {
            get
            {
                // Passed to the bottom panel as CSSDetails.CSSPanelFooter.
                string _CSSBottomPanelFooter = (string)ViewState["CSSBottomPanelFooter"];
                if (_CSSBottomPanelFooter != null)
                {
                    return _CSSBottomPanelFooter;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSBottomPanelFooter"] = value;
            }
        }


        /// <summary>
        /// CSS class to apply to the divider element.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for divider."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSDivider
        {
            get
            {
                // Written on the middle table cell, the one with id "__" + ClientID + "Mid", which
                // holds the collapse image or a non-breaking space.
                string _CSSDivider = (string)ViewState["CSSDivider"];
                if (_CSSDivider != null)
                {
                    return _CSSDivider;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSDivider"] = value;
            }
        }

        /// <summary>
        /// CSS class to apply to the dragging bar.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for resize bar."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSResizeBar
        {
            get
            {
                // Written on the absolutely positioned span with id "__" + ClientID + "M", which
                // starts with display:none.
                string _CSSResizeBar = (string)ViewState["CSSResizeBar"];
                if (_CSSResizeBar != null)
                {
                    return _CSSResizeBar;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSResizeBar"] = value;
            }
        }

        /// <summary>
        /// CSS class to apply to the collapse link on the divider when the top panel is collapsible.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for top collapse image."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSCollapseTop
        {
            get
            {
                // Used only when CollapsePanel is top, as the class of the collapse image in the
                // divider cell.
                string _CSSCollapseTop = (string)ViewState["CSSCollapseTop"];
                if (_CSSCollapseTop != null)
                {
                    return _CSSCollapseTop;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSCollapseTop"] = value;
            }
        }

        /// <summary>
        /// CSS class to apply to the collapse link on the divider when the bottom panel is collapsible.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("CSS class name for bottom collapse image."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSCollapseBottom
        {
            get
            {
                // Used only when CollapsePanel is bottom, as the class of the collapse image in
                // the divider cell.
                string _CSSCollapseBottom = (string)ViewState["CSSCollapseBottom"];
                if (_CSSCollapseBottom != null)
                {
                    return _CSSCollapseBottom;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSCollapseBottom"] = value;
            }
        }

        /// <summary>
        /// Full path to the CSS file that is going to be used by the splitter.
        /// By default it is points to stylesheet in resource.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("Full path to CSS file."),
            Bindable(true),
            DefaultValue("")
        ]
        public String CSSPath
        {
            get
            {
                // When non-empty, Render writes a link element pointing at this path instead of
                // the inline built-in stylesheet. When StyleFolder is non-empty, Render overwrites
                // this property with the folder's style.css, and the assignment is kept in
                // ViewState.
                string _CSSPath = (string)ViewState["CSSPath"];
                if (_CSSPath != null)
                {
                    return _CSSPath;
                }
                return String.Empty;
            }
            set
            {
                ViewState["CSSPath"] = value;
            }
        }

        /// <summary>
        /// When non-empty, Render points CSSPath at style.css inside this folder and switches every
        /// class to the built-in names. A stylesheet in that folder therefore has to style those
        /// built-in names rather than the custom class properties.
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("Path to folder with splitter style."),
            Bindable(true),
            DefaultValue("")
        ]
        public String StyleFolder
        {
            get
            {
                string _StyleFolder = (string)ViewState["StyleFolder"];
                if (_StyleFolder != null)
                {
                    return _StyleFolder;
                }
                return "";
            }
            set
            {
                ViewState["StyleFolder"] = value;
            }
        }


        /// <summary>
        /// When True, the splitter is resizable.
        /// </summary>
        [
            Category("Splitter settings"),
            Description("When true, the splitter is resizable."),
            Bindable(true),
            DefaultValue(true)
        ]
        public bool IsResizable
        {
            get
            {
                // An unset value counts as true, so only a stored false turns resizing off. The
                // value also chooses the n-resize cursor for the divider cell and the resize bar.
                object _IsResizable = ViewState["IsResizable"];
                return (_IsResizable == null) || (bool)_IsResizable;
            }
            set
            {
                ViewState["IsResizable"] = value;
            }
        }

        /// <summary>
        /// Specify which panel to resize
        /// none - the ratio between the two panels remains the same
        /// bottom - only the bottom panel is resized
        /// </summary>
        [
            Category("Splitter settings"),
            Description("Specify which panel should be resized when the window is resizing.  Accepted values are top, bottom."),
            Bindable(true),
            DefaultValue("HorizontalPanelResizableType.none")
        ]
        public HorizontalPanelResizableType PanelResizable
        {
            get
            {
                // Returns bottom when nothing is stored. Render sends the enum name to the client
                // in double quotes, for example "bottom".
                if (ViewState["PanelResizable"] == null)
                {
                    return HorizontalPanelResizableType.bottom;
                }
                else
                {
                    return (HorizontalPanelResizableType)ViewState["PanelResizable"];
                }
            }
            set
            {
                ViewState["PanelResizable"] = value;
            }
        }

        /// <summary>
        /// When True, the splitter panels will resize while user moves the splitter separator.
        /// </summary>
        [
            Category("Splitter settings"),
            Description("When true, the panels will be able to resize on splitter separator moving."),
            Bindable(true),
            DefaultValue(false)
        ]
        public bool LiveResize
        {
            get
            {
                // An unset value counts as false. The value only reaches the client constructor as
                // true or false.
                object _LiveResize = ViewState["LiveResize"];
                return (_LiveResize != null) && (bool)_LiveResize;
            }
            set
            {
                ViewState["LiveResize"] = value;
            }
        }

        /// <summary>
        /// Specify wich panel to hide before splitter is initialized
        /// none - the splitter is rendered entirely
        /// both - both panels will be hidden
        /// top - the top panel will be hidden
        /// bottom - the bottom panel will be hidden
        /// </summary>
        [
            Category("Splitter settings"),
            Description("Specify which panels to hide before splitter is initialized.  Accepted values are none, both, top, bottom."),
            Bindable(true),
            DefaultValue("HorizontalHideBeforeLoadType.both")
        ]
        public HorizontalHideBeforeLoadType HideBeforeLoad
        {
            get
            {
                // An unset value gives both, which puts visibility:hidden on the whole table. top
                // or bottom hides only that panel's wrapping div. none hides nothing.
                if (ViewState["HideBeforeLoad"] == null)
                {
                    return HorizontalHideBeforeLoadType.both;
                }
                else
                {
                    return (HorizontalHideBeforeLoadType)ViewState["HideBeforeLoad"];
                }
            }
            set
            {
                ViewState["HideBeforeLoad"] = value;
            }
        }

        /// <summary>
        /// When True, the splitter panels are keeping their scroll position after postback.
        /// </summary>
        [
            Category("Splitter settings"),
            Description("When true, the splitter panels are keeping their scroll position after postback."),
            Bindable(true),
            DefaultValue(false)
        ]
        public bool RememberScrollPosition
        {
            get
            {
                // An unset value counts as false. When true, LoadPostData and OnPreRender carry
                // the twelve scroll offsets across postbacks, and the client constructor receives
                // true.
                object _RememberScrollPosition = ViewState["RememberScrollPosition"];
                return (_RememberScrollPosition != null) && (bool)_RememberScrollPosition;
            }
            set
            {
                ViewState["RememberScrollPosition"] = value;
            }
        }

        /// <summary>
        /// When True, the top content scroll is synchronized with the bottom content scroll.
        /// </summary>
        [
            Category("Splitter settings"),
            Description("When true, the top content scroll is synchronized with the bottom content scroll."),
            Bindable(true),
            DefaultValue(false)
        ]
        public bool SynchronizeScroll
        {
            get
            {
                // An unset value counts as false. The value is only passed to the client
                // constructor.
                object _SynchronizeScroll = ViewState["SynchronizeScroll"];
                return (_SynchronizeScroll != null) && (bool)_SynchronizeScroll;
            }
            set
            {
                ViewState["SynchronizeScroll"] = value;
            }
        }

        /// <summary>
        /// Specify wich panel to collapse
        /// none - no panel is collapsible
        /// top - top panel is collapsible
        /// bottom - bottom panel is collapsible
        /// </summary>
        [
            Category("Splitter settings"),
            Description("Specify wich panel to collapse.  Accepted values are none, top, bottom."),
            Bindable(true),
            DefaultValue("HorizontalCollapsePanelType.none")
        ]
        public HorizontalCollapsePanelType CollapsePanel
        {
            get
            {
                // An unset value gives none, which puts a non-breaking space in the divider cell.
                // top or bottom puts a collapse image with a mousedown handler there instead.
                if (ViewState["CollapsePanel"] == null)
                {
                    return HorizontalCollapsePanelType.none;
                }
                else
                {
                    return (HorizontalCollapsePanelType)ViewState["CollapsePanel"];
                }
            }
            set
            {
                ViewState["CollapsePanel"] = value;
            }
        }


        /// <summary>
        /// The collapsing top image tooltip
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("The collapsing top image tooltip"),
            Bindable(true),
            DefaultValue("Collapse the top panel")
        ]
        public string CollapseTopTooltip
        {
            get
            {
                // The text is used as the alt of the top collapse image and, as written, inside
                // single quotes in the Tooltips array sent to the client.
                string _CollapseTopTooltip = (string)ViewState["CollapseTopTooltip"];
                if (_CollapseTopTooltip != null)
                {
                    return _CollapseTopTooltip;
                }
                return "Collapse the top panel";
            }
            set
            {
                ViewState["CollapseTopTooltip"] = value;
            }
        }

        /// <summary>
        /// The collapsing bottom image tooltip
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("The collapsing bottom image tooltip"),
            Bindable(true),
            DefaultValue("Collapse the bottom panel")
        ]
        public string CollapseBottomTooltip
        {
            get
            {
                // The text is used as the alt of the bottom collapse image and as the second entry
                // of the first pair in the Tooltips array.
                string _CollapseBottomTooltip = (string)ViewState["CollapseBottomTooltip"];
                if (_CollapseBottomTooltip != null)
                {
                    return _CollapseBottomTooltip;
                }
                return "Collapse the bottom panel";
            }
            set
            {
                ViewState["CollapseBottomTooltip"] = value;
            }
        }

        /// <summary>
        /// The expanding top image tooltip
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("The expanding top image tooltip"),
            Bindable(true),
            DefaultValue("Expand the top panel")
        ]
        public string ExpandTopTooltip
        {
            get
            {
                // The text is used only as the first entry of the second pair in the Tooltips
                // array.
                string _ExpandTopTooltip = (string)ViewState["ExpandTopTooltip"];
                if (_ExpandTopTooltip != null)
                {
                    return _ExpandTopTooltip;
                }
                return "Expand the top panel";
            }
            set
            {
                ViewState["ExpandTopTooltip"] = value;
            }
        }

        /// <summary>
        /// The expanding bottom image tooltip
        /// </summary>
        [
            Category("Splitter appearance"),
            Description("The expanding bottom image tooltip"),
            Bindable(true),
            DefaultValue("Expand the bottom panel")
        ]
        public string ExpandBottomTooltip
        {
            get
            {
                // The text is used only as the second entry of the second pair in the Tooltips
                // array.
                string _ExpandBottomTooltip = (string)ViewState["ExpandBottomTooltip"];
                if (_ExpandBottomTooltip != null)
                {
                    return _ExpandBottomTooltip;
                }
                return "Expand the bottom panel";
            }
            set
            {
                ViewState["ExpandBottomTooltip"] = value;
            }
        }

        /// <summary>
        /// The name of the function attached to the OnSplitterResize event
        /// </summary>
        [
            Category("Splitter settings"),
            Description("The name of the client event for the splitter resize."),
            Bindable(true),
            DefaultValue("ob_spl_OnSplitterResize")
        ]
        public string OnSplitterResize
        {
            get
            {
                // Passed to the client by name as a string in the funcs object literal under the
                // key 'OnSplitterResize', not as a function reference.
                string _OnSplitterResize = (string)ViewState["OnSplitterResize"];
                if (_OnSplitterResize != null)
                {
                    return _OnSplitterResize;
                }
                return "ob_spl_OnSplitterResize";
            }
            set
            {
                ViewState["OnSplitterResize"] = value;
            }
        }

        /// <summary>
        /// The name of the function attached to the OnSplitterInitEnd event
        /// </summary>
        [
            Category("Splitter settings"),
            Description("The name of the client event for the splitter init end."),
            Bindable(true),
            DefaultValue("ob_spl_OnSplitterInitEnd")
        ]
        public string OnSplitterInitEnd
        {
            get
            {
                // Passed to the client by name under the key 'OnSplitterInitEnd' in the funcs
                // object literal.
                string _OnSplitterInitEnd = (string)ViewState["OnSplitterInitEnd"];
                if (_OnSplitterInitEnd != null)
                {
                    return _OnSplitterInitEnd;
                }
                return "ob_spl_OnSplitterInitEnd";
            }
            set
            {
                ViewState["OnSplitterInitEnd"] = value;
            }
        }

        /// <summary>
        /// The name of the function attached to the OnSplitterCollapseExpand event
        /// </summary>
        [
            Category("Splitter settings"),
            Description("The name of the client event for the splitter collapse/expand event."),
            Bindable(true),
            DefaultValue("ob_spl_OnSplitterCollapseExpand")
        ]
        public string OnSplitterCollapseExpand
        {
            get
            {
                // Passed to the client by name under the key 'OnSplitterCollapseExpand' in the
                // funcs object literal.
                string _OnSplitterCollapseExpand = (string)ViewState["OnSplitterCollapseExpand"];
                if (_OnSplitterCollapseExpand != null)
                {
                    return _OnSplitterCollapseExpand;
                }
                return "ob_spl_OnSplitterCollapseExpand";
            }
            set
            {
                ViewState["OnSplitterCollapseExpand"] = value;
            }
        }

        /// <summary>
        /// Holds the computed ClientID once the first read has set it.
        /// </summary>
        private string _ClientID = String.Empty;
        public override string ClientID
        {
            get
            {
                // The first read decides the value and caches it. With no ID the value is "spl" +
                // base.ClientID. Otherwise it is the bare ID, with no naming-container prefix. A
                // change to ID after that first read is not picked up. The value becomes the name
                // of a JavaScript variable and the table id, and prefixes every element id and
                // hidden-field key, so it has to be a valid JavaScript identifier.
                if (_ClientID == String.Empty)
                {
                    if (base.ID == null)
                    {
                        _ClientID = "spl" + base.ClientID;
                    }
                    else
                    {
                        _ClientID = base.ID;
                    }
                }
                return _ClientID;
            }
        }

        /// <summary>
        /// Returns the base value unchanged. Post data is not read under this name, because
        /// LoadPostData builds its own keys from ClientID.
        /// </summary>
        public override string UniqueID
        {
            get
            {
                return base.UniqueID;
            }
        }

        /// <summary>
        /// Adds both panels as children before base.OnInit, so they take part in the control life
        /// cycle and can be rendered with RenderControl. An exception from getting or adding a
        /// panel is rethrown as a CustomException with SeverityLevel.Fatal and a message naming the
        /// missing element.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            try
            {
                Controls.Add(TopPanel);
            }
            catch (Exception exc)
            {
                throw new CustomException(SeverityLevel.Fatal, exc, "<TopPanel></TopPanel> element is missing.");
            }
            try
            {
                Controls.Add(BottomPanel);
            }
            catch (Exception exc)
            {
                throw new CustomException(SeverityLevel.Fatal, exc, "<BottomPanel></BottomPanel> element is missing.");
            }

            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Calls the base first, then emits the hidden fields. The values written are the ones
            // LoadPostData parsed on this request, or 0.
            base.OnPreRender(e);

            if (RememberScrollPosition)
            {

                // The key strings must stay identical to the ones LoadPostData reads, because that
                // is the only path the offsets take between requests.
                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1HeaderX", _1HeaderScrollX.ToString());
                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1HeaderY", _1HeaderScrollY.ToString());
                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1ContentX", _1ContentScrollX.ToString());
                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1ContentY", _1ContentScrollY.ToString());
                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1FooterX", _1FooterScrollX.ToString());
                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_1FooterY", _1FooterScrollY.ToString());

                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2HeaderX", _2HeaderScrollX.ToString());
                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2HeaderY", _2HeaderScrollY.ToString());
                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2ContentX", _2ContentScrollX.ToString());
                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2ContentY", _2ContentScrollY.ToString());
                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2FooterX", _2FooterScrollX.ToString());
                Page.ClientScript.RegisterHiddenField("h_" + ClientID + "_2FooterY", _2FooterScrollY.ToString());
            }




            // Makes ASP.NET call LoadPostData on the next postback even though no form field
            // carries this control's UniqueID. It is registered whether or not
            // RememberScrollPosition is on. When it is off, LoadPostData does nothing.
            Page.RegisterRequiresPostBack(this);
        }

        /// <summary>
        /// Writes the whole control in one pass. It first builds class attributes and JavaScript
        /// literals, then picks the stylesheet source. Next it writes the script include and the
        /// client constructor call, then the table with the top panel, the divider and the bottom
        /// panel, then the hidden resize bar. The panels receive their CSSDetails before they are
        /// rendered, and the constructor call is written or registered before the divider script
        /// that calls methods on the object it creates.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // Each empty class property yields an empty string. Any other value is wrapped, for
            // example CSSDivider "bar" becomes class="bar". The two stylesheet branches below may
            // replace these values.
            string _CSSPanel = CSSPanel == String.Empty ? "" : "class=\"" + CSSPanel + "\"";
            string _CSSTopPanel = CSSTopPanel == String.Empty ? "" : "class=\"" + CSSTopPanel + "\"";
            string _CSSTopPanelHeader = CSSTopPanelHeader == String.Empty ? "" : "class=\"" + CSSTopPanelHeader + "\"";
            string _CSSTopPanelContent = CSSTopPanelContent == String.Empty ? "" : "class=\"" + CSSTopPanelContent + "\"";
            string _CSSTopPanelFooter = CSSTopPanelFooter == String.Empty ? "" : "class=\"" + CSSTopPanelFooter + "\"";
            string _CSSBottomPanel = CSSBottomPanel == String.Empty ? "" : "class=\"" + CSSBottomPanel + "\"";
            string _CSSBottomPanelHeader = CSSBottomPanelHeader == String.Empty ? "" : "class=\"" + CSSBottomPanelHeader + "\"";
            string _CSSBottomPanelContent = CSSBottomPanelContent == String.Empty ? "" : "class=\"" + CSSBottomPanelContent + "\"";
            string _CSSBottomPanelFooter = CSSBottomPanelFooter == String.Empty ? "" : "class=\"" + CSSBottomPanelFooter + "\"";
            string _CSSDivider = CSSDivider == String.Empty ? "" : "class=\"" + CSSDivider + "\"";
            string _CSSResizeBar = CSSResizeBar == String.Empty ? "" : "class=\"" + CSSResizeBar + "\"";
            string _CSSCollapseTop = CSSCollapseTop == String.Empty ? "" : "class=\"" + CSSCollapseTop + "\"";
            string _CSSCollapseBottom = CSSCollapseBottom == String.Empty ? "" : "class=\"" + CSSCollapseBottom + "\"";
            // For each panel this builds a JavaScript array of header, content and footer URLs,
            // with null for an empty one. For example, a top panel with only ContentUrl "c.aspx"
            // gives [null,"c.aspx",null]. The URLs go between double quotes as written.
            string sFileTop_TopPanel = TopPanel.HeaderUrl == String.Empty ? "null" : "\"" + TopPanel.HeaderUrl + "\"";
            string sFileTop_Content = TopPanel.ContentUrl == String.Empty ? "null" : "\"" + TopPanel.ContentUrl + "\"";
            string sFileTop_FooterUrl = TopPanel.FooterUrl == String.Empty ? "null" : "\"" + TopPanel.FooterUrl + "\"";
            string sFileTop = "[" + sFileTop_TopPanel + "," + sFileTop_Content + "," + sFileTop_FooterUrl + "]";
            string sFileBottom_TopPanel = BottomPanel.HeaderUrl == String.Empty ? "null" : "\"" + BottomPanel.HeaderUrl + "\"";
            string sFileBottom_Content = BottomPanel.ContentUrl == String.Empty ? "null" : "\"" + BottomPanel.ContentUrl + "\"";
            string sFileBottom_FooterUrl = BottomPanel.FooterUrl == String.Empty ? "null" : "\"" + BottomPanel.FooterUrl + "\"";
            string sFileBottom = "[" + sFileBottom_TopPanel + "," + sFileBottom_Content + "," + sFileBottom_FooterUrl + "]";
            string sDefaults = "[";
            // Chooses which panel's default height the client receives. The top panel's is used
            // when the top has one set, or when neither has. The bottom panel's is used only when
            // just the bottom has one. For example, with only the bottom default 200 set and
            // min/max values 50, 400, 30 and 300, sDefaults becomes ['bottom', 200, 50, 400, 30,
            // 300].
            if (TopPanel.IsHeightDefaultSet || !BottomPanel.IsHeightDefaultSet)
            {
                sDefaults += "'top', " + TopPanel.HeightDefault + ", ";
            }
            else if (BottomPanel.IsHeightDefaultSet)
            {
                sDefaults += "'bottom', " + BottomPanel.HeightDefault + ", ";
            }
            // The four limits always follow in the order top min, top max, bottom min, bottom max,
            // with no separator between the last limit and the closing bracket.
            sDefaults += TopPanel.HeightMin.ToString() + ", " + TopPanel.HeightMax.ToString() + ", " + BottomPanel.HeightMin.ToString() + ", " + BottomPanel.HeightMax.ToString();
            sDefaults += "]";
            // A negative Height, including the -1 default, reaches the client as the literal null.
            string _Height = Height >= 0 ? Height.ToString() : "null";
            // A style folder overrides every custom class with the built-in names, and these are
            // the classes that end up in the markup.
            if (StyleFolder != String.Empty)
            {
                _CSSPanel = "class=\"ob_spl_panel\"";
                _CSSTopPanel = "class=\"ob_spl_toppanel\"";
                _CSSTopPanelHeader = "class=\"ob_spl_toppanelheader\" ";
                _CSSTopPanelContent = "class=\"ob_spl_toppanelcontent\" ";
                _CSSTopPanelFooter = "class=\"ob_spl_toppanelfooter\" ";
                _CSSBottomPanel = "class=\"ob_spl_bottompanel\"";
                _CSSBottomPanelHeader = "class=\"ob_spl_bottompanelheader\" ";
                _CSSBottomPanelContent = "class=\"ob_spl_bottompanelcontent\" ";
                _CSSBottomPanelFooter = "class=\"ob_spl_bottompanelfooter\" ";
                _CSSDivider = "class=\"ob_spl_dividerhorizontal\" ";
                _CSSResizeBar = "class=\"ob_spl_resizebarhorizontal\" ";
                _CSSCollapseTop = "class=\"ob_spl_collapsetop\"";
                _CSSCollapseBottom = "class=\"ob_spl_collapsebottom\"";
                // Builds the stylesheet path from the folder. For example, StyleFolder
                // "~/styles/blue" gives "~/styles/blue/style.css", the slash replacement keeps it
                // a URL on Windows, and ResolveUrl maps the "~" to the application root. Assigning
                // CSSPath stores the result in ViewState and makes CSSPath non-empty, so the link
                // branch below is taken.
                CSSPath = Path.Combine(StyleFolder, "style.css");
                CSSPath = CSSPath.Replace("\\", "/");
                CSSPath = ResolveUrl(CSSPath);
            }

            // Each panel gets its header, content and footer class attributes here, before the
            // RenderControl calls further down write the panels.
            CSSDetails details1 = new CSSDetails();
            details1.CSSPanelHeader = _CSSTopPanelHeader;
            details1.CSSPanelContent = _CSSTopPanelContent;
            details1.CSSPanelFooter = _CSSTopPanelFooter;

            TopPanel.CSSDetails = details1;

            CSSDetails details2 = new CSSDetails();
            details2.CSSPanelHeader = _CSSBottomPanelHeader;
            details2.CSSPanelContent = _CSSBottomPanelContent;
            details2.CSSPanelFooter = _CSSBottomPanelFooter;

            BottomPanel.CSSDetails = details2;

            // Nests the offsets as [ [ [hx,hy],[cx,cy],[fx,fy] ], [ [hx,hy],[cx,cy],[fx,fy] ] ],
            // with the _1 group first and the _2 group second. With nothing posted back, every
            // number is 0.
            string Scrolling = "[ [ [" + _1HeaderScrollX.ToString() + ", " + _1HeaderScrollY.ToString() + "],[" + _1ContentScrollX.ToString() + ", " + _1ContentScrollY.ToString() + "],[" + _1FooterScrollX.ToString() + ", " + _1FooterScrollY.ToString() + "]],[[" + _2HeaderScrollX.ToString() + ", " + _2HeaderScrollY.ToString() + "],[" + _2ContentScrollX.ToString() + ", " + _2ContentScrollY.ToString() + "],[" + _2FooterScrollX.ToString() + ", " + _2FooterScrollY.ToString() + "] ] ] ";

            // Builds [ [collapseTop, collapseBottom], [expandTop, expandBottom] ], with each text
            // inside single quotes as written.
            string Tooltips = " [ ['" + CollapseTopTooltip + "', '" + CollapseBottomTooltip + "'],['" + ExpandTopTooltip + "', '" + ExpandBottomTooltip + "'] ] ";

            // An HTML comment carrying the version constant opens the output, and a matching one
            // closes it at the end of Render.
            writer.Write("" +
                "\n\n" +
                "<!--   drametec HorizontalSplitter version " + Constants.myVersion + "  http://www.splitter-vendor.example   -->" +
                "\n\n"
                );


            // With no stylesheet path, the built-in class names replace any custom ones, and an
            // inline style block is written. The six image URLs from the embedded resources are
            // assigned to Style before Style.GetStyle is read.
            if (CSSPath == String.Empty)
            {
                _CSSPanel = "class=\"ob_spl_panel\"";
                _CSSTopPanel = "class=\"ob_spl_toppanel\"";
                _CSSTopPanelHeader = "class=\"ob_spl_toppanelheader\" ";
                _CSSTopPanelContent = "class=\"ob_spl_toppanelcontent\" ";
                _CSSTopPanelFooter = "class=\"ob_spl_toppanelfooter\" ";
                _CSSBottomPanel = "class=\"ob_spl_bottompanel\"";
                _CSSBottomPanelHeader = "class=\"ob_spl_bottompanelheader\" ";
                _CSSBottomPanelContent = "class=\"ob_spl_bottompanelcontent\" ";
                _CSSBottomPanelFooter = "class=\"ob_spl_bottompanelfooter\" ";
                _CSSDivider = "class=\"ob_spl_dividerhorizontal\" ";
                _CSSResizeBar = "class=\"ob_spl_resizebarhorizontal\" ";
                _CSSCollapseTop = "class=\"ob_spl_collapsetop\"";
                _CSSCollapseBottom = "class=\"ob_spl_collapsebottom\"";
                writer.Write("" +
                    "<style type=\"text/css\">");
                Style.arrow_left = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_left.gif");
                Style.arrow_right = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_right.gif");
                Style.arrow_top = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_top.gif");
                Style.arrow_bottom = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_bottom.gif");
                Style.dividerHorizontal = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.dividerHorizontal.gif");
                Style.dividerVertical = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.dividerVertical.gif");

                writer.Write(Style.GetStyle);
                writer.Write("</style>");
            }
            else
            {
                // With a stylesheet path, only a link element is written and the class attributes
                // chosen above stay as they are.
                writer.Write("<link rel=\"stylesheet\" href=\"" + CSSPath + "\" media=\"screen\" />");
            }

            // The client script is included from an embedded resource in both modes, ahead of the
            // constructor call that uses it.
            string _InitScriptPath = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.oboutSplitter2.js");
            writer.Write("<script type=\"text/javascript\" src=\"" + _InitScriptPath + "\"></script>");

            // Builds an object literal that maps each client event name to the function name set
            // in the matching property. The names go inside single quotes.
            string funcs = "{" +
                "'OnSplitterResize':'" + OnSplitterResize + "', " +
                "'OnSplitterInitEnd':'" + OnSplitterInitEnd + "', " +
                "'OnSplitterCollapseExpand':'" + OnSplitterCollapseExpand + "'}";

            ScriptManagerHelper manhelper = new ScriptManagerHelper(this);

            // In AJAX mode the constructor call is registered as a startup script under the key
            // "startScript" + ID instead of being written into the output. The nineteen arguments
            // must stay in the same order as in the inline branch. The branches differ only in the
            // seventeenth argument, true here and false there, and in how the eighteenth,
            // asynchronous-callback argument is computed.
            if (manhelper.IsAjax)
            {

                StringBuilder initScript = new StringBuilder();
                initScript.Append("<script type=\"text/javascript\">");
                initScript.Append("var " + ClientID + " = new obout_Splitter2(\"" + ClientID + "\"");
                initScript.Append(",");
                initScript.Append(sDefaults);
                initScript.Append(",");
                initScript.Append(CookieDays);
                initScript.Append(",");
                initScript.Append(WidthAfter);
                initScript.Append(",");
                initScript.Append(sFileTop);
                initScript.Append(",");
                initScript.Append(sFileBottom);
                initScript.Append(",");
                initScript.Append(_Height);
                initScript.Append(",");
                initScript.Append(Scrolling);
                initScript.Append(",");
                initScript.Append(Tooltips);
                initScript.Append(",");
                initScript.Append("\"horizontal\"");
                initScript.Append(",");
                initScript.Append(RememberScrollPosition ? "true" : "false");
                initScript.Append(",");
                initScript.Append(SynchronizeScroll ? "true" : "false");
                initScript.Append(",");
                initScript.Append("\"" + PanelResizable + "\"");
                initScript.Append(",");
                initScript.Append(LiveResize ? "true" : "false");
                initScript.Append(",");
                initScript.Append(IsResizable ? "true" : "false");
                initScript.Append(", ");
                initScript.Append(funcs);
                initScript.Append(",");
                initScript.Append("true");
                initScript.Append(",");
                initScript.Append(manhelper.IsInAsyncCallback ? "true" : "false");
                initScript.Append(",");
                // The last argument is true only when Constants.SecondExpirationDate and
                // Constants.isTrial are both true.
                initScript.Append(((Constants.SecondExpirationDate) && (Constants.isTrial)) ? "true" : "false");
                initScript.Append(");");
                initScript.Append("</script>");
                new ScriptManagerHelper(this).RegisterStartupScript(this, "startScript" + ID, initScript.ToString(), false);
            }
            else
            {
                // In inline mode the constructor call is written before the table. The JavaScript
                // variable named by ClientID therefore already exists when the divider's inline
                // addEvent script, written after the collapse image, runs.
                writer.Write("<script type=\"text/javascript\">");
                writer.Write("var " + ClientID + " = new obout_Splitter2(\"" + ClientID + "\"");
                writer.Write(",");
                writer.Write(sDefaults);
                writer.Write(",");
                writer.Write(CookieDays);
                writer.Write(",");
                writer.Write(WidthAfter);
                writer.Write(",");
                writer.Write(sFileTop);
                writer.Write(",");
                writer.Write(sFileBottom);
                writer.Write(",");
                writer.Write(_Height);
                writer.Write(",");
                writer.Write(Scrolling);
                writer.Write(",");
                writer.Write(Tooltips);
                writer.Write(",");
                writer.Write("\"horizontal\"");
                writer.Write(",");
                writer.Write(RememberScrollPosition ? "true" : "false");
                writer.Write(",");
                writer.Write(SynchronizeScroll ? "true" : "false");
                writer.Write(",");
                writer.Write("\"" + PanelResizable + "\"");
                writer.Write(",");
                writer.Write(LiveResize ? "true" : "false");
                writer.Write(",");
                writer.Write(IsResizable ? "true" : "false");
                writer.Write(", ");
                writer.Write(funcs);
                writer.Write(",");
                writer.Write("false");
                writer.Write(",");
                // Here the asynchronous argument is true when either of the helper's two callback
                // flags is set, whereas the AJAX branch checks only IsInAsyncCallback.
                writer.Write((manhelper.IsInAsyncCallback || manhelper.IsOboutAJAXCallback) ? "true" : "false");
                writer.Write(",");
                writer.Write(((Constants.SecondExpirationDate) && (Constants.isTrial)) ? "true" : "false");
                writer.Write(");");
                writer.Write("</script>");
            }

            // Opens a three-row table whose id is ClientID, with the top panel inside the div "__"
            // + ClientID + "LD". HideBeforeLoad both hides the whole table, and top hides only
            // this div.
            writer.Write("" +
                "<table id=\"" + ClientID + "\" " + _CSSPanel + " border=\"0\" style=\"height:100%;" + (HideBeforeLoad == HorizontalHideBeforeLoadType.both ? "visibility:hidden;" : "") + "\" cellspacing=\"0\" cellpadding=\"0\">" +
                "<tr>" +
                    "<td id=\"__" + ClientID + "L\" align=\"left\" valign=\"top\">" +
                        "<div id=\"__" + ClientID + "LD\" " + _CSSTopPanel + " style=\"overflow:hidden;" + (HideBeforeLoad == HorizontalHideBeforeLoadType.top ? "visibility:hidden;" : "") + "\">"
            );
            // The top panel writes its own markup inside the wrapping div, using the CSSDetails
            // assigned earlier.
            TopPanel.RenderControl(writer);
            // The divider row uses the n-resize cursor only when IsResizable is true, and
            // font-size:1px to keep the cell small when it holds only the image or a space.
            writer.Write("" +
                        "</div>" +
                    "</td>" +
                "</tr><tr>" +
                    "<td " + _CSSDivider + " align=\"center\" id=\"__" + ClientID + "Mid\" style=\"cursor:" + (IsResizable ? "n-resize" : "auto") + "; font-size:1px;\">" +
                    ""
            );

            // A pixel image from the embedded resources serves as the collapse image's src, and
            // its look comes from the collapse class.
            string pixelPath = Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.pixel.gif");
            switch (CollapsePanel)
            {
                // With a collapsible top panel, the image gets the top tooltip and class, and a
                // mousedown handler that calls MoveSeparator('top') on the client object.
                case HorizontalCollapsePanelType.top:
                    writer.Write(
                            "<img alt=\"" + CollapseTopTooltip + "\" src=\"" + pixelPath + "\" id=\"dividerImg_" + ClientID + "\" " + _CSSCollapseTop + " />"
                        );
                    // In AJAX mode the handler script is registered under "eventScript1" + ID,
                    // after the constructor script registered above, instead of being written
                    // inline.
                    if (manhelper.IsAjax)
                    {
                        StringBuilder divider = new StringBuilder();
                        divider.Append("<script type=\"text/javascript\">" +
                            ClientID + ".addEvent(document.getElementById(\"dividerImg_" + ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + ClientID + ".MoveSeparator('top'))}, false);" +
                        "</script>");
                        new ScriptManagerHelper(this).RegisterStartupScript(this, "eventScript1" + ID, divider.ToString(), false);
                    }
                    else
                    {
                        writer.Write("" +
                            "<script type=\"text/javascript\">" +
                            ClientID + ".addEvent(document.getElementById(\"dividerImg_" + ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + ClientID + ".MoveSeparator('top'))}, false);" +
                            "</script>");
                    }
                    break;
                // Same as the top case, but with the bottom tooltip and class,
                // MoveSeparator('bottom'), and the key "eventScript2" + ID.
                case HorizontalCollapsePanelType.bottom:
                    writer.Write(
                            "<img alt=\"" + CollapseBottomTooltip + "\" src=\"" + pixelPath + "\" id=\"dividerImg_" + ClientID + "\" " + _CSSCollapseBottom + " />"
                        );
                    if (manhelper.IsAjax)
                    {
                        StringBuilder divider = new StringBuilder();
                        divider.Append("<script type=\"text/javascript\">" +
                            ClientID + ".addEvent(document.getElementById(\"dividerImg_" + ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + ClientID + ".MoveSeparator('bottom'))}, false);" +
                        "</script>");
                        new ScriptManagerHelper(this).RegisterStartupScript(this, "eventScript2" + ID, divider.ToString(), false);
                    }
                    else
                    {
                        writer.Write("" +
                            "<script type=\"text/javascript\">" +
                            ClientID + ".addEvent(document.getElementById(\"dividerImg_" + ClientID + "\"), \"mousedown\", moveEvent = function(){eval(" + ClientID + ".MoveSeparator('bottom'))}, false);" +
                            "</script>");
                    }
                    break;
                // With CollapsePanel none, the divider cell gets only a non-breaking space and no
                // handler.
                default:
                    writer.Write("&nbsp;");
                    break;
            }

            // The bottom row mirrors the top one: cell "__" + ClientID + "R", and div "__" +
            // ClientID + "RD" that HideBeforeLoad bottom hides.
            writer.Write("" +
                        "</td>" +
                "</tr><tr>" +
                    "<td align=\"left\" valign=\"top\" id=\"__" + ClientID + "R\">" +
                        "<div id=\"__" + ClientID + "RD\" " + _CSSBottomPanel + " style=\"overflow:hidden;" + (HideBeforeLoad == HorizontalHideBeforeLoadType.bottom ? "visibility:hidden;" : "") + "\">"
            );
            BottomPanel.RenderControl(writer);
            // After the table comes the resize bar span "__" + ClientID + "M". It is absolutely
            // positioned, starts with display:none and sits at z-index 9999.
            writer.Write("" +
                        "</div>" +
                    "</td>" +
                "</tr>" +
                "</table>" +
                "<span id=\"__" + ClientID + "M\" " + _CSSResizeBar + "style=\"position:absolute; display:none; cursor:" + (IsResizable ? "n-resize" : "auto") + "; z-index:9999;\"></span>" +
                ""
            );
            // When Constants.FirstExpirationDate and Constants.isTrial are both true, a notice box
            // is written after the splitter. A script then moves it to the splitter's position
            // using the client object's getLeft and getTop.
            if ((Constants.FirstExpirationDate) && (Constants.isTrial))
            {
                // A new random eight-letter id is drawn on every render, and the positioning
                // script uses that id to find the box.
                string divName = RandomString(8);
                writer.Write("" +
                    "<div id=\"" + divName + "\" style=\"position:absolute; top:0px; left:0px; padding-top:5px; padding-bottom:5px; border: 2px solid #cccccc; width:150px; height: 60 px; font: 8pt verdana; background-color: #eeeeee; text-align:center;\">" +
                        "<a href=\"http://www.splitter-vendor.example/\">obout Splitter</a><br />Evaluation has expired<br /><a href=\"http://www.splitter-vendor.example/inc/purchase.aspx\">License...</a>" +
                    "</div>"
                    );
                // The positioning script needs the client object, so in AJAX mode it is registered
                // as a startup script under "expiredScript" + ID, after the constructor script.
                if (manhelper.IsAjax)
                {
                    StringBuilder buff = new StringBuilder();
                    buff.Append("<script language=\"javascript\">");
                    buff.Append("document.getElementById(\"" + divName + "\").style.left=" + ClientID + ".getLeft(document.getElementById(\"" + ClientID + "\"))+\"px\";");
                    buff.Append("document.getElementById(\"" + divName + "\").style.top=" + ClientID + ".getTop(document.getElementById(\"" + ClientID + "\"))+\"px\";");
                    buff.Append("</script>");
                    new ScriptManagerHelper(this).RegisterStartupScript(this, "expiredScript" + ID, buff.ToString(), false);
                }
                else
                {
                    writer.Write("<script language=\"javascript\">");
                    writer.Write("document.getElementById(\"" + divName + "\").style.left=" + ClientID + ".getLeft(document.getElementById(\"" + ClientID + "\"))+\"px\";");
                    writer.Write("document.getElementById(\"" + divName + "\").style.top=" + ClientID + ".getTop(document.getElementById(\"" + ClientID + "\"))+\"px\";");
                    writer.Write("</script>");
                }
            }

            writer.Write("" +
                "\n\n" +
                "<!--   drametec Splitter version " + Constants.myVersion + "  http://www.splitter-vendor.example   -->" +
                "\n\n"
                );

        }

        /// <summary>
        /// Builds a lowercase string of the requested length, one character per loop pass. A size
        /// of 0 or less gives an empty string.
        /// </summary>
        private string RandomString(int size)
        {
            StringBuilder builder = new StringBuilder();
            // A new Random is created on each call, so two calls made close together can produce
            // the same string.
            Random random = new Random();
            char ch;
            for (int i = 0; i < size; i++)
            {
                // The expression 26 * NextDouble() + 65 falls in [65, 91). Convert.ToInt32 rounds
                // to the nearest whole number, so the codes run from 65 to 91. For example,
                // NextDouble 0.99 gives 90.74, which rounds to 91, the '[' character.
                ch = Convert.ToChar(Convert.ToInt32(26 * random.NextDouble() + 65));
                builder.Append(ch);
            }

            // ToLower maps 'A' to 'Z' onto 'a' to 'z' and leaves '[' unchanged.
            return builder.ToString().ToLower();
        }
    }
}
