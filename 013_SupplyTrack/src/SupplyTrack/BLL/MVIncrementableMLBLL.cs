/*
 * Returns the list of incrementable entries for a given culture. It forwards the call to a DAL
 * instance held by each BLL object.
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
    public class MVIncrementableMLBLL : GenericBLL<MVIncrementableML, MVIncrementableMLDAL, int, MVIncrementableML>
    {
        private MVIncrementableMLDAL objMVIncrementableMLDAL = new MVIncrementableMLDAL();
        #region Operaciones Constructor
        public MVIncrementableMLBLL(LoginInfo li)
            : base(li)
        {

        }
        #endregion Operaciones Constructor

        #region Obtener lista de MVIncrementableML

        public IList<MVIncrementableML> SelectAllMVIncrementableML(string culture)
        {
            try
            {
                // The culture string is passed to the DAL unchanged.
                return objMVIncrementableMLDAL.SelectAllMVIncrementableML(culture);
            }
            catch (Exception exc)
            {
                ErrorLogBLL.InsertErrorLog(exc, this.li);
                // After logging, callers get null rather than an empty list, so they must check
                // for null before iterating.
                return null;
            }
        }
        #endregion Obtener lista de MVIncrementableML
    }
}
