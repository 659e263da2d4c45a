/*
 * Business-layer access to origin/destination data. Four of the five methods create a new
 * OriginDestinationDAL per call and pass their argument straight through. On any exception they
 * throw a SupplyTrackUnhandledException built from the caught exception, this.Connection, the
 * login in li and the current request URL. ObtenerUbicacionesMapa skips the DAL and runs a stored
 * procedure itself through DataSetHelper. The generic base is typed over Port, PortDAL and
 * PortFinder, not over the origin/destination types these methods use.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Web;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.Tools;
namespace SupplyTrack.BLL
{
    public class OriginDestinationBLL : GenericBLL<Port, PortDAL, int, PortFinder>
    {
        public OriginDestinationBLL(LoginInfo info)
            : base(info)
        { }
        public IList<ObjectWS> GetListOD(string value) {
            OriginDestinationDAL dalObj = new OriginDestinationDAL();
            try
            {
                return dalObj.GetListOD(value);
            }
            catch (Exception ex)
            {
                // Building the wrapper reads HttpContext.Current.Request, so these methods expect
                // to run inside an HTTP request; the same wrapping is repeated in each DAL-backed
                // method.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public OriginDestination SelectOrigenDestino(int value)
        {
            OriginDestinationDAL dalObj = new OriginDestinationDAL();
            try
            {
                return dalObj.SelectOrigenDestino(value);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }


        public ObjectWS GetOrigenDestino(int idOriginDestination) 
        {
            OriginDestinationDAL dalObj = new OriginDestinationDAL();
            try
            {
                return dalObj.GetOrigenDestino(idOriginDestination);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

        public DataSet ObtenerUbicacionesMapa (int IdShipmentTrafico)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@IDSHIPMENTTRAFICO", SqlDbType.Int);
            parameters[0].Value = IdShipmentTrafico;

            try
            {
                // Uses ApplicationSettings.ConnectionString rather than the inherited Connection,
                // and returns all result sets of ST_ObtenerUbicacionesMapa as one DataSet.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ObtenerUbicacionesMapa", parameters);
            }
            catch (Exception ex)
            {
                // Here failures leave the method without the SupplyTrackUnhandledException
                // wrapping the sibling methods apply.
                throw ex;
            }
        }

        /// <summary>
        /// Hands the whole object to the DAL and returns nothing, so callers learn of failure only
        /// through the thrown wrapper.
        /// </summary>
        public void SaveLatLng(OriginDestination objOrigDest) 
        {
            OriginDestinationDAL dalObj = new OriginDestinationDAL();
            try
            {
                dalObj.SaveLatLng(objOrigDest);
            }
            catch (Exception ex)
            {
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }
    }
}
