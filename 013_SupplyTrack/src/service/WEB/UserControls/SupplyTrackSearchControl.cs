using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.UserControls
{
    [SupportsEventValidation]
    [ValidationProperty("ObjectId")]
    [ParseChildren(true)]
    public abstract class SupplyTrackSearchControl<T, U> : System.Web.UI.UserControl, IPostBackEventHandler
        where T : Generic
        where U : new()
    {

        #region Fields

        protected EventHandler<SupplyTrackSearchControlEventArgs<T>> validatedHandler;

        protected EventHandler clearedHandler;
        protected EventHandler clearingHandler;

        private string _CssClass;
        private string _ContainerTableCssClass;
        private string _ContainerTableDisplay;
        private Unit _Width;
        private Unit _Height;
        private HorizontalAlign _HorizontalAlign;
        private SupplyTrackSearchControlColumnStyle _LabelColumnStyle;
        private SupplyTrackSearchControlColumnStyle _ValueColumnStyle;

        #endregion




        protected abstract T GetSupplyTrackObject(int id);
        protected abstract T GetSupplyTrackObject(string referenceNumber);

        public abstract void Fill(T supplyTrackObject);
        protected abstract void ClearData();






        /// <summary>
        /// Initializes a new instance of the <see cref="SupplyTrackSearchControl&lt;T, U&gt;"/> class.
        /// </summary>
        public SupplyTrackSearchControl()
        {
            LabelColumnStyle = new SupplyTrackSearchControlColumnStyle();
            ValueColumnStyle = new SupplyTrackSearchControlColumnStyle();

            CssClass = string.Empty;
            Enabled = true;
        }





        #region Properties

        /// <summary>
        /// Gets or sets the reference number label text.
        /// </summary>
        /// <value>The reference number label text.</value>
        [DefaultValue(""), EditorBrowsable(EditorBrowsableState.Always)]
        public virtual string ReferenceNumberLabelText
        {
            get { return (FindControl("ReferenceNumberLabel") as Label).Text; }
            set { ((Label)FindControl("ReferenceNumberLabel")).Text = value + (value == string.Empty ? "" : ":"); }
        }

        /// <summary>
        /// Gets or sets the object id.
        /// </summary>
        /// <value>The object id.</value>
        [DefaultValue(-1), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual int ObjectId
        {
            get
            {
                int result;
                int.TryParse((FindControl("hdnObjectId") as TextBox).Text, out result);
                return result;
            }
            protected set { (FindControl("hdnObjectId") as TextBox).Text = value.ToString(); }
        }
        /// <summary>
        /// Gets or sets the reference number.
        /// </summary>
        /// <value>The reference number.</value>
        [EditorBrowsable(EditorBrowsableState.Never), DefaultValue("")]
        public virtual string ReferenceNumber
        {
            get { return (FindControl("txtReferenceNumber") as TextBox).Text.Trim(); }
            set { (FindControl("txtReferenceNumber") as TextBox).Text = value.Trim(); }
        }
        /// <summary>
        /// Gets the supplyTrack object.
        /// </summary>
        /// <value>The supplyTrack object.</value>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual T SupplyTrackObject
        {
            get
            {
                object value = this.ViewState["SupplyTrackObject"];
                if (value == null)
                    value = default(T);
                return (T)value;
            }
            protected set { this.ViewState["SupplyTrackObject"] = value; }
        }

        /// <summary>
        /// Gets or sets the on search button client click.
        /// </summary>
        /// <value>The on search button client click.</value>
        [DefaultValue(""), EditorBrowsable(EditorBrowsableState.Always)]
        public virtual string SearchButtonOnClientClick
        {
            get { return (ViewState["SearchButtonOnClientClick"] ?? string.Empty) as string; }
            set { this.ViewState["SearchButtonOnClientClick"] = value; }
        }


        /// <summary>
        /// Gets or sets the value with the on client click event for the validate button.
        /// </summary>
        /// <value>The value with the on client click event for the validate button.</value>
        [EditorBrowsable(EditorBrowsableState.Always), DefaultValue("")]
        public virtual string ValidateButtonOnClientClick
        {
            get { return (FindControl("ValidateButton") as Button).OnClientClick; }
            set { (FindControl("ValidateButton") as Button).OnClientClick = value ?? string.Empty; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether is enabled.
        /// </summary>
        /// <value><c>true</c> if is enabled; otherwise, <c>false</c>.</value>
        [EditorBrowsable(EditorBrowsableState.Always), DefaultValue(true)]
        public virtual bool Enabled
        {
            get { return (bool?)(ViewState["Enabled"] ?? true) ?? true; }
            set { ViewState["Enabled"] = value; }
        }
        /// <summary>
        /// Gets or sets the cascading style sheet class.
        /// </summary>
        /// <value>The cascading style sheet class.</value>
        [EditorBrowsable(EditorBrowsableState.Always), DefaultValue("")]
        public virtual string CssClass { get { return _CssClass; } set { _CssClass = value; } }
        /// <summary>
        /// Gets or sets the container table cascading style sheet class.
        /// </summary>
        /// <value>The container table cascading style sheet class.</value>
        [DefaultValue(""), EditorBrowsable(EditorBrowsableState.Always)]
        public virtual string ContainerTableCssClass { get { return _ContainerTableCssClass; } set { _ContainerTableCssClass = value; } }
        /// <summary>
        /// Gets or sets the container table display value (html css display).
        /// </summary>
        /// <value>The container table display.</value>
        [DefaultValue(""), EditorBrowsable(EditorBrowsableState.Always)]
        public virtual string ContainerTableDisplay { get { return _ContainerTableDisplay; } set { _ContainerTableDisplay = value; } }
        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        [EditorBrowsable(EditorBrowsableState.Always), DefaultValue(typeof(Unit), "")]
        public virtual Unit Width { get { return _Width; } set { _Width = value; } }
        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        [EditorBrowsable(EditorBrowsableState.Always), DefaultValue(typeof(Unit), "")]
        public virtual Unit Height { get { return _Height; } set { _Height = value; } }
        /// <summary>
        /// Gets or sets the horizontal align.
        /// </summary>
        /// <value>The horizontal align.</value>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DefaultValue(HorizontalAlign.NotSet)]
        public virtual HorizontalAlign HorizontalAlign { get { return _HorizontalAlign; } set { _HorizontalAlign = value; } }
        /// <summary>
        /// Gets or sets the style of the label column.
        /// </summary>
        /// <value>The style of the label column.</value>
        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
        public virtual SupplyTrackSearchControlColumnStyle LabelColumnStyle { get { return _LabelColumnStyle; } set { _LabelColumnStyle = value; } }
        /// <summary>
        /// Gets or sets the style of the value column.
        /// </summary>
        /// <value>The style of the value column.</value>
        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
        public virtual SupplyTrackSearchControlColumnStyle ValueColumnStyle { get { return _ValueColumnStyle; } set { _ValueColumnStyle = value; } }


        #endregion

        #region Events

        /// <summary>
        /// Occurs when the user control is validated.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        public virtual event EventHandler<SupplyTrackSearchControlEventArgs<T>> Validated
        {
            add { validatedHandler += value; }
            remove { validatedHandler -= value; }
        }
        /// <summary>
        /// Occurs when the information in the control is going to be cleared.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        public virtual event EventHandler Clearing
        {
            add { clearingHandler += value; }
            remove { clearingHandler -= value; }
        }
        /// <summary>
        /// Occurs when the information in the control is cleared.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        public virtual event EventHandler Cleared
        {
            add { clearedHandler += value; }
            remove { clearedHandler -= value; }
        }


        #endregion



        /// <summary>
        /// Gets or sets a value indicating whether result fields must be displayed.
        /// </summary>
        /// <value>The type of the display.</value>
        [EditorBrowsable(EditorBrowsableState.Always), DefaultValue(SupplyTrackSearchControlDisplayType.Full)]
        public virtual SupplyTrackSearchControlDisplayType Display
        {
            get { return (SupplyTrackSearchControlDisplayType?)(ViewState["Display"] ?? SupplyTrackSearchControlDisplayType.Full) ?? SupplyTrackSearchControlDisplayType.Full; }
            set { ViewState["Display"] = value; }
        }

        /// <summary>
        /// Gets or sets the visible rows separated by spaces.
        /// </summary>
        /// <value>The visible rows.</value>
        [EditorBrowsable(EditorBrowsableState.Always), DefaultValue("")]
        public virtual string VisibleRows
        {
            get { return (ViewState["VisibleRows"] ?? string.Empty) as string; }
            set { ViewState["VisibleRows"] = value; }
        }

        /// <summary>
        /// Gets the filter parameters.
        /// </summary>
        /// <value>The filter parameters.</value>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual Dictionary<string, object> FilterParameters
        {
            get
            {
                var value = ViewState["FilterParameters"];
                if (value == null)
                    value = ViewState["FilterParameters"] = new Dictionary<string, object>();
                return (Dictionary<string, object>)value;
            }
        }












        protected virtual void ApplyChildControlsStyles()
        {
            TextBox txtReferenceNumber = FindControl("txtReferenceNumber") as TextBox;
            Button ValidateButton = FindControl("ValidateButton") as Button;
            HtmlInputButton SearchButton = FindControl("SearchButton") as HtmlInputButton;
            HtmlTable tblGeneral = FindControl("tblGeneral") as HtmlTable;
            List<string> lstVisibleRows = new List<string>(VisibleRows.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));

            txtReferenceNumber.CssClass = CssClass;
            tblGeneral.Attributes["class"] = ContainerTableCssClass;
            txtReferenceNumber.Enabled = Enabled;
            ValidateButton.Enabled = Enabled;
            SearchButton.Disabled = !Enabled;
            tblGeneral.Style["width"] = !Width.IsEmpty ? Width.ToString() : string.Empty;
            tblGeneral.Style["height"] = !Height.IsEmpty ? Height.ToString() : string.Empty;
            tblGeneral.Style["display"] = ContainerTableDisplay;

            switch (HorizontalAlign)
            {
                case HorizontalAlign.Center: tblGeneral.Style["margin-left"] = "auto"; tblGeneral.Style["margin-right"] = "auto"; break;
                case HorizontalAlign.Left: tblGeneral.Style["margin-left"] = "0"; tblGeneral.Style["margin-right"] = "auto"; break;
                case HorizontalAlign.Right: tblGeneral.Style["margin-left"] = "auto"; tblGeneral.Style["margin-right"] = "0"; break;
            }

            HtmlTableRow row;
            HtmlTableCell cell;
            if (LabelColumnStyle != null || ValueColumnStyle != null)
            {
                for (int i = 0; i < tblGeneral.Rows.Count; i++)
                {
                    row = (HtmlTableRow)tblGeneral.Rows[i];

                    if (LabelColumnStyle != null)
                    {
                        cell = row.Cells[0];

                        cell.Style.Add("width", LabelColumnStyle.Width.ToString());
                        if (LabelColumnStyle.HorizontalAlign != HorizontalAlign.NotSet) cell.Style.Add("text-align", LabelColumnStyle.HorizontalAlign.ToString());
                        if (LabelColumnStyle.VerticalAlign != VerticalAlign.NotSet) cell.Style.Add("vertical-align", LabelColumnStyle.VerticalAlign.ToString());
                    }

                    if (ValueColumnStyle != null)
                    {
                        cell = row.Cells[1];

                        cell.Style.Add("width", ValueColumnStyle.Width.ToString());
                        if (ValueColumnStyle.HorizontalAlign != HorizontalAlign.NotSet) cell.Style.Add("text-align", ValueColumnStyle.HorizontalAlign.ToString());
                        if (ValueColumnStyle.VerticalAlign != VerticalAlign.NotSet) cell.Style.Add("vertical-align", ValueColumnStyle.VerticalAlign.ToString());
                    }
                }
            }

            if (Display != SupplyTrackSearchControlDisplayType.Full)
            {
                for (int i = 1; i < tblGeneral.Rows.Count; i++)
                {
                    row = tblGeneral.Rows[i];

                    if (Display == SupplyTrackSearchControlDisplayType.None)
                    {
                        row.Visible = false;
                    }
                    else if (Display == SupplyTrackSearchControlDisplayType.Custom)
                    {
                        row.Visible = lstVisibleRows.Contains(row.ID.Substring(2));
                    }
                }
            }
        }

        protected virtual void LoadChildControlsAttributes()
        {
            string script = string.Empty;

            string hdnObjectIdClientId = this.FindControl("hdnObjectId").ClientID;

            script += "function searchSupplyTrackObject(url, windowName, width, height){";
            script += "window.open(url, windowName, 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=' + width + ',height=' + height);}";
            ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "searchSupplyTrackObject", script.ToString(), true);

            string clearButtonUniqueId = this.FindControl("ClearButton").UniqueID;
            script = "if(this.value == '' && parseInt($('#" + hdnObjectIdClientId + "').val()) > 0)__doPostBack('" + clearButtonUniqueId + "','');";
            (FindControl("txtReferenceNumber") as TextBox).Attributes.Add("onblur", script);
        }






        /// <summary>
        /// Clears the information in the control.
        /// </summary>
        public virtual void Clear()
        {
            if (clearingHandler != null)
                clearingHandler(this, new EventArgs());

            ReferenceNumber = string.Empty;
            ObjectId = -1;
            SupplyTrackObject = default(T);

            ClearData();

            if (clearedHandler != null)
                clearedHandler(this, new EventArgs());
        }


        /// <summary>
        /// Gets the pop up parameters string.
        /// </summary>
        /// <returns></returns>
        public virtual string GetPopUpParametersString()
        {
            string ret = string.Empty;
            foreach (var item in FilterParameters)
                if (item.Value != null)
                    ret += item.Key + "=" + item.Value + "&";

            if (ret.EndsWith("&"))
            {
                ret = ret.Substring(0, ret.Length - 1);
            }

            return ret;
        }

        public virtual U GetFinder()
        {
            U finder = default(U) != null ? default(U) : new U();
            foreach (var item in FilterParameters)
            {
                PropertyInfo property = typeof(U).GetProperty(item.Key);
                if (property != null) property.SetValue(finder, item.Value, null);
            }

            return finder;
        }

        /// <summary>
        /// Gets the login info.
        /// </summary>
        /// <returns></returns>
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
        /// Sets the input focus to the textbox that contains the supplyTrack object reference number.
        /// </summary>
        public override void Focus()
        {
            TextBox txtReferenceNumber = FindControl("txtReferenceNumber") as TextBox;
            if (txtReferenceNumber != null) txtReferenceNumber.Focus();
        }

        #region Overrides

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            ApplyChildControlsStyles();
            LoadChildControlsAttributes();
        }

        #endregion












        #region Event Handlers

        /// <summary>
        /// The delegated method to handle the postback event of the validate button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        protected virtual void Validate_Postback(object sender, EventArgs e)
        {
            int idObject;
            int.TryParse((Request.Params["__EVENTARGUMENT"] ?? string.Empty).Trim(), out idObject);

            if (Request.Params["__EVENTARGUMENT"] != null && Request.Params["__EVENTARGUMENT"].Trim() != string.Empty && idObject > 0)
            {
                ValidateAndFill(idObject);
            }
            else if (Request.Params["__EVENTARGUMENT"] == null || Request.Params["__EVENTARGUMENT"].Trim() == string.Empty)
            {
                ValidateAndFill(ReferenceNumber);
            }
        }
        /// <summary>
        /// The delegated method to handle the postback event of the clear button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event arguments.</param>
        protected virtual void Clear_Postback(object sender, EventArgs e)
        {
            Clear();
        }

        #endregion

        #region Validate

        /// <summary>
        /// Validates and fills the control with the supplyTrack object specified.
        /// </summary>
        /// <param name="idObject">The id of the supplyTrack object to be validated.</param>
        /// <exception cref="SupplyTrack.Exceptions.SupplyTrackValidationException">Is generated when there is a error while the validation process and the Validated event is not handled.</exception>
        public virtual void ValidateAndFill(int idObject)
        {
            if (idObject <= 0)
                return;

            T supplyTrackObject = default(T);
            Exception error = null;

            try { supplyTrackObject = GetSupplyTrackObject(idObject); if (supplyTrackObject != null) Fill(supplyTrackObject); else Clear(); }
            catch (SupplyTrackValidationException ex) { error = ex; }
            catch (Exception ex) { throw ex; }

            if (validatedHandler != null) validatedHandler(this, new SupplyTrackSearchControlEventArgs<T>(supplyTrackObject, supplyTrackObject != null, error));
            else if (error != null) throw error;
        }
        /// <summary>
        /// Validates and fills the control with the supplyTrack object specified.
        /// </summary>
        /// <param name="referenceNumber">The reference number of the supplyTrack object to be validated.</param>
        /// <exception cref="SupplyTrack.Exceptions.SupplyTrackValidationException">Is generated when there is a error while the validation process and the Validated event is not handled.</exception>
        public virtual void ValidateAndFill(string referenceNumber)
        {
            string filter = referenceNumber.Trim();

            if (string.IsNullOrEmpty(filter))
                this.Clear();
            else
            {
                T supplyTrackObject = default(T);
                Exception error = null;

                try { supplyTrackObject = GetSupplyTrackObject(filter); if (supplyTrackObject != null) Fill(supplyTrackObject); else Clear(); }
                catch (SupplyTrackValidationException ex) { error = ex; }
                catch (Exception ex) { throw ex; }

                if (validatedHandler != null) validatedHandler(this, new SupplyTrackSearchControlEventArgs<T>(supplyTrackObject, supplyTrackObject != null, error));
                else if (error != null && !(error is SupplyTrackValidationException)) throw error;
            }
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {

        }





        #region Implementación de IPostBackEventHandler

        public void RaisePostBackEvent(string eventArgument)
        {
            Validate_Postback(this, EventArgs.Empty);
        }

        #endregion


    }
}
