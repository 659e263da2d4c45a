using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Brimelor.Shared;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// BLL to MilestoneCustomerConfig
    /// </summary>
    public class MilestoneConfigCustomBLL : GenericBLL<MilestoneConfigCustom, MilestoneConfigCustomDAL, int, MilestoneConfigCustomFinder>
    {


        #region  CONSTRUCTOR

        public MilestoneConfigCustomBLL(LoginInfo info)
            : base(info)
        { }

        #endregion

        #region METHODS
        /// <summary>
        /// verifica si existe un MilestoneConfigCustom
        /// </summary>
        /// <param name="IdMilestoneConfig"></param>
        /// <param name="IdSupplierCustomer"></param>
        /// <returns></returns>
        public int? ExistMilestoneConfigCustom(int IdMilestoneConfig, int IdSupplierCustomer)
        {
            int? idc = null;
            MilestoneConfigCustomDAL dal = new MilestoneConfigCustomDAL();
            MilestoneConfigCustomFinder finder = new MilestoneConfigCustomFinder();


            finder.IdMilsetoneConfig = IdMilestoneConfig;
            finder.IdSupplierCustomer = IdSupplierCustomer;

            IList<MilestoneConfigCustom> result = dal.Select(finder);
            if (result.Count > 0)
            {
                idc = result[0].IdMilestoneConfigCustom;
                return idc;
            }
            else
                //No es necesario crear un MilestoneConfigCustom para clonar
                //los combos de los correos de ese milestone, pues siempre es el milestone padre.
                return idc;
        }
        /// <summary>
        /// Este metodo garantiza que el cliente o proveedor tendran un MilestoneConfigCustom
        /// </summary>
        /// <param name="IdMilestoneConfig"></param>
        /// <param name="IdSupplierCustomer"></param>
        /// <returns></returns>
        public int EnsureMilestoneConfigCustom(int IdMilestoneConfig, int IdSupplierCustomer)
        {
            int? idc = null;

            idc = ExistMilestoneConfigCustom(IdMilestoneConfig, IdSupplierCustomer);
            if (idc != null)
                return idc.Value;

            MilestoneConfigCustomDAL dal = new MilestoneConfigCustomDAL();

            MilestoneConfigCustom obj = new MilestoneConfigCustom();

            obj.IdMilsetoneConfig = IdMilestoneConfig;
            obj.IdSupplierCustomer = IdSupplierCustomer;
            obj.Active = true;
            obj.ModifiedDate = DateTime.Now;

            idc = dal.Insert(obj);

            return idc.Value;
        }
        /// <summary>
        /// devuelve el número de grupo que tiene este dato o bien inserta y devuelve el número de grupo.
        /// </summary>
        /// <param name="objMilestoneConfigCustom"></param>
        /// <returns></returns>
        public int GetCustomization(MilestoneConfigCustom objMilestoneConfigCustom)
        {
            IList<MilestoneConfigCustom> lFinalDestGroup = new List<MilestoneConfigCustom>();
            MilestoneConfigCustomFinder finderFD = new MilestoneConfigCustomFinder();
            MilestoneConfigCustomDAL dalFD = new MilestoneConfigCustomDAL();

            finderFD.IdMilsetoneConfig = objMilestoneConfigCustom.IdMilsetoneConfig;
            finderFD.IdSupplierCustomer = objMilestoneConfigCustom.IdSupplierCustomer;

            lFinalDestGroup = dalFD.Select(finderFD);

            if (lFinalDestGroup.Count > 0)
            {
                objMilestoneConfigCustom.IdMilestoneConfigCustom = lFinalDestGroup[0].IdMilestoneConfigCustom;
                dalFD.Update(objMilestoneConfigCustom);
                return lFinalDestGroup[0].IdMilestoneConfigCustom;
            }
            else
            {
                return dalFD.Insert(objMilestoneConfigCustom);
            }
        }
        /// <summary>
        /// Borra el customization por combinación de idMilestoneConfig y idSupplier
        /// </summary>
        /// <param name="idMilestoneConfig"></param>
        /// <param name="idSupplierCustomer"></param>
        public void DeleteCustomization(int idMilestoneConfig, int idSupplierCustomer)
        {

            IList<MilestoneConfigCustom> lFinalDestGroup = new List<MilestoneConfigCustom>();
            MilestoneConfigCustomFinder finderFD = new MilestoneConfigCustomFinder();
            MilestoneConfigCustomDAL dalFD = new MilestoneConfigCustomDAL();

            finderFD.IdMilsetoneConfig = idMilestoneConfig;
            finderFD.IdSupplierCustomer = idSupplierCustomer;

            lFinalDestGroup = dalFD.Select(finderFD);

            if (lFinalDestGroup.Count > 0)
            {
                int idMilestoneConfigCustom = lFinalDestGroup[0].IdMilestoneConfigCustom;
                this.DeleteCustomization(idMilestoneConfigCustom);
            }

        }
        /// <summary>
        /// Borra las relaciones del responsable y los correos
        /// </summary>
        /// <param name="idMilestoneConfigCustom"></param>
        public void DeleteCustomization(int idMilestoneConfigCustom)
        {
            //Borra las relaciones en MilestoneResponsible
            MilestoneResponsibleBLL responsibleBLL = new MilestoneResponsibleBLL(this.li);
            responsibleBLL.DeleteMilestoneResponsibleOfConfigCustom(idMilestoneConfigCustom);

            //Borra las relaciones en NotificationRecipient
            NotificationTemplateBLL notificationTemplateBLL = new NotificationTemplateBLL(this.li);
            notificationTemplateBLL.DeleteNotificationRecipientOfConfigCustom(idMilestoneConfigCustom);

            //Borra las descripciones en Lng
            MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(this.li);
            MilestoneConfig rg = new MilestoneConfig();
            rg.IdMilestoneConfigCustom = idMilestoneConfigCustom;
            milestoneConfigBLL.DeleteLanguageOfConfigCustom(rg);

            MilestoneConfigCustomDAL dalFD = new MilestoneConfigCustomDAL();
            MilestoneConfigCustom rpg = new MilestoneConfigCustom();
            rpg.IdMilestoneConfigCustom = idMilestoneConfigCustom;
            dalFD.PhysicalDelete(rpg);
        }
        /// <summary>
        /// Método que borra si solo si no tiene ningún correo ni ningún responsable
        /// </summary>
        /// <param name="idMilestoneConfig"></param>
        /// <param name="idSupplierCustomer"></param>
        /// <returns>devuelve true se borro con éxito</returns>
        public bool DeleteCustomizationIfApplies(int idMilestoneConfig, int idSupplierCustomer)
        {
            bool bSuccess = false;
            IList<MilestoneConfigCustom> lFinalDestGroup = new List<MilestoneConfigCustom>();
            MilestoneConfigCustomFinder finderFD = new MilestoneConfigCustomFinder();
            MilestoneConfigCustomDAL dalFD = new MilestoneConfigCustomDAL();

            finderFD.IdMilsetoneConfig = idMilestoneConfig;
            finderFD.IdSupplierCustomer = idSupplierCustomer;

            lFinalDestGroup = dalFD.Select(finderFD);

            if (lFinalDestGroup.Count > 0)
            {
                int idMilestoneConfigCustom = lFinalDestGroup[0].IdMilestoneConfigCustom;
                bSuccess = this.DeleteCustomizationIfApplies(idMilestoneConfigCustom);
            }

            return bSuccess;

        }
        /// <summary>
        /// Método que borra si solo si no tiene ningún correo ni ningún responsable
        /// </summary>
        /// <param name="idMilestoneConfigCustom"></param>
        /// <returns>devuelve true se borro con éxito</returns>
        public bool DeleteCustomizationIfApplies(int idMilestoneConfigCustom)
        {
            bool bSuccess = false;
            bool bSameEnabled = false;


            MilestoneConfigCustomDAL daCustomization = new MilestoneConfigCustomDAL();
            MilestoneConfigBLL milestoneConfigBLL = new MilestoneConfigBLL(this.li);

            MilestoneConfig milestoneConfig = new MilestoneConfig();
            MilestoneConfigCustom milestoneConfigCustom = new MilestoneConfigCustom();

            milestoneConfigCustom  = daCustomization.Select(idMilestoneConfigCustom);

            milestoneConfig = milestoneConfigBLL.SelectMilestoneConfigActive(milestoneConfigCustom.IdMilsetoneConfig,null,li.Culture,true);

            if (milestoneConfigCustom.Active == milestoneConfig.Enabled)
            {
                bSameEnabled = true;
            }


            IList<MilestoneConfig> mcs = new List<MilestoneConfig>();
            mcs = milestoneConfigBLL.SelectMilestoneConfigLng(
                new MilestoneConfigFinder { IdMilestoneConfigCustom = idMilestoneConfigCustom });

            MilestoneResponsibleBLL mrBLL = new MilestoneResponsibleBLL(this.li);
            MilestoneResponsibleFinder f = new MilestoneResponsibleFinder();
            f.IdMilestoneConfigCustom = idMilestoneConfigCustom;
            IList<MilestoneResponsible> lRecipients = mrBLL.Select(f);


            NotificationTemplateBLL ntBLL = new NotificationTemplateBLL(this.li);
            NotificationRecipientFinder f2 = new NotificationRecipientFinder();
            f2.IdMilestoneConfigCustom = idMilestoneConfigCustom;
            IList<NotificationRecipient> lResponsibles2 = ntBLL.SelectNotificationRecipients(f2);


            if (bSameEnabled && mcs.Count == 0 && lRecipients.Count == 0 && lResponsibles2.Count == 0)
            {
                this.DeleteCustomization(idMilestoneConfigCustom);
                bSuccess = true;
            }
            else
                bSuccess = false;

            return bSuccess;

        }

        /// <summary>
        /// Determina si los nombres del Milestone guardado en el customization es igual
        /// al del base, esto se determina porque cuando se guarda un registro nuevo se 
        /// toman de base y se guardan aquí por lo tanto en ese punto serán iguales.
        /// </summary>
        /// <param name="idMilestoneConfig"></param>
        /// <param name="idSupplierCustomer"></param>
        /// <returns></returns>
        public bool CustomAndBaseHaveSameData(int idMilestoneConfig, int idSupplierCustomer)
        {
            bool bSuccess = false;
            
            MilestoneConfigBLL mcBLL = new MilestoneConfigBLL(this.li);
            MilestoneConfigFinder f1 = new MilestoneConfigFinder { 
                IdMilestoneConfig = idMilestoneConfig, 
                IdSupplierCustomer = idSupplierCustomer,
                Culture = this.li.Culture
            };

            IList<MilestoneConfig> lMilestoneConfigCustomer = mcBLL.Select(f1);

            MilestoneConfigFinder f2 = new MilestoneConfigFinder
            {
                IdMilestoneConfig = idMilestoneConfig,
                Culture = this.li.Culture
            };
            IList<MilestoneConfig> lMilestoneConfig = mcBLL.Select(f2);

            if (lMilestoneConfigCustomer.Count > 0 && lMilestoneConfig.Count > 0)
            {
                if ((lMilestoneConfigCustomer[0].Description != lMilestoneConfig[0].Description) ||
                    (lMilestoneConfigCustomer[0].Enabled != lMilestoneConfig[0].Enabled))
                {
                }
                else
                {
                    bSuccess = true;
                }
            }

            return bSuccess;

        }

        #endregion




    }

}
