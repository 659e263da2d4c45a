/*
 * Business-layer class for NumeroPedimentoDML records that adds five methods to the operations
 * inherited from GenericBLL. Each method hands its argument to one private NumeroPedimentoDMLDAL
 * and returns that call's result unchanged, so any checks or numbering rules live in the DAL.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class NumeroPedimentoDMLBLL : GenericBLL<NumeroPedimentoDML, NumeroPedimentoDMLDAL, int, NumeroPedimentoDML>
    {

        /// <summary>
        /// Created once when the BLL object is constructed and shared by every method below.
        /// </summary>
        private NumeroPedimentoDMLDAL objNumeroPedimentoDMLDAL = new NumeroPedimentoDMLDAL();

        public NumeroPedimentoDMLBLL(LoginInfo li):base (li)
        {
        }

        public int InsertNumeroPedimentoDML(NumeroPedimentoDML objDML_NumeroPedimento)
        {
           return objNumeroPedimentoDMLDAL.InsertNumeroPedimentoDML(objDML_NumeroPedimento);
        }

        public bool ExistePedimentoRegistrado(NumeroPedimentoDML objNumeroPedimentoDML)
        {
            return objNumeroPedimentoDMLDAL.ExistePedimentoRegistrado(objNumeroPedimentoDML);
        }

        public bool NumeroPedimentoEnPatron(NumeroPedimentoDML objNumeroPedimentoDML)
        {
            return objNumeroPedimentoDMLDAL.NumeroPedimentoEnPatron(objNumeroPedimentoDML);
        }

        public string ObtenerSiguienteNumeroPatron(PedimentoNumberPattern objNumberPattern)
        {
            return objNumeroPedimentoDMLDAL.ObtenerSiguienteNumeroPatron(objNumberPattern);
        }

        /// <summary>
        /// Returns nothing, so callers get no signal here about whether the record was found or
        /// changed.
        /// </summary>
        public void NumeroPedimentoUsado(int IdPrepedimento)
        {
            objNumeroPedimentoDMLDAL.NumeroPedimentoUsado(IdPrepedimento);
        }
    }
}
