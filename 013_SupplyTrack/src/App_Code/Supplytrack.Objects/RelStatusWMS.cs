/*
 * Maps the ST_RelStatusWMS table to an object holding two WMS status ids, both flagged as key
 * properties, on top of the shared Generic base.
 */
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects
{
	/// <summary>
	/// Definicion de clase RelStatusWMS
	/// </summary>
	[SupplyTrackTableAttribute("ST_RelStatusWMS")]
	public class RelStatusWMS : Generic
	{
        #region Fields

        protected int idStatusWMSP = -1;
        protected int idStatusWMSH = -1;

        #endregion

        #region Properties

        [KeyProperty(false)]
        public int IdStatusWMSP
        {
            // A stored value of zero or below, including the initial -1, reads back as -1, so
            // callers only ever see a positive id or -1; IdStatusWMSH below follows the same rule.
            get { return idStatusWMSP > 0 ? idStatusWMSP : -1; }
            set { idStatusWMSP = value; }
        }

        [KeyProperty(false)]
        public int IdStatusWMSH
        {
            get { return idStatusWMSH > 0 ? idStatusWMSH : -1; }
            set { idStatusWMSH = value; }
        }

        #endregion
    }
}
