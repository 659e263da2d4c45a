/*
 * Forwards a TipoFigura filter object to TipoFiguraDAL.ObtieneTipoFigura, using a new DAL for each
 * call and no error handling.
 */
using System.Collections.Generic;
using System.Web;

using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class TipoFiguraBLL
    {
        public IList<TipoFigura> ObtieneTipoFigura(TipoFigura objTipoFigura)
        {
            TipoFiguraDAL dalTipoFigura = new TipoFiguraDAL();

            return dalTipoFigura.ObtieneTipoFigura(objTipoFigura);
        }


    }
}
