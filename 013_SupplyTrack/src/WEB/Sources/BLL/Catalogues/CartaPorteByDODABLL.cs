/*
 * Business-layer wrapper for CartaPorteByDODA records that forwards insert, delete, select-by-DODA
 * and delete-all-by-DODA calls to CartaPorteByDODADAL. Each method builds its own DAL instance, so
 * no state is shared between calls, and the LoginInfo given to the constructor is only passed on
 * to GenericBLL. Return values and exceptions come straight from the DAL.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;


namespace SupplyTrack.BLL
{
    public class CartaPorteByDODABLL : GenericBLL<CartaPorteByDODA, CartaPorteByDODADAL, int, CartaPorteByDODA>
    {

        public CartaPorteByDODABLL(LoginInfo li) : base(li) { }



        public int InsertCartaPorteByDODA(CartaPorteByDODA objCartaPorteByDODA)
        {
            CartaPorteByDODADAL objCartaPorteByDODADAL;

            objCartaPorteByDODADAL = new CartaPorteByDODADAL();
            return objCartaPorteByDODADAL.InsertCartaPorteByDODA(objCartaPorteByDODA);
        }

        public void DeleteCartaPorteByDODA(CartaPorteByDODA objCartaPorteByDODA)
        {
            CartaPorteByDODADAL objCartaPorteByDODADAL;

            objCartaPorteByDODADAL = new CartaPorteByDODADAL();
            objCartaPorteByDODADAL.DeleteCartaPorteByDODA(objCartaPorteByDODA);
        }


        public IList<CartaPorteByDODA> SelectCartaPorteByDODA(int IdDODA)
        {
            CartaPorteByDODADAL objCartaPorteByDODADAL;

            objCartaPorteByDODADAL = new CartaPorteByDODADAL();
            return objCartaPorteByDODADAL.SelectCartaPorteByDODA(IdDODA);
        }




        /// <summary>
        /// Removes every row for the given IdDoda in one DAL call, whereas DeleteCartaPorteByDODA
        /// works from a single object.
        /// </summary>
        public void DeleteAllCartaPorteByIdDODA(int IdDoda)
        {
            CartaPorteByDODADAL objCartaPorteByDODADAL;

            objCartaPorteByDODADAL = new CartaPorteByDODADAL();
            objCartaPorteByDODADAL.DeleteAllCartaPorteByIdDODA(IdDoda);
        }


    }
}
