/*
 * Business-layer access to MVIncrementable records by id, by key, or as a list for a culture, all
 * through one DAL instance per BLL. Every method catches any exception and writes it to the error
 * log with the current login info. The select methods then return null and the delete simply
 * returns, so callers must treat null as a possible failure and not only as "not found".
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    public class MVIncrementableBLL : GenericBLL<MVIncrementable, MVIncrementableDAL, Int32, MVIncrementable>
    {
        private MVIncrementableDAL objMVIncrementableDAL = new MVIncrementableDAL();

        #region Constructor
        public MVIncrementableBLL(LoginInfo li) : base(li)
        {

        }
        #endregion

        public MVIncrementable SelectMVIncrementableById(int IdMVIncrementable)
        {
            try
            {
                return objMVIncrementableDAL.SelectMVIncrementableById(IdMVIncrementable);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// A failed delete is logged but not reported, so the caller cannot tell it apart from a
        /// successful one.
        /// </summary>
        public void DeleteMVIncrementableById(int IdMVIncrementable)
        {
            try
            {
                objMVIncrementableDAL.DeleteMVIncrementableById(IdMVIncrementable);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        public MVIncrementable SelectMVIncrementableByClave(string Clave)
        {
            try
            {
                return objMVIncrementableDAL.SelectMVIncrementableByClave(Clave);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// On error this returns null rather than an empty list, so code that iterates the result
        /// needs a null check.
        /// </summary>
        public IList<MVIncrementable> SelectAllMVIncrementable(string culture)
        {
            try
            {
                return objMVIncrementableDAL.SelectAllMVIncrementable(culture);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

    }
}
