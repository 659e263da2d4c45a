#region Namespaces

using System;
using System.Collections.Generic;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Web.Security;
using System.ComponentModel;
using System.Web;
using SupplyTrack.Utilities;
using SupplyTrack.Exceptions;
using System.Net.Mail;

#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// BLL (business-logic layer) for NotificationActors.
    /// This class applies the tier design pattern and serves as a link between the DAL and the Pressentation layer.
    /// </summary>
    public class NotificationActorBLL : GenericBLL<NotificationActor, NotificationActorDAL, int, NotificationActor>
    {
        /// <summary>
        /// Class default constructor.
        /// It uses the base constructor to start a IBatis.Net logic layer.
        /// Receives the loginInfo from the Presentation layer.
        /// </summary>
        /// <param name="loginInfo">
        /// A standard login class using Logininfo class from Objects name space.
        /// </param>
        public NotificationActorBLL(LoginInfo loginInfo) : base(loginInfo) 
        {
            // Nonthing
        }

        #region Requerimientos

        [DataObjectMethodAttribute(DataObjectMethodType.Select)]
        public virtual IList<NotificationActor> SelectNotificationActorDispute(NotificationParam param)
        {
            NotificationActorDAL notificationActorDAL = new NotificationActorDAL();
            notificationActorDAL.Map = this.mapper;
            IList<NotificationActor> result = null;
            try
            {
                mapper.BeginTransaction();
                result = notificationActorDAL.SelectNotificationActorDispute(param); 
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }
        #endregion
        #region Requerimietos Metodos para ventana de servicios y actores

        [DataObjectMethodAttribute(DataObjectMethodType.Select)]
        public virtual IList<NotificationActor> SelectActorsForServiceWindow(NotificationParam param)
        {
            NotificationActorDAL notificationActorDAL = new NotificationActorDAL();
            notificationActorDAL.Map = this.mapper;
            IList<NotificationActor> result = null;
            try
            {
                mapper.BeginTransaction();
                result = notificationActorDAL.SelectActorsForServiceWindow(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction(); throw new SupplyTrackUnhandledException(ex, this.Connection, this.li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            return result;
        }
        #endregion
    }
}
