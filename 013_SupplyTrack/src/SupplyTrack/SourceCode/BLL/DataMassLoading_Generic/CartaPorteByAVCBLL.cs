/*
 * Business-layer class for CartaPorteByAVC records that inherits the generic BLL behaviour and
 * adds insert, delete and select-by-IdAVC operations. Each operation builds a fresh
 * CartaPorteByAVCDAL and forwards the call unchanged.
 */
using System.Collections.Generic;

using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class CartaPorteByAVCBLL : GenericBLL<CartaPorteByAVC, CartaPorteByAVCDAL, int, CartaPorteByAVC>
    {

        public CartaPorteByAVCBLL(LoginInfo li)
            : base(li)
        { 
        }

        /// <summary>
        /// Returns whatever int the DAL insert yields, with no checks of its own before the call.
        /// </summary>
        public int InsertCartaPorteByAVC(CartaPorteByAVC objCartaPorteByAVC)
        {
            CartaPorteByAVCDAL objDal = new CartaPorteByAVCDAL();

            return objDal.InsertCartaPorteByAVC(objCartaPorteByAVC);
        }

        public void DeleteCartaPorteByAVC(CartaPorteByAVC objCartaPorteByAVC)
        {
            CartaPorteByAVCDAL objDal = new CartaPorteByAVCDAL();
            objDal.DeleteCartaPorteByAVC(objCartaPorteByAVC);
        }

        /// <summary>
        /// Lists the records linked to the given IdAVC exactly as the DAL returns them.
        /// </summary>
        public IList<CartaPorteByAVC> SelectCartaPorteByAVC(int IdAVC)
        {
            CartaPorteByAVCDAL objDal = new CartaPorteByAVCDAL();

            return objDal.SelectCartaPorteByAVC(IdAVC);
        }
    }
}
