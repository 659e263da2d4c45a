/*
 * Business layer for NumberERP that runs lookups through NumberERPDAL and reports failures as
 * SupplyTrackUnhandledException with the connection, login and current request URL. The
 * finder-based selects each create a local DAL, give it the BLL's mapper and return whatever the
 * DAL yields. ValidCompany instead uses the class-level DAL without assigning a mapper and decides
 * validity from the loaded record.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using Brimelor.Shared;
using Brimelor.Exceptions;
using Brimelor.Data;
using SupplyTrack.DAL;
using System.Web;
using IBatisNet.DataMapper;
using System.Security.Cryptography;


namespace SupplyTrack.BLL
{
    public class NumberERPBLL : GenericBLL<NumberERP, NumberERPDAL, Int32, NumberERPFinder>
    {
        /// <summary>
        /// Used only by ValidCompany; the other methods declare a local DAL of the same name that
        /// hides this field.
        /// </summary>
        private NumberERPDAL dal = new NumberERPDAL();

        public NumberERPBLL(LoginInfo li)
            : base(li)
        {

        }

        public bool ValidCompany(int IdCompany)
        {
            NumberERP NumberERP = new NumberERP();
            NumberERP = dal.Select(IdCompany);

            // A loaded record whose IdCompany is -1 gives false; any other value, such as 7,
            // returns true.
            if (NumberERP.IdCompany == -1)
                return false;
            else
                return true;
        }


        #region NumberERP

        /// <summary>
        /// Select NumberERP by the search finder
        /// </summary>
        /// <param name="numberERPFinder">Object with the values to search</param>
        /// <returns>Obj of NumberERP</returns>
        public NumberERP SelectNumberERP(NumberERPFinder numberERPFinder)
            {
                NumberERPDAL dal = new NumberERPDAL();
                NumberERP numberERP = new NumberERP();
                // Handing over the BLL's mapper makes the query go through the same mapper as the
                // rest of this BLL.
                dal.Map = mapper;

                try
                {
                    numberERP = dal.SelectNumberERP(numberERPFinder);

                }
                catch (Exception ex)
                {
                    // Any DAL error is wrapped; building it reads HttpContext.Current, so the call
                    // must happen within an HTTP request.
                    throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
                }
                return numberERP;
            }

        /// <summary>
        /// Select NumberERP by the search finder
        /// </summary>
        /// <param name="numberERPFinder">Object with the values to search</param>
        /// <returns>Obj of NumberERP</returns>
        public NumberERP SelectNumberERPByCompany(NumberERPFinder numberERPFinder)
        {
            NumberERPDAL dal = new NumberERPDAL();
            NumberERP numberERP = new NumberERP();
            dal.Map = mapper;

            try
            {
                numberERP = dal.SelectNumberERPByCompany(numberERPFinder);

            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return numberERP;
        }

        /// <summary>
        /// Select NumberERP by Location
        /// </summary>
        /// <param name="numberERPFinder">Object with param</param>
        /// <returns>NumberERP Number found </returns>
        public NumberERP SelectNumberERPByLocation(NumberERPFinder numberERPFinder)
        {
            NumberERPDAL dal = new NumberERPDAL();
            NumberERP numberERP = new NumberERP();
            dal.Map = mapper;

            try
            {
                numberERP = dal.SelectNumberERPByLocation(numberERPFinder);
            }
            catch (Exception ex)
            {
                // Unlike the two selects above, this one rolls back an open mapper session before
                // wrapping the error.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex,
                    Connection,
                    li.Login,
                    HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return numberERP;
        }



        #endregion NumberERP
    }
}
