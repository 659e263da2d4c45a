/*
 * Wraps a culture-specific read of the MVDecrementableML catalog from its DAL. Any failure is
 * logged with the caller's login info, and null is returned instead of an exception.
 */
namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Business Container for Catalog MVDecrementableML
    /// </summary>
    public class MVDecrementableMLBLL : GenericBLL<MVDecrementableML, MVDecrementableMLDAL, int, MVDecrementableML>
    {

        MVDecrementableMLDAL objMVDecrementableMLDAL = new MVDecrementableMLDAL();

        public MVDecrementableMLBLL(LoginInfo li) : base(li) { }
        
        public IList<MVDecrementableML> SelectAllMVDecrementableML(string culture)
        {
            try
            {
                return this.objMVDecrementableMLDAL.SelectAllMVDecrementableML(culture);
            }
            catch (Exception ex)
            {

                // The exception stops here, so callers get null on failure and must tell it apart
                // from an empty list.
                ErrorLogBLL.InsertErrorLog(ex, this.li);

                return null;
            }
        }

    }
}
