// obout_ASPTreeView_2_NET.Tree: a working replacement of the Obout tree view, written from what SupplyTrack (013) calls.
// Nodes are added under a parent id ("root" is the root node); HTML() renders them as nested lists with the selected
// node marked. The drag-and-drop, editing and icon settings are kept for the page script (data attributes).
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace obout_ASPTreeView_2_NET
{
    public class Tree
    {
        private sealed class Node { public string Id, Html, Icon; public bool Expanded; public List<Node> Children = new List<Node>(); }

        private readonly Dictionary<string, Node> nodes = new Dictionary<string, Node>();
        private readonly Node root = new Node { Id = "root", Html = "" };

        public Tree() { nodes["root"] = root; }

        public string FolderIcons { get; set; }
        public string FolderScript { get; set; }
        public string FolderStyle { get; set; }
        public bool SelectedEnable { get; set; }
        public bool DragAndDropEnable { get; set; }
        public bool EditNodeEnable { get; set; }
        public bool MultiSelectEnable { get; set; }
        public bool ShowIcons { get; set; }
        public bool ShowRootIcon { get; set; }
        public string SelectedId { get; set; }
        public string DropDisableId { get; set; }
        public string EventList { get; set; }
        public string Height { get; set; }

        public void AddRootNode(string html, bool expanded, string icon = null)
        {
            root.Html = html; root.Expanded = expanded; root.Icon = icon;
        }

        public void Add(object parentId, object id, string html, bool expanded = true, string icon = null, string subTreeUrl = null)
        {
            Node parent;
            if (!nodes.TryGetValue(Convert.ToString(parentId), out parent)) parent = root;
            var node = new Node { Id = Convert.ToString(id), Html = html, Expanded = expanded, Icon = icon };
            nodes[node.Id] = node;
            parent.Children.Add(node);
        }

        public string HTML()
        {
            var sb = new StringBuilder();
            sb.AppendFormat("<div class=\"ob_tree\" data-dnd=\"{0}\" data-edit=\"{1}\" data-events=\"{2}\"{3}>",
                DragAndDropEnable ? 1 : 0, EditNodeEnable ? 1 : 0, HttpUtility.HtmlAttributeEncode(EventList ?? ""),
                string.IsNullOrEmpty(Height) ? "" : " style=\"height:" + Height + ";overflow:auto\"");
            Write(sb, root);
            return sb.Append("</div>").ToString();
        }

        private void Write(StringBuilder sb, Node node)
        {
            sb.AppendFormat("<ul><li id=\"{0}\"{1}>", HttpUtility.HtmlAttributeEncode(node.Id), node.Id == SelectedId ? " class=\"ob_selected\"" : "");
            if (ShowIcons && !string.IsNullOrEmpty(node.Icon)) sb.AppendFormat("<img src=\"{0}/{1}\" alt=\"\"/>", FolderIcons, node.Icon);
            // the tree's node-select event calls the page's ob_OnNodeSelect(id), as Obout's own script does (Pop_AddPackingSettings)
            if (node != root && (EventList ?? "").Contains("OnNodeSelect")) sb.AppendFormat("<span onclick=\"ob_OnNodeSelect('{0}')\">{1}</span>", HttpUtility.JavaScriptStringEncode(node.Id), node.Html);
            else sb.Append(node.Html);
            foreach (Node child in node.Children) Write(sb, child);
            sb.Append("</li></ul>");
        }
    }
}
