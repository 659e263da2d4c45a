// Written for the build: business logic of DODADetail over DODADetailDAL, with the members its callers use.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The detail entity doubles as its own finder type. Each method builds a fresh DODADetailDAL
    /// on the inherited mapper and forwards exactly one call.
    /// </summary>
    public class DODADetailBLL : GenericBLL<DODADetail, DODADetailDAL, int, DODADetail>
    {
        public DODADetailBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// SelectAllDodaDetailsByIdDODA and SelectDODADetailsByIdDODA take the same id but call
        /// different DAL methods, so their results can differ; keep each caller on the one it
        /// already uses.
        /// </summary>
        public IList<DODADetail> SelectAllDodaDetailsByIdDODA(int idDODA)
        {
            return new DODADetailDAL() { Map = mapper }.SelectAllDodaDetailsByIdDODA(idDODA);
        }

        public void UpdateDODADetailSentToSAT(DODADetail obj)
        {
            new DODADetailDAL() { Map = mapper }.UpdateDODADetailSentToSAT(obj);
        }

        public IList<DODADetail> SelectDodaByPedimento(int idPrepedimento)
        {
            return new DODADetailDAL() { Map = mapper }.SelectDodaByPedimento(idPrepedimento);
        }

        public IList<DODADetail> SelectDODADetailsByIdDODA(int idDODA)
        {
            return new DODADetailDAL() { Map = mapper }.SelectDODADetailsByIdDODA(idDODA);
        }

        public void UpdateNIUDODADetail(DODADetail obj)
        {
            new DODADetailDAL() { Map = mapper }.UpdateNIUDODADetail(obj);
        }

        /// <summary>
        /// The bool comes straight from the DAL; this layer adds no rule of its own.
        /// </summary>
        public bool HabilitarCheckBox(DODADetail obj)
        {
            return new DODADetailDAL() { Map = mapper }.HabilitarCheckBox(obj);
        }

        public IList<DODADetail> SelectPartialShipmentForDODA(DODADetail obj)
        {
            return new DODADetailDAL() { Map = mapper }.SelectPartialShipmentForDODA(obj);
        }

        public IList<DODADetail> SelectRemesaForDODA(DODADetail obj)
        {
            return new DODADetailDAL() { Map = mapper }.SelectRemesaForDODA(obj);
        }

        /// <summary>
        /// Removes one detail by its own id, whereas DeleteDetailsByIdDODA is keyed by the DODA's
        /// id.
        /// </summary>
        public void DeleteDetailById(int idDODADetail)
        {
            new DODADetailDAL() { Map = mapper }.DeleteDetailById(idDODADetail);
        }

        public void DeleteDetailsByIdDODA(int idDODA)
        {
            new DODADetailDAL() { Map = mapper }.DeleteDetailsByIdDODA(idDODA);
        }
    }
}
