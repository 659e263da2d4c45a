/*
 * Shows a placeholder at design time in place of the control's rendered markup, with a fixed
 * prompt to edit in HTML view.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Windows.Forms.Design;

namespace DrameTec.Splitter2.Design
{
    public class VerticalDesigner : System.Web.UI.Design.ControlDesigner
    {
        public override string GetDesignTimeHtml()
        {
            return CreatePlaceHolderDesignTimeHtml("Use HTML view to populate.");
        }
        /// <summary>
        /// Any rendering exception yields the same fixed placeholder text.
        /// </summary>
        protected override string GetErrorDesignTimeHtml(Exception e)
        {
            return CreatePlaceHolderDesignTimeHtml("There was an error rendering the control.");
        }
    }
}
