/*
 * Reads and deletes decrementable records by forwarding each call to one MVDecrementableDAL held
 * by each BLL object. No method lets an exception escape. Each one logs the exception through
 * ErrorLogBLL.InsertErrorLog with the current login info, and then the read methods return null
 * while the delete returns normally. A null result can therefore come from a logged failure.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web;
using SupplyTrack.Objects;
using System.Diagnostics.Contracts;
using System.Collections;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    public class MVDecrementableBLL : GenericBLL<MVDecrementable, MVDecrementableDAL,int,MVDecrementable>
    {
        /// <summary>
        /// This instance is created with each BLL object and shared by every method below.
        /// </summary>
        private MVDecrementableDAL objMVDecrementableDAL = new MVDecrementableDAL();
        #region Operaciones Constructor
        public MVDecrementableBLL(LoginInfo li)
            : base(li)
        {

        }
        #endregion Operaciones Constructor

        #region Obtener un
        /// <summary>
        /// Obtiene un registro de decrementable
        /// </summary>
        /// <param name="IdMVDecrementable"></param>
        /// <returns></returns>
        public MVDecrementable SelectMVDecrementableById(int IdMVDecrementable)
        {
            try
            {
                return objMVDecrementableDAL.SelectMVDecrementableById(IdMVDecrementable);
            }
            catch (Exception exc)
            {
                // The failure is logged with the login info from the GenericBLL base before it is
                // hidden from the caller.
                ErrorLogBLL.InsertErrorLog(exc, this.li);
                // Callers get null on failure and cannot tell it apart from a null the DAL itself
                // returned.
                return null;
            }
        }
        #endregion Obtener un

        #region Eliminar registros
        /// <summary>
        /// Elimina un registro de decrementable
        /// </summary>
        /// <param name="IdMVDecrementable"></param>
        public void DeleteMVDecrementableById(int IdMVDecrementable)
        {
            try
            {
                objMVDecrementableDAL.DeleteMVDecrementableById(IdMVDecrementable);
            }
            catch (Exception exc)
            {
                // A failed delete is logged and swallowed, so the caller gets no sign that the
                // record may still exist.
                ErrorLogBLL.InsertErrorLog(exc, this.li);
            }
        }
        #endregion Eliminar registros


        #region Obtenr un decrementable por clave

        public MVDecrementable SelectMVDecrementableByClave(string Clave)
        {
            try
            {
                // The key string goes to the DAL unchanged, with no trimming or null check here.
                return objMVDecrementableDAL.SelectMVDecrementableByClave(Clave);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, this.li);
                return null;
            }
        }

        #endregion Obtenr un decrementable por clave

        #region SelectAll

        public IList<MVDecrementable> SelectAllMVDecrementable(string culture)
        {
            try
            {
                // The culture string is passed through to pick the list; on failure the caller
                // gets null, not an empty list.
                return objMVDecrementableDAL.SelectAllMVDecrementable(culture);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, this.li);
                return null;
            }
        }

        #endregion SelectAll

    }
}
