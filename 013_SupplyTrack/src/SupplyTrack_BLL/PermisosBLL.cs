/*
 * Business-layer pass-through for Permisos: each method creates a new PermisosDAL and returns or
 * forwards its result unchanged. No checks, error logging or use of the LoginInfo happen here, so
 * DAL exceptions reach the caller. The constructor only hands the LoginInfo to GenericBLL.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class PermisosBLL : GenericBLL<Permisos, PermisosDAL, int, Permisos>
    {
        #region Constructores

        public PermisosBLL(LoginInfo li)
            : base(li)
        {

        }

        #endregion

        #region Metodos Publicos

        public int InsertPermiso(Permisos obj)
        {
            // A fresh DAL per call means no state is kept between calls, so these methods do not
            // depend on one another's call order.
            PermisosDAL objPermisosDAL = new PermisosDAL();

            return objPermisosDAL.InsertPermiso(obj);
        }

        public Permisos SelectPermiso(Permisos obj)
        {
            PermisosDAL objPermisosDAL = new PermisosDAL();

            return objPermisosDAL.SelectPermiso(obj);
        }

        public void UpdatePermiso(Permisos obj)
        {
            PermisosDAL objPermisosDAL = new PermisosDAL();

            objPermisosDAL.UpdatePermiso(obj);
        }

        public IList<Permisos> SelectAllPermission(int IdPermiso)
        {
            PermisosDAL objPermisosDAL = new PermisosDAL();

            return objPermisosDAL.SelectAllPermission(IdPermiso);
        }

        public IList<Permisos> SelectPermisosByParam(Permisos objPermiso)
        {
            PermisosDAL objPermisosDAL = new PermisosDAL();

            return objPermisosDAL.SelectPermisosByParam(objPermiso);
        }

        public IList<Permisos> SelectPermissions(Permisos objPermisos)
        {
            PermisosDAL objPermisosDAL = new PermisosDAL();

            return objPermisosDAL.SelectPermissions(objPermisos);
        }

        public IList<Permisos> SelectEntityGrants(int idPermiso)
        {
            PermisosDAL objPermisosDAL = new PermisosDAL();

            return objPermisosDAL.SelectEntityGrants(idPermiso);

        }
        #endregion
    }
}
