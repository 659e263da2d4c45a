/*
 * Renders a two-level list of milestone configurations into dvContainList as nested ol/li
 * elements. Page_Load or LoadControlWithParameters decides whether to build. FillControl queries
 * the business layer and sorts the rows, CreateControlList groups them into parents and children,
 * and MilestoneConfigElement or NewMilestoneConfig builds each li. The query-string key Custom
 * switches to a mode that waits for IdSupplierCustomer, marks handles disabled, omits add buttons
 * and renders nothing for an empty result. Session values supply login, company and culture for
 * each business-layer call, and interactive behaviour is handed to client functions named in
 * onclick attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Configuration;

using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WEB.UserControls
{
    public partial class MilestoneConfig_Hierarchy : System.Web.UI.UserControl
    {
        /// <summary>
        /// Compared only against 1 in FillControl: 1 searches inbound configurations, and any other
        /// value searches with Inbound false.
        /// </summary>
        public int OperationType { get; set; }
        /// <summary>
        /// Passed unchanged to the finder; in custom mode the list is not built while this is null.
        /// </summary>
        public int? IdSupplierCustomer { get; set; }
        public bool IsCustomConfiguration
        {
            // Only the presence of the key is tested, so a request with Custom=0 still counts as
            // custom mode.
            get { return Request.QueryString["Custom"] == null ? false : true; }
        }

        /// <summary>
        /// Runs on every request, postbacks included, so the list is rebuilt each time; in custom
        /// mode IdSupplierCustomer must already be set at this point or nothing is built here.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsCustomConfiguration)
            {
                if (IdSupplierCustomer.HasValue)
                    FillControl();
            }
            else
                FillControl();
        }

        /// <summary>
        /// Same decision as Page_Load, for a host that sets IdSupplierCustomer or OperationType
        /// after this control's Load; building twice is harmless because CreateControlList clears
        /// dvContainList before adding anything.
        /// </summary>
        public void LoadControlWithParameters()
        {
            if (IsCustomConfiguration)
            {
                if (IdSupplierCustomer.HasValue)
                    FillControl();
            }
            else
                FillControl();
        }

        private void FillControl()
        {
            // A fresh LoginInfo read from session; it supplies the company and culture for the
            // search as well as the business object.
            LoginInfo loginInfo = GetLoginInfo();
            MilestoneConfigFinder searcher = new MilestoneConfigFinder();
            IList<MilestoneConfig> lstMilestoneConfig = new List<MilestoneConfig>();
            MilestoneConfigBLL cBLL = new MilestoneConfigBLL(loginInfo);

            if (OperationType == 1)
                searcher.Inbound = true;
            else
                searcher.Inbound = false;

            // Left null rather than true; rows that come back with Enabled false are still
            // rendered, as hidden items, by MilestoneConfigElement.
            searcher.Enabled = null;

            searcher.IdSupplierCustomer = IdSupplierCustomer;
            searcher.IdCompany = loginInfo.IdCompany;
            searcher.Culture = loginInfo.Culture;

            lstMilestoneConfig = cBLL.Select(searcher);

            // Sorting puts each Consecutive group together with its base row first, then exception
            // rows before the rest. Example: rows (2,base), (1,child), (1,base), (1,exception
            // child) come out as (1,base), (1,exception child), (1,child), (2,base).
            // CreateControlList depends on this order to detect group starts.
            IList<MilestoneConfig> lstMilestoneOrdered = lstMilestoneConfig.OrderBy(x => x.Consecutive).ThenByDescending(x => x.IsBase)
                .ThenByDescending(x => x.Exception).ToList();

            CreateControlList(lstMilestoneOrdered);
        }

        /// <summary>
        /// Walks the sorted rows once, keeping the current parent li and an ol of its children. A
        /// base row with a new Consecutive closes the current parent and starts another; a non-base
        /// row with the same Consecutive becomes a child. Example:
        /// (1,base),(1,child),(2,base),(2,child),(2,child),(3,base) gives three top-level items
        /// with one, two and zero children.
        /// </summary>
        private void CreateControlList(IList<MilestoneConfig> lstMilestoneConfig)
        {
            // Clearing first is what lets FillControl run more than once in a request without
            // duplicating the list.
            dvContainList.Controls.Clear();
            HtmlGenericControl ol = new HtmlGenericControl("ol");
            ol.Attributes.Add("class", "dd-list");

            if (lstMilestoneConfig.Count > 0)
            {
                // Placeholders only; the first loop iteration replaces liFather before it is used.
                HtmlGenericControl liFather = new HtmlGenericControl();
                HtmlGenericControl liChildren = new HtmlGenericControl();
                HtmlGenericControl ulChildren = new HtmlGenericControl("ol");
                ulChildren.Attributes.Add("class", "dd-list");

                for (int I = 0; I < lstMilestoneConfig.Count; I++)
                {
                    if (I == 0)
                    {
                        // The first row always becomes a parent, and its IsBase is never read.
                        liFather = MilestoneConfigElement(lstMilestoneConfig[I]);
                    }
                    else
                    {
                        // Every row after the first must have a value in IsBase, since .Value is
                        // read here and in the next branch.
                        if (lstMilestoneConfig[I].Consecutive != lstMilestoneConfig[I - 1].Consecutive
                            && lstMilestoneConfig[I].IsBase.Value)
                        {
                            // The nested ol is attached only when it has children, so leaf parents
                            // carry no empty list.
                            if (ulChildren.HasControls())
                            {
                                liFather.Controls.Add(ulChildren);
                            }

                            // A parent is appended only when the next group begins, after all of
                            // its children have been collected.
                            ol.Controls.Add(liFather);
                            // A new ol is needed because the previous one now belongs to the
                            // parent just appended.
                            ulChildren = new HtmlGenericControl("ol");
                            ulChildren.Attributes.Add("class", "dd-list");
                            liFather = MilestoneConfigElement(lstMilestoneConfig[I]);
                        }
                        else if (lstMilestoneConfig[I].Consecutive == lstMilestoneConfig[I - 1].Consecutive
                            && !lstMilestoneConfig[I].IsBase.Value)
                        {
                            // Rows that fit neither branch, such as a non-base row that opens a
                            // new Consecutive or a second base row in the same one, add nothing
                            // and do not appear.
                            liChildren = MilestoneConfigElement(lstMilestoneConfig[I]);
                            ulChildren.Controls.Add(liChildren);
                        }
                    }

                    if (I == lstMilestoneConfig.Count - 1)
                    {
                        if (ulChildren.HasControls())
                        {
                            liFather.Controls.Add(ulChildren);
                        }

                        ol.Controls.Add(liFather);
                    }
                }

                dvContainList.Controls.Add(ol);
            }
            else
            {
                // An empty result shows a single placeholder item outside custom mode; in custom
                // mode the cleared container stays empty.
                if (!IsCustomConfiguration)
                {
                    ol.Controls.Add(NewMilestoneConfig());
                    dvContainList.Controls.Add(ol);
                }
            }
        }

        /// <summary>
        /// Builds the placeholder li with dashed styling and an entry form for a new milestone: a
        /// text label, an edit area and a dvBox holding the form table. The form's controls keep
        /// fixed IDs, so this item is meant to appear once per page.
        /// </summary>
        private HtmlGenericControl NewMilestoneConfig()
        {
            string DirSitio = ConfigurationSettings.AppSettings["DirSitio"];
            // -1 yields data-id "-1" on the li and the ID "dvBox-1" on the form box.
            string idComboValue = "-1";

            HtmlGenericControl li = new HtmlGenericControl("li");
            li.Attributes.Add("data-id", idComboValue);
            li.Attributes.Add("class", "dd-item dd3-item");

            HtmlGenericControl liDdHandle = new HtmlGenericControl("div");
            liDdHandle.Attributes.Add("class", "dd-handle dd3-handle");
            liDdHandle.Style.Add("background", "#ddd");
            liDdHandle.Style.Add("border", "3px solid #DDDDDD");
            liDdHandle.Style.Add("border-style", "dashed");

            HtmlGenericControl liDdContent = new HtmlGenericControl("div");
            liDdContent.Attributes.Add("class", "dd3-content");
            liDdContent.Style.Add("background", "rgb(246, 246, 246)");
            liDdContent.Style.Add("border", "3px solid rgb(184, 184, 184)");
            liDdContent.Style.Add("color", "rgb(128, 105, 105)");
            liDdContent.Style.Add("font-style", "italic");
            liDdContent.Style.Add("border-style", "dashed");

            HtmlGenericControl text = new HtmlGenericControl("div");
            text.Attributes.Add("class", "text");
            text.InnerText = Resources.SupplyTrack.NewMilestoneConfig;

            HtmlGenericControl edit = new HtmlGenericControl("div");
            edit.Attributes.Add("class", "edit");

            HtmlGenericControl clearDiv = new HtmlGenericControl("div");
            clearDiv.Style.Add("clear", "both");

            HtmlGenericControl dvBox = new HtmlGenericControl("div");
            dvBox.ID = "dvBox" + idComboValue;
            dvBox.Attributes.Add("class", "boxNewMilestone");

            #region Elements

            // Seven columns per row: label 15%, input 25%, marker 5%, spacer 10%, label 15%, input
            // 25%, marker 5%, which together make 100%; the spacer and button rows span all seven.
            HtmlTable tblNewMCElements = new HtmlTable();
            tblNewMCElements.Width = "100%";
            HtmlTableRow tblRow;
            HtmlTableCell tblCell;

            tblRow = new HtmlTableRow();
            tblCell = new HtmlTableCell();
            tblCell.Controls.Add(new LiteralControl("<br />")); //espacio
            tblCell.ColSpan = 7;
            tblRow.Cells.Add(tblCell);
            tblNewMCElements.Rows.Add(tblRow);
            //Codigo
            tblRow = new HtmlTableRow();

            tblCell = new HtmlTableCell();
            tblCell.Width = "15%";
            Label lblCode = new Label();
            lblCode.Text = Resources.SupplyTrack.Code;
            tblCell.Controls.Add(lblCode);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "25%";
            TextBox txtCode = new TextBox();
            txtCode.ID = "txtCode";
            txtCode.Width = Unit.Percentage(95);
            tblCell.Controls.Add(txtCode);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "5%";
            tblCell.Align = "left";
            // Required-field markers are rendered hidden with display:none, and each has a fixed
            // element id.
            string reqCode = "<span id='reqCode' style='color:Red; display:none;' ><div class='MensajeAdvertencia'></div></span>";
            tblCell.Controls.Add(new LiteralControl(reqCode));
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "10%";
            tblRow.Cells.Add(tblCell);

            tblCell = new HtmlTableCell();
            tblCell.Width = "15%";
            Label lblStatus = new Label();
            lblStatus.Text = Resources.SupplyTrack.Status;
            tblCell.Controls.Add(lblStatus);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "25%";
            DropDownList ddlStatus = new DropDownList();
            ddlStatus.ID = "ddlStatus";
            ddlStatus.Width = Unit.Percentage(95);
            // Options are bound once at build time, showing StatusCode with IdMilestoneStatus as
            // the value.
            ddlStatus.DataSource = GetMilestoneStatusList();
            ddlStatus.DataTextField = "StatusCode";
            ddlStatus.DataValueField = "IdMilestoneStatus";
            ddlStatus.DataBind();
            tblCell.Controls.Add(ddlStatus);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "5%";
            tblCell.Align = "left";
            string reqStatus = "<span id='reqStatus' style='color:Red; display:none;' ><div class='MensajeAdvertencia'></div></span>";
            tblCell.Controls.Add(new LiteralControl(reqStatus));
            tblRow.Cells.Add(tblCell);
            tblNewMCElements.Rows.Add(tblRow);
            //Descripcion
            tblRow = new HtmlTableRow();
            tblCell = new HtmlTableCell();
            tblCell.Width = "15%";
            Label lblDescrip = new Label();
            lblDescrip.Text = Resources.SupplyTrack.Description;
            tblCell.Controls.Add(lblDescrip);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "25%";
            TextBox txtDescrip = new TextBox();
            txtDescrip.ID = "txtDescription";
            txtDescrip.Width = Unit.Percentage(95);
            tblCell.Controls.Add(txtDescrip);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "5%";
            tblCell.Align = "left";
            string reqDescrip = "<span id='reqDescription' style='color:Red; display:none;' ><div class='MensajeAdvertencia'></div></span>";
            tblCell.Controls.Add(new LiteralControl(reqDescrip));
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "10%";
            tblRow.Cells.Add(tblCell);

            tblCell = new HtmlTableCell();
            tblCell.Width = "15%";
            Label lblException = new Label();
            lblException.Text = Resources.SupplyTrack.IsException;
            tblCell.Controls.Add(lblException);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "25%";
            CheckBox cbException = new CheckBox();
            cbException.ID = "cbException";
            // Rendered disabled, so the exception flag cannot be changed from this form.
            cbException.Enabled = false;
            tblCell.Controls.Add(cbException);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "5%";
            tblRow.Cells.Add(tblCell);
            tblNewMCElements.Rows.Add(tblRow);
            //Elemento
            tblRow = new HtmlTableRow();
            tblCell = new HtmlTableCell();
            tblCell.Width = "15%";
            Label lblEvent = new Label();
            lblEvent.Text = Resources.SupplyTrack.Event;
            tblCell.Controls.Add(lblEvent);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "25%";
            // LoadControl is needed here because a user control built in code only gets its markup
            // this way; DocumentRelated is set before the control joins the tree.
            BusinessEvent_DDL_Autocomplete_Relations acEvents = (BusinessEvent_DDL_Autocomplete_Relations)LoadControl("~/WEB/UserControls/BusinessEvent_DDL_Autocomplete_Relations.ascx");
            acEvents.ID = "acEvents";
            acEvents.DocumentRelated = true;
            acEvents.Attributes.Add("width", "300px");
            tblCell.Controls.Add(acEvents);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "5%";
            tblCell.Align = "left";
            string reqEvent = "<span id='reqEvent' style='color:Red; display:none;' ><div class='MensajeAdvertencia'></div></span>";
            tblCell.Controls.Add(new LiteralControl(reqEvent));
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "10%";
            tblRow.Cells.Add(tblCell);

            tblCell = new HtmlTableCell();
            tblCell.Width = "15%";
            Label lblEnabled = new Label();
            lblEnabled.Text = Resources.SupplyTrack.Enabled;
            tblCell.Controls.Add(lblEnabled);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "25%";
            CheckBox cbEnabled = new CheckBox();
            cbEnabled.ID = "cbEnabled";
            tblCell.Controls.Add(cbEnabled);
            tblRow.Cells.Add(tblCell);
            tblCell = new HtmlTableCell();
            tblCell.Width = "5%";
            tblRow.Cells.Add(tblCell);
            tblNewMCElements.Rows.Add(tblRow);
            //botonApply
            tblRow = new HtmlTableRow();

            tblCell = new HtmlTableCell();
            tblCell.ColSpan = 7;
            tblCell.Align = "center";
            Button btnNewMCApply = new Button();
            btnNewMCApply.ID = "btnApplyNew";
            btnNewMCApply.Text = Resources.SupplyTrack.Apply;
            btnNewMCApply.Attributes.Add("class", "Botones");
            // Renders as ApplyNewMC(this,false); return false; and the return false stops the
            // button from submitting the form.
            btnNewMCApply.Attributes.Add("onclick", "ApplyNewMC(this," + false.ToString().ToLowerInvariant() + "); return false;");
            Button btnNewMCCancel = new Button();
            btnNewMCCancel.ID = "btnCancelNew";
            btnNewMCCancel.Text = Resources.SupplyTrack.Cancel;
            btnNewMCCancel.Attributes.Add("class", "Botones");
            tblCell.Controls.Add(btnNewMCApply);
            tblCell.Controls.Add(new LiteralControl("&nbsp;"));
            tblCell.Controls.Add(btnNewMCCancel);
            tblRow.Cells.Add(tblCell);
            tblNewMCElements.Rows.Add(tblRow);

            dvBox.Controls.Add(tblNewMCElements);

            #endregion

            // Content order is label, edit area, spacing, clearing div, then the hidden form box.
            liDdContent.Controls.Add(text);
            liDdContent.Controls.Add(edit);
            liDdContent.Controls.Add(new LiteralControl("<div><br /></div><br />"));
            liDdContent.Controls.Add(clearDiv);
            liDdContent.Controls.Add(dvBox);

            li.Controls.Add(liDdHandle);
            li.Controls.Add(liDdContent);
            return li;
        }

        /// <summary>
        /// Builds the li for one saved configuration: data-id, visibility and CSS classes from
        /// Enabled and Exception, the code label with a disabled note and a customised marker,
        /// hidden fields, action inputs, description and an empty detail box. IDs are suffixed with
        /// IdMilestoneConfig so several items can share a page.
        /// </summary>
        private HtmlGenericControl MilestoneConfigElement(MilestoneConfig milestoneConfig)
        {
            string DirSitio = ConfigurationSettings.AppSettings["DirSitio"];

            HtmlGenericControl li = new HtmlGenericControl("li");
            // IdMilestoneConfig, Enabled and Exception must all have values, since .Value is read
            // on each of them.
            li.Attributes.Add("data-id", milestoneConfig.IdMilestoneConfig.Value.ToString());

            // Disabled items are still emitted but hidden, with an extra disabled class.
            if (!milestoneConfig.Enabled.Value)
            {
                li.Attributes.Add("class", "dd-item dd3-item disabled");
                li.Style.Add("display", "none");
            }
            else
            {
                li.Attributes.Add("class", "dd-item dd3-item");
                li.Style.Add("display", "block");
            }


            HtmlGenericControl liDdHandle = new HtmlGenericControl("div");
            HtmlGenericControl liDdContent = new HtmlGenericControl("div");

            // In custom mode the handle div is marked disabled, whatever classes it gets below.
            if (IsCustomConfiguration)
                liDdHandle.Disabled = true;

            // Exception rows get dd-nohandle and dd-nodrag instead of dd-handle; each kind has its
            // own enabled and disabled class pair.
            if (milestoneConfig.Exception.Value)
            {
                if (!milestoneConfig.Enabled.Value)
                {
                    liDdHandle.Attributes.Add("class", "dd-nohandle dd3-handleexpDisabled dd-nodrag");
                    liDdContent.Attributes.Add("class", "expDisabled");
                }
                else
                {
                    liDdHandle.Attributes.Add("class", "dd-nohandle dd3-handleexp dd-nodrag");
                    liDdContent.Attributes.Add("class", "exp");
                }
            }
            else
            {
                if (!milestoneConfig.Enabled.Value)
                {
                    liDdHandle.Attributes.Add("class", "dd-handle dd3-handleDisabled");
                    liDdContent.Attributes.Add("class", "dd3-contentDisabled");
                }
                else
                {
                    liDdHandle.Attributes.Add("class", "dd-handle dd3-handle");
                    liDdContent.Attributes.Add("class", "dd3-content");
                }
            }


            HtmlGenericControl text = new HtmlGenericControl("div");
            text.Attributes.Add("class", "text");
            if (!milestoneConfig.Enabled.Value)
                text.Style.Add("opacity", "0.5");

            // InnerText becomes the first child, so the disabled note and pencil image added below
            // follow the code text.
            text.InnerText = milestoneConfig.Code;
            if (!milestoneConfig.Enabled.Value)
            {
                text.Controls.Add(new LiteralControl("<label>(" + Resources.SupplyTrack.Disabled + ")</label>"));
            }

            // A value in IdMilestoneConfigCustom is marked with a pencil image floated right, its
            // URL built from the DirSitio app setting.
            if (milestoneConfig.IdMilestoneConfigCustom.HasValue)
            {
                HtmlGenericControl img = new HtmlGenericControl("img");
                img.Attributes.Add("alt", "Customized Information");
                img.Attributes.Add("src", DirSitio + "/WEB/Images/pencil_Edit.png");
                img.Style.Add("float", "right");
                img.Style.Add("margin-left", "5px");
                img.Style.Add("margin-top", "4px");

                text.Controls.Add(img);
            }

            HtmlGenericControl edit = new HtmlGenericControl("div");
            edit.Attributes.Add("class", "edit");

            // The suffix makes IDs unique per item, for example hfSupplierCustomerValue42 and
            // hfIsException42 for id 42.
            HiddenField hfSupplierCustomerValue = new HiddenField();
            hfSupplierCustomerValue.ID = "hfSupplierCustomerValue" + milestoneConfig.IdMilestoneConfig.ToString();

            // Added only when IdSupplierCustomer has a value, so its absence means no supplier or
            // customer is attached.
            if (milestoneConfig.IdSupplierCustomer.HasValue)
            {
                hfSupplierCustomerValue.Value = milestoneConfig.IdSupplierCustomer.Value.ToString();
                edit.Controls.Add(hfSupplierCustomerValue);
            }

            HiddenField hfIsException = new HiddenField();
            hfIsException.ID = "hfIsException" + milestoneConfig.IdMilestoneConfig.ToString();

            // Added only for exceptions, so a missing hfIsException field stands for false.
            if (milestoneConfig.Exception.Value)
            {
                hfIsException.Value = "true";
                edit.Controls.Add(hfIsException);
            }

            // The add input is left out in custom mode, so items cannot be added there.
            if (!IsCustomConfiguration)
            {
                HtmlGenericControl inpAdd = new HtmlGenericControl("input");
                inpAdd.ID = "inpAdd" + milestoneConfig.IdMilestoneConfig.ToString();
                inpAdd.Attributes.Add("type", "image");
                inpAdd.Attributes.Add("src", DirSitio + "/WEB/Images/plus_gray.png");
                inpAdd.Attributes.Add("onclick", "AddNewItemList(this); return false;");
                inpAdd.Attributes.Add("class", "btnPlus");

                edit.Controls.Add(inpAdd);
            }

            HtmlGenericControl imgShow = new HtmlGenericControl("input");
            imgShow.ID = "imgShow" + milestoneConfig.IdMilestoneConfig.ToString();
            imgShow.Attributes.Add("type", "image");
            imgShow.Attributes.Add("src", DirSitio + "/WEB/Images/down_arrow_grey.png");
            imgShow.Attributes.Add("width", "19px");
            imgShow.Attributes.Add("height", "18px");
            imgShow.Attributes.Add("AutoPostBack", "false");
            // For id 42 this renders ShowFields(this,42); return false; and the return false stops
            // the image input from submitting the form.
            imgShow.Attributes.Add("onclick", "ShowFields(this," + milestoneConfig.IdMilestoneConfig.ToString() + "); return false;");

            edit.Controls.Add(imgShow);

            HtmlGenericControl textDescrip = new HtmlGenericControl("div");
            textDescrip.Attributes.Add("class", "textNormal");
            if (!milestoneConfig.Enabled.Value)
                textDescrip.Style.Add("opacity", "0.5");

            // An empty description still gets a line break so the div is not empty; real text goes
            // through InnerText and is HTML-encoded.
            if (string.IsNullOrEmpty(milestoneConfig.Description))
                textDescrip.InnerHtml = "<br />";
            else
                textDescrip.InnerText = milestoneConfig.Description;

            HtmlGenericControl clearDiv = new HtmlGenericControl("div");
            clearDiv.Style.Add("clear", "both");

            // Starts empty and hidden; its ID shares the numeric suffix that ShowFields receives.
            HtmlGenericControl dvBox = new HtmlGenericControl("div");
            dvBox.ID = "dvBox" + milestoneConfig.IdMilestoneConfig.ToString();
            dvBox.Attributes.Add("class", "box");
            dvBox.Style.Add("display", "none");

            liDdContent.Controls.Add(text);
            liDdContent.Controls.Add(edit);
            liDdContent.Controls.Add(new LiteralControl("<br />")); //espacio
            liDdContent.Controls.Add(textDescrip);
            liDdContent.Controls.Add(clearDiv);
            liDdContent.Controls.Add(dvBox);

            li.Controls.Add(liDdHandle);
            li.Controls.Add(liDdContent);
            return li;
        }

        /// <summary>
        /// Builds a new object from session on each call; if any of the three keys is missing, or
        /// IdCompania is not an integer, this throws. Being virtual, it lets a derived class supply
        /// login data another way.
        /// </summary>
        protected virtual LoginInfo GetLoginInfo()
        {
            return new LoginInfo()
            {
                Culture = Session["culture"].ToString(),
                Login = Session["Login"].ToString(),
                IdCompany = int.Parse(Session["IdCompania"].ToString())
            };
        }

        /// <summary>
        /// Has no body; a postback aimed at it still runs Page_Load first, which rebuilds the list.
        /// </summary>
        protected void Reload(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only Culture is set on the filter object, so statuses are fetched for the current
        /// culture alone; NewMilestoneConfig uses the result to fill the status dropdown.
        /// </summary>
        private IList<MilestoneStatus> GetMilestoneStatusList()
        {
            LoginInfo loginInfo = GetLoginInfo();
            MilestoneStatusBLL cBLL = new MilestoneStatusBLL(loginInfo);//Creo la instancia a la capa de negocios
            IList<SupplyTrack.Objects.MilestoneStatus> lstMileConfig = cBLL.SelectOrderStatusWId(new SupplyTrack.Objects.MilestoneStatus() { Culture = loginInfo.Culture });
            return lstMileConfig;
        }
    }
}
