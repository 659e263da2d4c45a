/*
 * Builds new ASP.NET controls that repeat the settings of an existing Button, CheckBox,
 * RadioButton or TextBox, and makes a TextBox from the settings a DropDownList shares with it.
 * Each method creates a fresh control and assigns a fixed list of properties one by one; for the
 * first four types it also copies every entry of the source's Attributes collection. The source is
 * only read. The clone gets no ID, no event handlers and no parent, so the caller must add it to a
 * control tree itself.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Collections;
using System.Web.UI;

namespace Obout.Interface
{
    /// <summary>
    /// Has no instance state; every member is static and internal, so it is used only within this
    /// assembly.
    /// </summary>
    class OboutCloner
    {
        #region CloneButton
        /// <summary>
        /// Creates a clone of the System.Web.UI.WebControls.Button.
        /// </summary>
        internal static Button CloneButton(Button button)
        {
            // Passing null throws NullReferenceException at the first property read.
            Button clone = new Button();

            clone.AccessKey = button.AccessKey;
            clone.CausesValidation = button.CausesValidation;
            clone.CssClass = button.CssClass;
            clone.Enabled = button.Enabled;
            clone.EnableTheming = button.EnableTheming;
            clone.EnableViewState = button.EnableViewState;
            clone.SkinID = button.SkinID;
            clone.TabIndex = button.TabIndex;
            clone.TemplateControl = button.TemplateControl;
            clone.Text = button.Text;
            clone.ToolTip = button.ToolTip;
            clone.ValidationGroup = button.ValidationGroup;
            clone.Visible = button.Visible;

            // Command and postback settings decide what the clone does when clicked: which command
            // name and argument it raises, and whether it submits the form or posts to another
            // page.
            clone.CommandName = button.CommandName;
            clone.CommandArgument = button.CommandArgument;
            clone.UseSubmitBehavior = button.UseSubmitBehavior;            
            clone.PostBackUrl = button.PostBackUrl;            
            clone.CausesValidation = button.CausesValidation;
            clone.ValidationGroup = button.ValidationGroup;
            clone.OnClientClick = button.OnClientClick;
            
            // Custom HTML attributes are copied key by key so the clone renders the same extra
            // attributes; with an empty collection the loop body never runs. Keys are cast to
            // String, matching the string keys the attribute collection holds.
            IEnumerator keys = button.Attributes.Keys.GetEnumerator();
            while (keys.MoveNext())
            {
                String key = (String)keys.Current;
                clone.Attributes[key] = button.Attributes[key];
            }

            return clone;
        }
        #endregion

        #region CloneCheckBox
        /// <summary>
        /// Creates a clone of the System.Web.UI.WebControls.CheckBox.
        /// </summary>
        internal static CheckBox CloneCheckBox(CheckBox chk1)
        {
            CheckBox chk = new CheckBox();

            chk.AccessKey = chk1.AccessKey;
            chk.AutoPostBack = chk1.AutoPostBack; 
            chk.CausesValidation = chk1.CausesValidation;
            // Copying Checked means the clone starts in the source's current checked state, not in
            // the control default of unchecked.
            chk.Checked = chk1.Checked;
            chk.Enabled = chk1.Enabled;
            chk.EnableViewState = chk1.EnableViewState;
            chk.Height = chk1.Height;
            chk.TabIndex = chk1.TabIndex;
            chk.Text = chk1.Text;
            chk.TextAlign = chk1.TextAlign;
            chk.ToolTip = chk1.ToolTip;
            chk.ValidationGroup = chk1.ValidationGroup;
            chk.Visible = chk1.Visible;

            IEnumerator keys = chk1.Attributes.Keys.GetEnumerator();
            while (keys.MoveNext())
            {
                String key = (String)keys.Current;
                chk.Attributes[key] = chk1.Attributes[key];
            }

            return chk;
        }
        #endregion

        #region CloneRadioButton
        /// <summary>
        /// Creates a clone of the System.Web.UI.WebControls.RadioButton.
        /// </summary>
        internal static RadioButton CloneRadioButton(RadioButton rdbtn1)
        {
            RadioButton rdbtn = new RadioButton();

            rdbtn.AccessKey = rdbtn1.AccessKey;
            rdbtn.AutoPostBack = rdbtn1.AutoPostBack; 
            rdbtn.CausesValidation = rdbtn1.CausesValidation;
            rdbtn.Checked = rdbtn1.Checked;
            rdbtn.Enabled = rdbtn1.Enabled;
            rdbtn.EnableViewState = rdbtn1.EnableViewState;
            // GroupName is what ties radio buttons together, so a clone joins the same group as
            // its source.
            rdbtn.GroupName = rdbtn1.GroupName;
            rdbtn.Height = rdbtn1.Height;
            rdbtn.TabIndex = rdbtn1.TabIndex;
            rdbtn.Text = rdbtn1.Text;
            rdbtn.TextAlign = rdbtn1.TextAlign;
            rdbtn.ToolTip = rdbtn1.ToolTip;
            rdbtn.ValidationGroup = rdbtn1.ValidationGroup;
            rdbtn.Visible = rdbtn1.Visible;

            IEnumerator keys = rdbtn1.Attributes.Keys.GetEnumerator();
            while (keys.MoveNext())
            {
                String key = (String)keys.Current;
                rdbtn.Attributes[key] = rdbtn1.Attributes[key];
            }

            return rdbtn;
        }
        #endregion

        #region CloneTextBox
        /// <summary>
        /// Creates a clone of the System.Web.UI.WebControls.TextBox.
        /// </summary>
        internal static TextBox CloneTextBox(TextBox textBox)
        {
            TextBox clone = new TextBox();

            clone.AccessKey = textBox.AccessKey;
            clone.AutoCompleteType = textBox.AutoCompleteType;
            clone.AutoPostBack = textBox.AutoPostBack;
            clone.CausesValidation = textBox.CausesValidation;
            clone.Columns = textBox.Columns;
            clone.CssClass = textBox.CssClass;
            clone.Enabled = textBox.Enabled;
            clone.EnableTheming = textBox.EnableTheming;
            clone.EnableViewState = textBox.EnableViewState;
            clone.MaxLength = textBox.MaxLength;
            clone.ReadOnly = textBox.ReadOnly;
            clone.Rows = textBox.Rows;
            clone.SkinID = textBox.SkinID;
            clone.TabIndex = textBox.TabIndex;
            clone.TemplateControl = textBox.TemplateControl;
            // Text is copied along with the other settings, so the clone starts with whatever text
            // the source holds when this runs.
            clone.Text = textBox.Text;
            clone.TextMode = textBox.TextMode;
            clone.ToolTip = textBox.ToolTip;
            clone.ValidationGroup = textBox.ValidationGroup;
            clone.Visible = textBox.Visible;
            clone.Wrap = textBox.Wrap;

            //if the AutoCompleteType property is Disabled, 
            //the autocomplete="off" attribute is added to the HTML tag that corresponds to this TextBox.
            if (clone.AutoCompleteType == AutoCompleteType.Disabled)
                clone.Attributes["autocomplete"] = "off";
                        
            // This loop runs after the autocomplete line above, so if the source already has an
            // autocomplete attribute, its own value replaces off.
            IEnumerator keys = textBox.Attributes.Keys.GetEnumerator();
            while (keys.MoveNext())
            {
                String key = (String)keys.Current;
                clone.Attributes[key] = textBox.Attributes[key];
            }

            return clone;
        }
        #endregion

        #region CloneDropDownListToTextBox
        /// <summary>
        /// Creates a TextBox that copies the settings of the System.Web.UI.WebControls.DropDownList.
        /// </summary>
        internal static TextBox CloneDropDownListToTextBox(DropDownList ddl)
        {
            // Only settings a DropDownList shares with TextBox are carried over. The list's items,
            // selection and HTML attributes are not, and Text is never set, so the returned box
            // starts blank.
            TextBox clone = new TextBox();

            clone.AccessKey = ddl.AccessKey; 
            clone.AutoPostBack = ddl.AutoPostBack;
            clone.CausesValidation = ddl.CausesValidation;
            clone.CssClass = ddl.CssClass;
            clone.Enabled = ddl.Enabled;
            clone.EnableTheming = ddl.EnableTheming;
            clone.EnableViewState = ddl.EnableViewState;
            clone.SkinID = ddl.SkinID;
            clone.TabIndex = ddl.TabIndex;
            clone.TemplateControl = ddl.TemplateControl; 
            clone.ToolTip = ddl.ToolTip;
            clone.ValidationGroup = ddl.ValidationGroup;
            clone.Visible = ddl.Visible;
            
            return clone;
        }
        #endregion
    }
}
