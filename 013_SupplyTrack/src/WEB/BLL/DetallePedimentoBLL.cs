/*
 * Business-layer wrapper for detalle pedimento records. Each method builds its own
 * DetallePedimentoDAL and passes its argument straight to the DAL method of the same name. The
 * DAL's result comes back unchanged, except that ExisteDetFacturaLigadoADetPedimento turns it into
 * a bool. No state is kept between calls, so the methods can be called in any order and none
 * depends on another. The LoginInfo given to the constructor goes only to the GenericBLL base, and
 * the methods below do not read it.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

using System.Collections.Generic;
using System.Transactions;


using IBatisNet.DataMapper;
using IBatisNet.Common.Utilities;
using System.Collections;
using System.Data.SqlClient;

using SupplyTrack.Attrs;

using System.Xml.Schema;
using System.Xml.XPath;


using System.Web.Script.Serialization;
using Microsoft.ApplicationBlocks.Data;
using System.Data.OleDb;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// BLL components for DetallePedimento Class.
    /// </summary> 

    public class DetallePedimentoBLL : GenericBLL<DetallePedimento, DetallePedimentoDAL, int, DetallePedimento>
    {
        #region Public Constructor
        /// <summary>
        /// Constructor (public) for DetallePedimentoBLL Class.
        /// </summary>
        public DetallePedimentoBLL(SupplyTrack.Objects.LoginInfo li) : base(li) { }
        #endregion Public Constructor

        public int InsertDetallePedimentoWebServiceV2(DetallePedimento param)
        {
            // A fresh DAL is created on every call, so nothing held by one DAL instance carries
            // over to the next call or to other methods of this class.
            DetallePedimentoDAL detDAL = new DetallePedimentoDAL();
            // The int the DAL insert produces is returned as is, with no check or conversion at
            // this layer.
            return detDAL.InsertDetallePedimentoWebServiceV2(param);
        }

        public void UpdateDetallePedimentoWebServiceV2(DetallePedimento param)
        {
            DetallePedimentoDAL detDAL = new DetallePedimentoDAL();
            detDAL.UpdateDetallePedimentoWebServiceV2(param);
        }

        /// <summary>
        /// The DAL's int is handed back raw. Unlike ExisteDetFacturaLigadoADetPedimento, no
        /// comparison turns it into a bool here, so callers must interpret the number themselves.
        /// </summary>
        public int SelectExistsDetallePedimentoWSV2(DetallePedimento param)
        {
            DetallePedimentoDAL detDAL = new DetallePedimentoDAL();
            return detDAL.SelectExistsDetallePedimentoWSV2(param);
        }

        public IList<DetallePedimento> SelectIdFacturasPedimento(int idPedimento)
        {
            DetallePedimentoDAL detallePedDAL = new DetallePedimentoDAL();
            return detallePedDAL.SelectIdFacturasPedimento(idPedimento);
        }

        public IList<DetallePedimento> SelectDetailPedimentoByIdPartida(int idPartida)
        {
            DetallePedimentoDAL skuDAL = new DetallePedimentoDAL();
            return skuDAL.SelectDetailPedimentoByIdPartida(idPartida);
        }

        /// <summary>
        /// The id received is forwarded to the DAL without change.
        /// </summary>
        public IList<DetallePedimento> SelectDetailInvoicebyIdPedimento(int idPrePedimento)
        {
            DetallePedimentoDAL skuDAL = new DetallePedimentoDAL();
            return skuDAL.SelectDetailInvoicebyIdPedimento(idPrePedimento);
        }

        public void UpdateBlockDischarge(DetallePedimento pedimento)
        {
            DetallePedimentoDAL skuDAL = new DetallePedimentoDAL();
            skuDAL.UpdateBlockDischarge(pedimento);
        }

        /// <summary>
        /// The finder is passed through untouched, so any filtering or paging it describes is
        /// applied by the DAL, not by this method.
        /// </summary>
        [UnitTestInfo(UnitTestDevelopmentStatusEnum.Test_Ok)]
        public IList<DetallePedimentoView> SelectDetailViews(DetallePedimentoFinder _Finder)
        {
            DetallePedimentoDAL detpediDAL = new DetallePedimentoDAL();
            return detpediDAL.SelectDetailViews(_Finder);
        }

        public DetallePedimento SelectDetailViewsByID(DetallePedimento _Finder)
        {
            DetallePedimentoDAL detpediDAL = new DetallePedimentoDAL();
            return detpediDAL.SelectDetailViewsByID(_Finder);
        }
        public int SelectIdParteForDetallePedimento(int idDetallePedimento)
        {
            DetallePedimentoDAL detpediDAL = new DetallePedimentoDAL();
            return detpediDAL.SelectIdParteForDetallePedimento(idDetallePedimento);
        }
        public bool ExisteDetFacturaLigadoADetPedimento(int idDetalleFactura)
        {
            DetallePedimentoDAL detDAL = new DetallePedimentoDAL();
            // Only a DAL result of exactly 1 yields true. A result of 0, a negative value or
            // anything above 1, such as 2, all yield false.
            return (detDAL.ExisteDetFacturaLigadoADetPedimento(idDetalleFactura) == 1);
        }

        public IList<DetallePedimentoView> SelectDetailViewsByOriginalHTSCode(DetallePedimentoFinder _Finder)
        {
            DetallePedimentoDAL detpediDAL = new DetallePedimentoDAL();
            return detpediDAL.SelectDetailViewsByOriginalHTSCode(_Finder);
        }
        public DetallePedimento SelectTratadoIdentificadorTasaPartida(DetallePedimento _Finder)
        {
            DetallePedimentoDAL detpediDAL = new DetallePedimentoDAL();
            return detpediDAL.SelectTratadoIdentificadorTasaPartida(_Finder);
        }
        public void ActualizaDetalleDesdePartida(DetallePedimento objDetallePedimento)
        {
            DetallePedimentoDAL detpediDAL = new DetallePedimentoDAL();
            detpediDAL.ActualizaDetalleDesdePartida(objDetallePedimento);
        }

        public IList<DetallePedimento> SelectDetallesPedimentoXPartida(int IdPartida)
        {
            DetallePedimentoDAL detpediDAL = new DetallePedimentoDAL();
            return detpediDAL.SelectDetallesPedimentoXPartida(IdPartida);
        }

        public double SelectCantidadDisponible(int IdPrepedimentoDescargo)
        {
            DetallePedimentoDAL detpediDAL = new DetallePedimentoDAL();
            // The DAL's double is returned as is, with no rounding or range check applied here.
            return detpediDAL.SelectCantidadDisponible(IdPrepedimentoDescargo);
        }


        /// <summary>
        /// Like the other update methods, this returns nothing, so a caller sees no result beyond
        /// what the DAL call itself does.
        /// </summary>
        public void UpdateIdentificadorTasaSectorDetalle(DetallePedimento objDetallePedimento)
        {
            DetallePedimentoDAL detpediDAL = new DetallePedimentoDAL();
            detpediDAL.UpdateIdentificadorTasaSectorDetalle(objDetallePedimento);
        }
    }
}
