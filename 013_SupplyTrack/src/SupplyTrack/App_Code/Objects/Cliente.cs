/*
 * Declares a serializable subclass of Entidad that adds no fields, properties or behaviour of its
 * own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SupplyTrack.Objects
{
    [Serializable()]
    public class Cliente : Entidad
    {
        public Cliente()
        {
        }
    }
}
