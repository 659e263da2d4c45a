/*
 * Handles notification templates and their recipients through iBATIS.NET. The constructor names
 * the inherited select, insert, update and delete statements for templates. Explicit methods
 * manage recipients, template replacements and the removal of a template together with its related
 * data. Two grid queries list milestone configuration notifications by recipient or by responsible
 * party. Each method obtains the shared mapper on first use and runs one mapped statement, passing
 * a finder, a recipient object or a bare int id as its parameter.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Forms;
using System;
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    public class NotificationTemplateDAL : GenericDAL<NotificationTemplate, int, NotificationTemplateFinder>
    {
        public NotificationTemplateDAL()
        {
            selectObjectString = "SelectObjectNotificationTemplate";
            selectString = "SelectNotificationTemplate";
            insertString = "InsertNotificationTemplate";
            updateString = "UpdateNotificationTemplate";
            physicalDeleteString = "DeleteNotificationTemplate";
        }

        /// <summary>
        /// Returns the recipients matching the finder; a failure is rethrown as a new Exception
        /// holding only the inner exception's message.
        /// </summary>
        public IList<NotificationRecipient> SelectNotificationRecipients(NotificationRecipientFinder finder)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                }
                return mapper.QueryForList<NotificationRecipient>("SelectNotificationRecipients", finder);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }
        public int InsertNotificationRecipent(NotificationRecipient objRecipent)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                }
                // The key the insert mapping yields for the new recipient is cast to int and
                // returned.
                return (int)mapper.Insert("InsertNotificationRecipent", objRecipent);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }
        public void UpdateNotificationRecipent(NotificationRecipient objRecipent)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                }
                mapper.Update("UpdateNotificationRecipent", objRecipent);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }
        public void DeletePhysicalNotificationRecipent(NotificationRecipient objRecipent)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                }
                mapper.Delete("DeletePhysicalNotificationRecipent", objRecipent);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }
        /// <summary>
        /// This logical delete is run through the mapper's Update call, not Delete, with the bare
        /// id as the parameter object.
        /// </summary>
        public void DeleteLogicNotificationRecipent(int idNotificationRecipient)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                }
                mapper.Update("DeleteLogicNotificationRecipent", idNotificationRecipient);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }
        /// <summary>
        /// This is the only method in the class without a try block, so its errors reach the caller
        /// exactly as thrown.
        /// </summary>
        public void DeleteNotificationRecipientOfConfigCustom(int idMilestoneConfigCustom)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteNotificationRecipientOfConfigCustom", idMilestoneConfigCustom);
        }
        public void DeleteLogicNotificationTemplate(int idNotificationTemplate)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                }
                // Unlike the recipient logical delete, this one goes through the mapper's Delete
                // call.
                mapper.Delete("DeleteLogicNotificationTemplate", idNotificationTemplate);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }

        public void DeleteNotificationTemplateAndDataRelated(int idNotificationTemplate)
        {
            try
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                mapper.Delete("DeleteNotificationTemplateAndDataRelated", idNotificationTemplate);
            }
            catch (Exception ex)
            {
                // This handler copies the exception's own message, not the inner exception's
                // message as the handlers above do.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Returns the replacement entries for one template; the template id itself is the
        /// parameter object.
        /// </summary>
        public IList<Replacement> SelectNotificationReplacements(int idNotificationTemplate)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                }
                return mapper.QueryForList<Replacement>("SelectNotificationReplacements", idNotificationTemplate);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.InnerException.Message);
            }
        }
        public IList<GridMilestoneConfigNotification> GetMilestoneConfigNotificationsByRecipient(GridMilestoneConfigNotificationFinder Finder)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                return mapper.QueryForList<GridMilestoneConfigNotification>("GetMilestoneConfigNotificationsByRecipient", Finder);
            }
            catch (Exception) { throw; }
        }
        public IList<GridMilestoneConfigNotification> GetMilestoneConfigNotificationsByResponsible(GridMilestoneConfigNotificationFinder Finder)
        {
            try
            {
                if (mapper == null) mapper = Mapper.Instance();
                return mapper.QueryForList<GridMilestoneConfigNotification>("GetMilestoneConfigNotificationsByResponsible", Finder);
            }
            catch (Exception) { throw; }
        }
    }
}
