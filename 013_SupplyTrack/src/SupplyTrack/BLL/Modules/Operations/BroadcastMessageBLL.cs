/*
 * Sends a broadcast message by email to the active users of a company plus any extra addresses,
 * and stores the message. SendBroadcastMessage validates the text, builds the recipient list,
 * inserts the message record and then sends the email. An insert failure is reported only after
 * the email has been attempted, while an email failure throws at once.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using SupplyTrack.WSNotificationsEngine;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class BroadcastMessageBLL : GenericBLL<BroadcastMessage, BroadcastMessageDAL, int, BroadcastMessage>
    {
        public BroadcastMessageBLL(LoginInfo info) : base(info) { }

        public void SendBroadcastMessage(BroadcastMessage p_objBroadcastMessage, string strAdditionalEmails = null)
        {
            bool success = true;
            UserBLL UserDAOJ = new UserBLL(li);
            EmailTemplate objEmailTemplate = new EmailTemplate();
            IList<User> userList = new List<User>();
            string strEmail = string.Empty;
            
            if (string.IsNullOrEmpty(p_objBroadcastMessage.BroadcastMessageStr))
            {
                throw new SupplyTrackValidationException(Resources.Errors.BroadcastMessageEmpty);
            }

            userList = UserDAOJ
                .SelectActiveUsersForBroadcast(new UserFinder()
                {
                    IdEntidad = p_objBroadcastMessage.IdCompany.HasValue ? p_objBroadcastMessage.IdCompany.Value : -1
                });
            foreach (User obj in userList)
            {
                // Each user address is followed by a comma, so extra addresses appended below stay
                // separated from the last user.
                strEmail += obj.Email + ',';
            }

            if (strAdditionalEmails != null)
            {
                strEmail += strAdditionalEmails;
            }

            if (!string.IsNullOrEmpty(strEmail))
            {
                // With no users and no extra addresses, To is left at the template's default.
                objEmailTemplate.To = parse_address_list(strEmail);
            }
            objEmailTemplate.Body = p_objBroadcastMessage.GenerateBroadcastMessageBody();
            objEmailTemplate.Subject = Resources.SupplyTrack.BroadcastFromMLD;
            objEmailTemplate.IsHtml = true;
            objEmailTemplate.Priority = PriorityEnum.Normal;
            objEmailTemplate.NotificationType = "BroadcastMessage";
            objEmailTemplate.Importance = ImportanceEnum.High;
                        
            try
            {
                // A failed insert is logged and remembered rather than thrown, so the email is
                // still sent.
                Insert(p_objBroadcastMessage);
            }
            catch (Exception exc)
            {
                success = false;
                ErrorLog.Insert(exc);
            }

            try
            {
                NotificationsEngine.SendEmail(objEmailTemplate);
            }
            catch (Exception exc)
            {
                ErrorLog.Insert(exc);
                // An email failure is logged and rethrown as a validation exception carrying the
                // original message. In that case an earlier insert failure is not reported.
                throw new SupplyTrackValidationException(exc.Message);
            }

            if(!success)
            {
                throw new SupplyTrackValidationException(Resources.Errors.BroadcastLogNotInserted);
            }
        }

        /// <summary>
        /// Splits on commas, semicolons and line breaks and drops empty pieces. Two users followed
        /// by extra text holding two entries separated by ';' yield four recipients, and the
        /// trailing comma adds no empty entry.
        /// </summary>
        private static ArrayOfString parse_address_list(string text)
        {
            var result = new ArrayOfString();
            result.AddRange(text.Split(new char[] { ',', ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            return result;
        }
    }
}
