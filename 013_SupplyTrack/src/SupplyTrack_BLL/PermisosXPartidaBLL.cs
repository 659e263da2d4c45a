/*
 * Pass-through business methods for PermisosXPartida: each call builds its own
 * PermisosXPartidaDAL, forwards the argument, and returns the DAL's result as is. There is no
 * validation or exception handling, so database errors reach the caller.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class PermisosXPartidaBLL : GenericBLL<PermisosXPartida, PermisosXPartidaDAL, int, PermisosXPartida>
    {
        public PermisosXPartidaBLL(LoginInfo li)
            : base(li)
        {

        }

        /// <summary>
        /// The int argument is passed straight to the DAL query without any range check.
        /// </summary>
        public IList<PermisosXPartida> SelectPermisosXPartidaByIdPedimento(int param)
        {
            PermisosXPartidaDAL objPermisoDAL = new PermisosXPartidaDAL();

            return objPermisoDAL.SelectPermisosXPartidaByIdPedimento(param);
        }

        public IList<PermisosXPartida> SelectPermisosXPartidaByUK(PermisosXPartida param)
        {
            PermisosXPartidaDAL objPermisoDAL = new PermisosXPartidaDAL();

            return objPermisoDAL.SelectPermisosXPartidaByUK(param);
        }

        public IList<PermisosXPartida> SelectPermisosXPartidaByIdPedimentoYC1(int param)
        {
            PermisosXPartidaDAL objPermisoDAL = new PermisosXPartidaDAL();

            return objPermisoDAL.SelectPermisosXPartidaByIdPedimentoYC1(param);
        }

        public PermisosXPartida SelectSumatoriasUMTUMCYVCD(string param)
        {
            PermisosXPartidaDAL objPermisoDAL = new PermisosXPartidaDAL();

            return objPermisoDAL.SelectSumatoriasUMTUMCYVCD(param);
        }

    }
}
