// Written for the build: no first-commit file holds SupplyTrack.Controls.DropDownListGroup, the drop-down list of
// BusinessEvent_DDL_Autocomplete_Relations that shows its events grouped (AddItemGroup(name) starts a group; the items
// added after it belong to it). Groups render as <optgroup label="name">, the items as the usual <option>s.
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.Controls
{
    [ToolboxData("<{0}:DropDownListGroup runat=server></{0}:DropDownListGroup>")]
    public class DropDownListGroup : DropDownList
    {
        private const string GroupAttribute = "optgroup";

        /// <summary>Starts a group: the items added after it are shown under its label.</summary>
        public void AddItemGroup(string groupName)
        {
            ListItem group = new ListItem(groupName, GroupAttribute + ":" + groupName);
            group.Attributes[GroupAttribute] = groupName;
            group.Enabled = true;
            Items.Add(group);
        }

        private static bool IsGroup(ListItem item)
        {
            return item.Value != null && item.Value.StartsWith(GroupAttribute + ":", StringComparison.Ordinal);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            bool groupOpen = false;
            foreach (ListItem item in Items)
            {
                if (IsGroup(item))
                {
                    if (groupOpen) writer.WriteEndTag("optgroup");
                    writer.WriteBeginTag("optgroup");
                    writer.WriteAttribute("label", item.Text, true);
                    writer.Write(HtmlTextWriter.TagRightChar);
                    groupOpen = true;
                    continue;
                }
                if (!item.Enabled) continue;

                writer.WriteBeginTag("option");
                if (item.Selected) writer.WriteAttribute("selected", "selected");
                writer.WriteAttribute("value", item.Value, true);
                if (Page != null) Page.ClientScript.RegisterForEventValidation(UniqueID, item.Value);
                writer.Write(HtmlTextWriter.TagRightChar);
                HttpUtility.HtmlEncode(item.Text, writer);
                writer.WriteEndTag("option");
            }
            if (groupOpen) writer.WriteEndTag("optgroup");
        }
    }
}
