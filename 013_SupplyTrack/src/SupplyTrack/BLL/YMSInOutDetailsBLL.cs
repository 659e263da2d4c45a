/*
 * Runs each YMSInOutDetailDAL call inside a transaction on the base class's mapper. Each method
 * creates a DAL, assigns the mapper as its Map so the DAL's work joins the same session, then
 * calls BeginTransaction, the DAL method and CommitTransaction. A DAL failure is rethrown as a
 * plain Exception that records tier, class and method. The outer catches roll back when a session
 * is started. They rethrow a SupplyTrackException as is and wrap anything else in
 * SupplyTrackUnhandledException along with the connection, login and request URL.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Exceptions.DAL;
using System.Data.Common;
using System.Data.SqlClient;
using System.Web;



namespace SupplyTrack.BLL
{
     /// <summary>
     /// DataObject marks the class as a data source for ASP.NET object data-binding designers.
     /// </summary>
     [System.ComponentModel.DataObject]
    public class YMSInOutDetailsBLL : GenericBLL<YMSInOutDetail, YMSInOutDetailDAL, int, YMSInOutDetail>
    {
        public YMSInOutDetailsBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// The generated key is stored on the passed object's IdYMSInOutDetail and also returned.
        /// </summary>
        public override int Insert(YMSInOutDetail ymsInOutDetail)
        {
            YMSInOutDetailDAL ymsInOutDetailDAL = new YMSInOutDetailDAL();
            // Sharing the mapper is what places the DAL insert inside the transaction started
            // next; without it the commit and rollback below would not cover the insert.
            ymsInOutDetailDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                try
                {
                    ymsInOutDetail.IdYMSInOutDetail = ymsInOutDetailDAL.Insert(ymsInOutDetail);
                }
                catch (Exception daoException)
                {
                    // The plain Exception raised here is not a SupplyTrackException, so a DAL
                    // failure reaches the general catch and is reported as
                    // SupplyTrackUnhandledException.
                    throw new Exception("Error - Tier:DAL; Location:YMSInOutDetailsBLL.cs; Class:YMSInOutDetailDAL; Method:Insert;\n" + daoException.Message);
                }
                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException fuoException)
            {
                // Rollback is attempted only while the mapper reports a started session.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw fuoException;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // HttpContext.Current is read here, so this branch expects to run inside a web
                // request.
                throw new SupplyTrackUnhandledException((ex), base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return ymsInOutDetail.IdYMSInOutDetail;
        }
        /// <summary>
        /// The update runs in the same transaction pattern as Insert, and nothing is returned.
        /// </summary>
        public override void Update(YMSInOutDetail ymsInOutDetail)
        {
            YMSInOutDetailDAL ymsInOutDetailDAL = new YMSInOutDetailDAL();
            ymsInOutDetailDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                try
                {
                    ymsInOutDetailDAL.Update(ymsInOutDetail);
                }
                catch (Exception daoException)
                {
                    throw new Exception("Error - Tier:DAL; Location:YMSInOutDetailBLL.cs; Class:YMSInOutdetailDAL; Method:Update;\n" + daoException.Message);
                }
                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException fuoException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw fuoException;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException((ex), base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

        }
        /// <summary>
        /// A probe object carries the culture and transport type id to the DAL. Reads are wrapped
        /// in a transaction just like writes.
        /// </summary>
        public IList<YMSInOutDetail> SelectEquipmentType(string culture,int idtransport)
        {
            YMSInOutDetailDAL ymsInOutDetailDAL = new YMSInOutDetailDAL();
            IList<YMSInOutDetail> result = new List<YMSInOutDetail>();
            YMSInOutDetail ymsName = new YMSInOutDetail();
            ymsInOutDetailDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                try
                {
                    ymsName.Culture = culture;
                    ymsName.IdTransportType = idtransport;
                    result = ymsInOutDetailDAL.SelectEquipmentType(ymsName);
                }
                catch (Exception daoException)
                {
                    throw new Exception("Error - Tier:DAL; Location:YMSInOutDetailsBLL.cs; Class:YMSInOutDetailDAL; Method:SelectEquipmentType;\n" + daoException.Message);
                }
                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException fuoException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw fuoException;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException((ex), base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return result;
        }
        /// <summary>
        /// Returns the details for one parent in/out record id, starting from an empty list so a
        /// failure never yields null before the exception.
        /// </summary>
        public IList<YMSInOutDetail> SelectYMSInOutDetail(int idYMSInOut) 
        {
            YMSInOutDetailDAL ymsInOutDetailDAL = new YMSInOutDetailDAL();
            IList<YMSInOutDetail> result = new List<YMSInOutDetail>();
            ymsInOutDetailDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                try
                {
                    result = ymsInOutDetailDAL.SelectYMSInOutDetail(idYMSInOut);
                }
                catch (Exception daoException)
                {
                    throw new Exception("Error - Tier:DAL; Location:YMSInOutBLL.cs; Class:YMSInOutDAL; Method:SelectYMSInOutDetail;\n" + daoException.Message);
                }
                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException fuoException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw fuoException;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException((ex), base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }

            return result;
        }
        /// <summary>
        /// Removes the detail by id through the DAL's PhysicalDelete, committed only if that call
        /// succeeds.
        /// </summary>
        public void DeleteYMSInOutDetail(int idYMSInOutDetail)
        {
            YMSInOutDetailDAL ymsInOutDetailDAL = new YMSInOutDetailDAL();
            ymsInOutDetailDAL.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                try
                {
                    ymsInOutDetailDAL.PhysicalDelete(idYMSInOutDetail);
                    
                }
                catch (Exception daoException)
                {
                    throw new Exception("Error - Tier:DAL; Location:YMSInOutBLL.cs; Class:YMSInOutDAL; Method:DeleteYMSInOutDetail;\n" + daoException.Message);
                }
                mapper.CommitTransaction();
            }
            catch (Exceptions.SupplyTrackException fuoException)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw fuoException;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw new SupplyTrackUnhandledException((ex), base.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
        }

    }
}
