/*
 * Stateless business class with no login info that passes a filter object to a new
 * MotivoTrasladoDAL. It returns that DAL's list unchanged, with no logging or exception handling.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class MotivoTrasladoBLL
    {
        public IList<MotivoTrasladoOBJ> SelectMotivosTraslado(MotivoTrasladoOBJ parameter)
        {
            MotivoTrasladoDAL objMotivoTrasladoDAL = new MotivoTrasladoDAL();
            return objMotivoTrasladoDAL.SelectMotivoTraslado(parameter);
        }
    }
}
