using System.Collections.Generic;
using SupplyTrack.Enums;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

using System.Web.UI.WebControls;
using System.Data;

using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class NotificationBaseCustomBLL : GenericBLL<NotificationBaseCustom, NotificationBaseCustomDAL, int, NotificationBaseCustom>
    {
        public NotificationBaseCustomBLL(LoginInfo info)
            : base(info)
        {
        }

        public TypeTemplate ValidateCustomNotificationTemplate(NotificationRecipient notificationRecipient)
        {
            IList<NotificationBaseCustom> results = new List<NotificationBaseCustom>();
            NotificationBaseCustom a_notificationBaseCustom = new NotificationBaseCustom();
            NotificationBaseCustomDAL notificationBaseCustomDAL = new NotificationBaseCustomDAL();

            if (notificationRecipient.IdMilestoneConfigCustom > 0 && notificationRecipient.IdMilestoneConfigCustom != null)
            {
                NotificationTemplate notificationTemplate = new NotificationTemplate();
                NotificationTemplateBLL notificationTemplateBLL = new NotificationTemplateBLL(li);

                notificationTemplate = notificationTemplateBLL.Select(notificationRecipient.IdNotificationTemplate); // obtengo el  NotificationTemplate original para encontrar el template base y presonalizable del cliente

                a_notificationBaseCustom.IdNotificationTemplateCustom = notificationTemplate.IdNotificationTemplate;
                results = notificationBaseCustomDAL.Select(a_notificationBaseCustom);

                if (results.Count > 0)
                {
                    int idNotificationTemplateBase = results[0].IdNotificationTemplateBase;
                    int idNotificationBaseCustom = results[0].IdNotificationBaseCustom;
                    bool active = results[0].Active;


                    if (idNotificationTemplateBase > 0 && idNotificationBaseCustom <= 0)
                        return TypeTemplate.Copy; // se debe realizar una copia hacia el template base

                    if (idNotificationTemplateBase > 0 && idNotificationBaseCustom > 0)
                    {
                        if (active)
                            return TypeTemplate.Base; // tiene Base pero ya se realizo la copia hacia el personalizable
                        else
                            return TypeTemplate.Custom; // Ya tiene copia y se debe usar el personalizable
                    }

                    if (idNotificationTemplateBase <= 0 && idNotificationBaseCustom > 0)
                        return TypeTemplate.CustomBaseCustomized; // Se debe enviar a generar codigo base desde el personalzable
                }

            }


            return TypeTemplate.Original; // no tiene template personalizable por lo que se usara el original o base
        }

    }

}
