// Written for the build: the display modes of SupplyTrackPage that its pages read (PopUp, ReadOnly, FullScreen) and the
// recursive control search some pages call (FindControlByID). A mode set by the page is kept in its ViewState; until
// then it comes from the query string the page was opened with (?PopUp, ?popup=1, ?MasterType=pop, ?ReadOnly, ?FullScreen).
using System;
using System.Collections.Generic;
using System.Web.UI;

namespace SupplyTrack
{
    public partial class SupplyTrackPage
    {
        /// <summary>The page is shown in a pop-up window (without the menu).</summary>
        public bool PopUp
        {
            get
            {
                object value = ViewState["PopUp"];
                if (value != null) return (bool)value;
                return Request.QueryString["PopUp"] != null && Request.QueryString["PopUp"] != "0"
                    || string.Equals(Request.QueryString["MasterType"], "pop", StringComparison.OrdinalIgnoreCase);
            }
            set { ViewState["PopUp"] = value; }
        }

        /// <summary>The page only shows its document (query mode): nothing can be changed.</summary>
        public bool ReadOnly
        {
            get
            {
                object value = ViewState["ReadOnly"];
                if (value != null) return (bool)value;
                return QueryStringFlag("ReadOnly");
            }
            set { ViewState["ReadOnly"] = value; }
        }

        /// <summary>The page (a dashboard or monitor) is shown full screen, without the menu.</summary>
        public bool FullScreen
        {
            get
            {
                object value = ViewState["FullScreen"];
                if (value != null) return (bool)value;
                return QueryStringFlag("FullScreen");
            }
            set { ViewState["FullScreen"] = value; }
        }

        private bool QueryStringFlag(string name)
        {
            string value = Request.QueryString[name];
            if (value == null) return false;
            bool result;
            if (bool.TryParse(value, out result)) return result;
            return value != "0";
        }

        /// <summary>Adds to foundControls the first control with the given ID under controls (searching the children too).</summary>
        public void FindControlByID(ControlCollection controls, IList<Control> foundControls, string id)
        {
            foreach (Control c in controls)
            {
                if (c != null)
                {
                    if (c.ID == id)
                    {
                        foundControls.Add(c);
                        break;
                    }
                    if (c.HasControls())
                        FindControlByID(c.Controls, foundControls, id);
                }
            }
        }
    }
}
