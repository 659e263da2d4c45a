/*
 * Business layer for ShipperReference records, built on GenericBLL with the login info passed in
 * through the constructor. Its three queries each forward to ShipperReferenceDAL. One is an
 * autocomplete search that wraps the typed text in a ShipperReference as ShipmentOf, one looks up
 * by id and one looks up by ShipmentOf text.
 */
#region Librerias
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.Web.Security;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
#endregion

namespace SupplyTrack.BLL
{
    #region SupplyEngine_Class

    public class ShipperReferenceBLL : GenericBLL<ShipperReference, ShipperReferenceDAL, int, ShipperReference>
    {

        /// <summary>
        /// Field instance used by the id and ShipmentOf lookups.
        /// </summary>
        ShipperReferenceDAL objShipperReferenceDAL = new ShipperReferenceDAL();

        public ShipperReferenceBLL(LoginInfo li)
            : base(li)
        {
        }


        /// <summary>
        /// Search for ShipmentOf by similarity.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>IList<ShipmentOf></returns>
        public IList<ShipperReference> SelectShipmentOfAutocomplete(string value)
        {
            // This local DAL hides the field of the same name, so each autocomplete call uses a
            // fresh instance.
            ShipperReferenceDAL objShipperReferenceDAL = new ShipperReferenceDAL();
            // Only ShipmentOf is set on the probe object; how the DAL matches it is decided there.
            ShipperReference objShipperReference = new ShipperReference();
            objShipperReference.ShipmentOf = value;
            return objShipperReferenceDAL.SelectShipperReferencefAutocomplete(objShipperReference);
        }



        /// <summary>
        /// calls SelectShipperReferenceById of ShipperReferenceDAL
        /// </summary>
        /// <param name="objParam"></param>
        /// <returns>ShipperReference</returns>
        public ShipperReference SelectShipmentOfById(int objParam)
        {
            return objShipperReferenceDAL.SelectShipperReferenceById(objParam);
        }


        /// <summary>
        /// Calls SelectShipperReferenceByShipmentOf of ShipperReferenceDAL.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>IList<ShipperReference></returns>
        public IList<ShipperReference> SelectShipmentOfByShipmentOf(string value)
        {
            return objShipperReferenceDAL.SelectShipperReferenceByShipmentOf(value);
        }




        }
    #endregion
}
