/*
 * Lists every specific sector through a DAL created once per SectorEspecificoBLL instance; the
 * login only goes to the base class.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class SectorEspecificoBLL : GenericBLL<SectorEspecifico, SectorEspecificoDAL, int, SectorEspecifico>
    {
        /// <summary>
        /// Shared by every call made on this instance.
        /// </summary>
        SectorEspecificoDAL objSectorEspecificoDAL = new SectorEspecificoDAL();

        public SectorEspecificoBLL(LoginInfo li)
            : base(li)
        { }

        public IList<SectorEspecifico> SelectAllSectorEspecifico()
        {
            return objSectorEspecificoDAL.SelectAllSectorEspecifico();
        }

    }
}
