/*
 * Wraps iBATIS.NET mapped statements for PartidaXPedimento rows and related register, tax, rate
 * and payment-form data, with one method per statement. Each method first takes the
 * Mapper.Instance() singleton into the inherited mapper when that field is still null, then runs a
 * named statement and returns its result; DeleteContribucionesPorPartida is the one method that
 * runs two. The constructor stores the select, select-object and update statement ids in inherited
 * fields. Parameters are a PartidaXPedimento, an ObjectWS or a bare int, and the statement reads
 * its values from whichever is sent.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class PartidaXPedimentoDAL : GenericDAL<PartidaXPedimento, int, PartidaXPedimento>
    {
        public PartidaXPedimentoDAL()
        {
            // Statement ids kept in inherited fields; each must match an id in the SQL map, since
            // iBATIS.NET throws at run time for an unknown statement id.
            this.selectString = "SelectPartidasPedimento";
            this.selectObjectString = "SelectPartidaPedimentoObj";
            this.updateString = "UpdatePartidaXPedimento";        
        }

        /// <summary>
        /// Casts the object returned by mapper.Insert to int, so the insert statement must yield an
        /// integer key; a null result or a boxed value of another type throws on the cast.
        /// </summary>
        public int InsertPartidaXPedimentoWebServiceV2(PartidaXPedimento param)
        {
            // Lazy fallback: the singleton is taken only when nothing assigned the mapper before,
            // so a mapper already set on this instance, with any session it holds, is kept.
            if (mapper == null)
                mapper = Mapper.Instance();
            return (int)mapper.Insert("InsertPartidaXPedimentoWebServiceV2", param);

        }


/// <summary>
/// Same shape as InsertPartidaXPedimentoWebServiceV2, with the same int cast on the insert result,
/// but it runs the NewRow statement.
/// </summary>
public int InsertPartidaXPedimentoNewRow(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (int)mapper.Insert("InsertPartidaXPedimentoNewRow", param);

        }


        /// <summary>
        /// Returns the single int scalar that SelectExistsPartidaPedimentoWSV2 produces for the
        /// values set on the given partida.
        /// </summary>
        public int SelectExistsPartidaPedimentoWSV2(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectExistsPartidaPedimentoWSV2", param);

        }

        public void UpdatePartidaXPedimentoWebServiceV2(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdatePartidaXPedimentoWebServiceV2", param);
        }

        public IList<PartidaXPedimento> SelectPartidasXPedimentobyIdPedimento(int idPrePedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The id is wrapped in a new PartidaXPedimento because this statement reads
            // IdPrePedimento from an object parameter, unlike the SelectRegister methods, which
            // pass the bare int.
            PartidaXPedimento param = new PartidaXPedimento { IdPrePedimento = idPrePedimento };

            return mapper.QueryForList<PartidaXPedimento>("SelectPartidasXPedimentobyIdPedimento", param);
        }

        public void UpdatePartidaXPedimentoIdUMT(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdatePartidaXPedimentoIdUMT", param);
        }

        public IList<ObjectWS> SelectPartidasbyIdPedimentoPartidas(int idPrePedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Same id wrapping as above, but the rows are mapped to ObjectWS instead of
            // PartidaXPedimento.
            PartidaXPedimento param = new PartidaXPedimento { IdPrePedimento = idPrePedimento };
            return mapper.QueryForList<ObjectWS>("SelectPartidasbyIdPedimentoPartidas", param);
        }
        
        public string SelectFraccionesIdPartidas(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Returns one string scalar built by the statement for the given partida; its content
            // is set entirely by the SQL map.
            return mapper.QueryForObject<string>("SelectFraccionesIdPartidas", param);

        }


        /// <summary>
        /// Each SelectRegister method passes idPrepedimento itself as the parameter object, so its
        /// statement must accept a primitive int; rows are mapped to the matching Register type.
        /// </summary>
        public IList<Register551> SelectRegister551(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register551>("SelectRegister551", idPrepedimento);
        }

        public IList<Register553> SelectRegister553(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register553>("SelectRegister553", idPrepedimento);
        }

        public IList<Register554> SelectRegister554(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register554>("SelectRegister554", idPrepedimento);
        }

        public IList<Register556> SelectRegister556(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register556>("SelectRegister556", idPrepedimento);
        }

        public IList<Register557> SelectRegister557(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register557>("SelectRegister557", idPrepedimento);
        }

        public IList<Register558> SelectRegister558(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register558>("SelectRegister558", idPrepedimento);
        }

        /// <summary>
        /// Unlike the list-returning SelectRegister methods, this one reads a single Register800
        /// through QueryForObject, so the statement is expected to return at most one row.
        /// </summary>
        public Register800 SelectRegister800(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Register800>("SelectRegister800", idPrepedimento);
        }

        public IList<ObjectWS> SelectTaxesNivelPartida()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Sends a freshly constructed ObjectWS as the parameter; SelectTaxesNivelEncabezado,
            // SelectPaymentForm and SelectPaymentFormFromCodigos do the same.
            return mapper.QueryForList<ObjectWS>("SelectTaxesNivelPartida", new ObjectWS());
        }

        public IList<ObjectWS> SelectTaxesNivelEncabezado()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectTaxesNivelEncabezado", new ObjectWS());
        }

        public IList<ObjectWS> SelectPaymentForm()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectPaymentForm", new ObjectWS());
        }

        public int SelectIdPaymentForm(ObjectWS paymentForm)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Reads an int id for the payment form described by the fields set on the given
            // ObjectWS.
            return mapper.QueryForObject<int>("SelectIdPaymentForm", paymentForm);
        }

        public int SelectIdPais(int paymentForm)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The int argument is passed directly as the statement parameter, and the result is
            // read back as an int scalar.
            return mapper.QueryForObject<int>("SelectIdPais", paymentForm);
        }

        public void DeleteContribucionesPorPartida(ObjectWS param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Two deletes run in order with the same ObjectWS, contributions first and then rates;
            // if the first throws, the second never runs.
            mapper.Delete("deleteContribucionesXPedimentoSAAIM3", param);
            mapper.Delete("deleteTasasXPedimentoSAAIM3", param);
        }

        public void DeleteDiferenciasContribucionesXPedimento(ObjectWS param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteDiferenciasContribucionesXPedimento", param);

        }

        public void DeletePartidasXPedimentosById(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The int is passed straight to the delete statement as its parameter.
            mapper.Delete("DeletePartidasXPedimentosById", param);

        }

        public IList<PartidaXPedimento> SelectPartidasXPedimentoByIdPedimentoDiferenteTL(int idPrePedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Same IdPrePedimento wrapping as SelectPartidasXPedimentobyIdPedimento, feeding a
            // different statement.
            PartidaXPedimento param = new PartidaXPedimento { IdPrePedimento = idPrePedimento };

            return mapper.QueryForList<PartidaXPedimento>("SelectPartidasXPedimentoByIdPedimentoDiferenteTL", param);
        }

        public IList<RegisterC551> SelectRegisterC551(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Same bare-int parameter pattern as the other SelectRegister methods, mapped to
            // RegisterC551.
            return mapper.QueryForList<RegisterC551>("SelectRegisterC551", idPrepedimento);
        }

        public int SelectImporteContribucionByIdPartida(ObjectWS paymentForm)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Reads the contribution amount as an int scalar from the fields set on the given
            // ObjectWS.
            return mapper.QueryForObject<int>("SelectImporteContribucionByIdPartida", paymentForm);
        }

        public IList<ObjectWS> SelectPaymentFormFromCodigos()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectPaymentFormFromCodigos", new ObjectWS());
        }

        #region  PartidasPedimento Add/Edit

        /// <summary>
        ///     The goal of this method is to update a Partida
        ///     Create on 17/09/2018
        /// </summary>
        /// <param name="objPartidaXPedimento"></param>
        public void UpdatePartidaXPedimentoFromGrid(PartidaXPedimento objPartidaXPedimento)
        {
            if(mapper == null)
                mapper = Mapper.Instance();
            // The whole object is sent; the SQL map decides which of its fields the update writes.
            mapper.Update("UpdatePartidaXPedimentoFromGrid", objPartidaXPedimento);
        }

        public bool IsEBIdentidierByIdPartida(int IdPartida)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns the bool scalar of the statement for the given IdPartida, passed as a bare
            // int.
            return mapper.QueryForObject<bool>("IsEBIdentidierByIdPartida", IdPartida);
        }

        public LinkInvoiceImportExport SelectDescripcionAndFraccion(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The row is mapped to LinkInvoiceImportExport, a type different from the
            // PartidaXPedimento parameter.
            return mapper.QueryForObject<LinkInvoiceImportExport>("SelectDescripcionAndFraccion", param);
        }

        public PartidaXPedimento ValidarLigarDetallePedimentoFactura(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns a PartidaXPedimento built from the validation statement's row, so the
            // outcome is read from that object's fields.
            return mapper.QueryForObject<PartidaXPedimento>("ValidarLigarDetallePedimentoFactura", param);
        }

        public  void UpdateDesacriptionOfPartidaAndInvoiceDetail(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Runs the statement through QueryForObject and discards the returned object, so any
            // change comes only from the statement itself.
            mapper.QueryForObject<PartidaXPedimento>("UpdateDesacriptionOfPartidaAndInvoiceDetail", param);
        }

        #endregion

        /// <summary>
        /// Actualiza el identificador de tasa del sector de la partida
        /// </summary>
        /// <param name="objPartidaXPedimento"></param>
        public void UpdateIdentificadorTasaSectorByIdPartida(PartidaXPedimento objPartidaXPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Sends the full object; which fields are written is set by the SQL map.
            mapper.Update("UpdateIdentificadorTasaSectorByIdPartida", objPartidaXPedimento);
        }

        public void UpdateTasaDetallePedimento(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Runs the statement through QueryForObject and discards the returned object;
            // UpdateTasa, UpdateTasaTasasXPedimentoSAAIM3 and the two SAAIM3 updates at the end
            // follow the same pattern.
            mapper.QueryForObject<PartidaXPedimento>("UpdateTasaDetallePedimento", param);
        }

        public void UpdateTasa(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.QueryForObject<PartidaXPedimento>("UpdateTasa", param);
        }

        public void UpdateTasaTasasXPedimentoSAAIM3(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.QueryForObject<PartidaXPedimento>("UpdateTasaTasasXPedimentoSAAIM3", param);
        }

        public int SelectIdPartidaFromDML(PartidaXPedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Reads back an int id for the values set on the given partida.
            return mapper.QueryForObject<int>("SelectIdPartidaFromDML", param);
        }

        /// <summary>
        /// Valida si las cantidades de la partida estan ligadas en el Detalle del pedimento
        /// </summary>
        /// <param name="intIdPrepedimento"></param>
        /// <returns></returns>
        internal bool ValidarCantidadesPartidasLigadas(int intIdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Internal, so only code in the same assembly can call it; the bare int is the
            // statement parameter and the result is read as a bool.
            return mapper.QueryForObject<bool>("ValidarCantidadesPartidasLigadas", intIdPrepedimento);
        }

        /// <summary>
        /// Valida las tasas dentro y fuera del sector para limpiar las tasas del Pedimento
        /// Create on 05/10/2017
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool ExistTasaContribucionXPedimento(PartidaXPedimento obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Returns the bool scalar of the existence statement for the values set on the given
            // object.
            return mapper.QueryForObject<bool>("ExistTasaContribucionXPedimento", obj);
        }

        public void UpdateTasaXPedimentoSAAIM3(PartidaXPedimento obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.QueryForObject<PartidaXPedimento>("UpdateTasaXPedimentoSAAIM3", obj);
        }

        public void UpdateContribucionXPedimentoSAAIM3(PartidaXPedimento obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.QueryForObject<PartidaXPedimento>("UpdateContribucionXPedimentoSAAIM3", obj);
        }

    }
}
