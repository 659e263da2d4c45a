/*
 * ValoracionDistintaDetalle records are read and written here by creating a new
 * ValoracionDistintaDetalleDAL in each method and passing the argument straight through. No state
 * is kept between calls, and any exception from the data layer reaches the caller.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
 
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Collections;
using Brimelor.Shared.Enums;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Use to get the information or save in the database the information of the object <see cref="ValoracionDistintaDetalle"/>
    /// </summary>
    public class ValoracionDistintaDetalleBLL : GenericBLL<ValoracionDistintaDetalle, ValoracionDistintaDetalleDAL, int,  ValoracionDistintaDetalle>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="li">An object of <see cref="LoginInfo"/></param>
        public ValoracionDistintaDetalleBLL(LoginInfo li) 
            : base (li)
	    { }

        public IList<ValoracionDistintaDetalle> GetVDDetalleByIdValoracionDistinta(int idValoracionDistinta)
        {
            ValoracionDistintaDetalleDAL VD = new ValoracionDistintaDetalleDAL();
            return VD.GetVDDetalleByIdValoracionDistinta(idValoracionDistinta);
        }

        /// <summary>
        /// Takes a prepedimento id, not a ValoracionDistinta id as
        /// GetVDDetalleByIdValoracionDistinta does; the DAL decides which partidas qualify.
        /// </summary>
        public IList<ValoracionDistintaDetalle> GetPartidasWithDIfferentValuationMethod(int idPrepedimento)
        {
            ValoracionDistintaDetalleDAL VD = new ValoracionDistintaDetalleDAL();
            return VD.GetPartidasWithDIfferentValuationMethod(idPrepedimento);
        }

        //InsertValoracionDistintaDetalle
        public void InsertValoracionDistintaDetalle(ValoracionDistintaDetalle obj)
        {
            // Returns nothing, so callers get no id for the new detail row, whereas
            // ValoracionDistintaBLL.InsertValoracionDistinta returns an int.
            ValoracionDistintaDetalleDAL prePed = new ValoracionDistintaDetalleDAL();
            prePed.InsertValoracionDistintaDetalle(obj);
        }

        //UpdateValoracionDistintaDetalle
        public void UpdateValoracionDistintaDetalle(ValoracionDistintaDetalle obj)
        {
            ValoracionDistintaDetalleDAL prePed = new ValoracionDistintaDetalleDAL();
            prePed.UpdateValoracionDistintaDetalle(obj);
        }
    }
}
