using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using SupplyTrack.Tools;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL {
    /// <summary>
    /// Esta clase MilestoneResponsible-BLL tiene la implementación de su clase
    /// </summary>
    public class MilestoneResponsibleBLL : GenericBLL<MilestoneResponsible, MilestoneResponsibleDAL, Int32, MilestoneResponsibleFinder> {
        public MilestoneResponsibleBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// metodo que devuelve la lista de MilestoneResponsible con respecto al idmilestoneconfig y el idsuppliercustomer
        /// </summary>
        /// <param name="IdCompany"></param>
        /// <param name="idSupplierCustomer"></param>
        /// <param name="inbound"></param>
        /// <param name="idMilestoneConfig"></param>
        /// <param name="milestoneEnabled"></param>
        /// <param name="active"></param>
        /// <returns></returns>
        public IList<MilestoneResponsible> GetMilestoneResponsibleBaseCustom(int? IdCompany, int? idSupplierCustomer, bool? inbound,
                                                                             int? idMilestoneConfig, bool? milestoneEnabled, bool? active) {

            return new MilestoneResponsibleDAL().GetMilestoneResponsibleBaseCustom(idCompany, idSupplierCustomer, inbound, idMilestoneConfig, milestoneEnabled, active);
        }

        /// <summary>
        /// Este metodo devuelve la lista de los datos del usuario que son responsables del milestone.
        /// </summary>
        /// <param name="milestoneResponsibles"></param>
        /// <returns></returns>
        public IList<User> GetUsersMilestoneResponsible(IList<MilestoneResponsible> milestoneResponsibles) {
            IList<User> users = new List<User>();
            User user = new User();
            UserDAL objUserDAL = new UserDAL();
            UserFinder finder;
            foreach (MilestoneResponsible milestoneResponsible in milestoneResponsibles) {
                finder = new UserFinder();
                finder.Login = milestoneResponsible.Login;
                user = objUserDAL.SelectUserByLogin(finder);
                if (user != null) {
                    users.Add(user);
                }
            }
            return users;
        }

        /// <summary>
        /// Este metodo inserta un MilestoneResponsible base en caso de que idSupplierCustomer=null o un milestoneResponsible custom
        /// en caso de que idSupplierCustomer=numero diferente de null.
        ///
        /// </summary>
        /// <param name="Login"></param>
        /// <param name="IdMilestoneConfig"></param>
        /// <param name="IdSupplierCustomer"></param>
        /// <returns></returns>
        public Int32 InsertMilestoneResponsibleBaseOrCustom(string Login, int IdMilestoneConfig, int? IdSupplierCustomer) {
            int result = -1;
            var objDal = new MilestoneResponsibleDAL();
            var obj = new MilestoneResponsible();
            obj.Login = Login;
            obj.Active = true;
            if (IdSupplierCustomer != null) {
                var objMilestoneConfigCustomBLL = new MilestoneConfigCustomBLL(li);
                var idMilestoneConfigCustom = objMilestoneConfigCustomBLL.EnsureMilestoneConfigCustom(IdMilestoneConfig, IdSupplierCustomer.Value);
                obj.IdMilestoneConfigCustom = idMilestoneConfigCustom;
            } else {
                obj.IdMilestoneConfig = IdMilestoneConfig;
            }
            IList<MilestoneResponsible> milestoneResponsibles = new List<MilestoneResponsible>();
            var finder = new MilestoneResponsibleFinder();
            finder.Login = obj.Login;
            finder.IdMilestoneConfig = obj.IdMilestoneConfig;
            if (obj.IdMilestoneConfigCustom != null) {
                finder.IdMilestoneConfigCustom = obj.IdMilestoneConfigCustom.Value;
                finder.IdMilestoneConfig = null;
            }
            milestoneResponsibles = objDal.Select(finder);
            if (milestoneResponsibles.Count > 0) { //ya existe un registro con el login y configmilestone o configcustom
                if (milestoneResponsibles[0].Active == true) throw new SupplyTrackValidationException(Resources.Errors.ResponsibleExists);
                //si hay un registro con configmilestonecustom o configmilestone se eliminara
                //y se activara el custom o base correspondiente.
                //en caso contrario solo se activa el registro
                var idMilestoneResponsible = milestoneResponsibles[0].IdMilestoneResponsible;
                finder.IdMilestoneConfigCustom = -1;
                finder.IdMilestoneConfig = IdMilestoneConfig;
                milestoneResponsibles = objDal.Select(finder);
                if (milestoneResponsibles.Count > 0) {
                    objDal.PhysicalDelete(idMilestoneResponsible);
                    result = milestoneResponsibles[0].IdMilestoneResponsible;
                } else {
                    objDal.Update(new MilestoneResponsible { IdMilestoneResponsible = idMilestoneResponsible, Active = true });
                    result = idMilestoneResponsible;
                }
            } else { //si no existe solo se inserta el registro; pero se debe verificar que no haya ni custom ni base
                finder.IdMilestoneConfigCustom = -1;
                finder.IdMilestoneConfig = IdMilestoneConfig;
                milestoneResponsibles = objDal.Select(finder);
                if (milestoneResponsibles.Count <= 0) {
                    result = objDal.Insert(obj);
                } else {
                    throw new SupplyTrackValidationException(Resources.Errors.ResponsibleExists);
                }
            }

            return result;
        }

        public void DeleteMilestoneResponsibleOfConfigCustom(int idMilestoneconfigCustom) {
            var objMilestoneResponsibleDAL = new MilestoneResponsibleDAL();
            objMilestoneResponsibleDAL.DeleteMilestoneResponsibleOfConfigCustom(idMilestoneconfigCustom);
        }
    }
}
