/*
 * Holds horizontal and vertical alignment for a search control column as a WebControls Style. Each
 * property only reads or writes its private field, and NotifyParentProperty marks changes for the
 * owning property in the designer.
 */
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;
namespace SupplyTrack.WEB.UserControls
{
    public class SupplyTrackSearchControlColumnStyle : Style
	{
        #region Properties

        [NotifyParentProperty(true)]
        public HorizontalAlign HorizontalAlign
		{
			get
			{
				return this.hAlign;
			}
			set
			{
				this.hAlign = value;
			}
		}

		[NotifyParentProperty(true)]
		public VerticalAlign VerticalAlign
		{
			get
			{
				return this.vAlign;
			}
			set
			{
				this.vAlign = value;
			}
		}
        #endregion

        #region Private Properties
        private HorizontalAlign hAlign;
		private VerticalAlign vAlign;
        #endregion
    }
}
