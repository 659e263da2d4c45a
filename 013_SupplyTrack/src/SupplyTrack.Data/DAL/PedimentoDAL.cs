/*
 * Gives the program typed access to pedimento records and their related rows through IBatisNet
 * mapped statements. Every query method first fills the inherited mapper field from the
 * Mapper.Instance() singleton if it is still null. It then runs one mapped statement by its string
 * id, with the caller's argument as the parameter object, and mostly hands the mapped list,
 * object, scalar or DataSet straight back. The SQL lives in the SQL map configuration, so each
 * literal id here must match a statement defined there. Shared state is the inherited mapper field
 * and the selectString id, which Select can overwrite.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Commons;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// The GenericDAL type arguments bind this class to Pedimento entities, int keys and
    /// PedimentoFinder filters. Apart from Select, each member wraps exactly one statement. The
    /// string literal in each call is the real link to the SQL map. Renaming a C# method leaves
    /// queries unchanged, but changing a literal needs a matching map entry.
    /// </summary>
    public class PedimentoDAL : GenericDAL<Pedimento, int, PedimentoFinder>
    {
        /// <summary>
        /// Assigns the inherited statement-id fields for this entity. Within this class, only
        /// Select reassigns one of them afterwards. The constructor does not touch the mapper, so
        /// the singleton is resolved only when a query first runs.
        /// </summary>
        public PedimentoDAL()
        {
            // Initial id for the list query. Select replaces it when the finder carries a positive
            // packing-list, reception-detail or package-content id.
            selectString = "SelectPedimento";
            // ObetenerPedimentoPorId runs the same statement id through its own literal, so
            // renaming the statement means changing both places.
            selectObjectString = "SelectObjectPedimento";
            updateString = "UpdateObjectPedimento";
        }

        /// <summary>
        /// Overrides the inherited list query so that a finder naming a packing list, reception
        /// detail or package content is routed to a dedicated statement. The three tests run in
        /// sequence without stopping at a match, so the last positive id wins. With IdPackingList =
        /// 5 and IdReceptionDetail = 3, the method runs SelectPedimentoByReceptionDetail. Adding
        /// IdRelReceptionPackageContent = 7 switches it to SelectPedimentoByPackageContent. Ids of
        /// zero or below count as absent. A null finder fails on the first property read, before
        /// any query runs.
        /// </summary>
        public override IList<Pedimento> Select(PedimentoFinder param)
        {
            // Lazy initialisation, repeated in every query method: the mapper is taken from the
            // IBatisNet singleton on first use and reused by later calls on this instance.
            if (mapper == null)
                mapper = Mapper.Instance();
            // Tested first, so it has the lowest priority when several ids are positive.
            if (param.IdPackingList > 0)
            {
                selectString = "SelectPedimentoByPackingList";
            }
            // Replaces the packing-list choice when both of those ids are positive.
            if (param.IdReceptionDetail > 0)
            {
                selectString = "SelectPedimentoByReceptionDetail";
            }
            // Tested last, so it takes precedence over both earlier ids.
            if (param.IdRelReceptionPackageContent > 0)
            {
                selectString = "SelectPedimentoByPackageContent";
            }
            // The whole finder is passed as the parameter object. The chosen statement can
            // therefore read any finder property, not only the id that selected it.
            return mapper.QueryForList<Pedimento>(selectString, param);
        }



        /// <summary>
        /// Validation query over the same finder type. The list comes back exactly as the statement
        /// produces it, with no filtering in code.
        /// </summary>
        public IList<Pedimento> SelectValidacionPedimentoCG(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectValidacionPedimentoCG", param);
        }

        /// <summary>
        /// Reads the pre-declaration detail rows for an invoice. Which finder properties act as
        /// filters is decided by the statement.
        /// </summary>
        public IList<Pedimento> SelectDetallePrepedimentoByInvoice(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectDetallePrepedimentoByInvoice", param);
        }

        /// <summary>
        /// Distinct-row variant of SelectDetallePrepedimentoByInvoice. Both take the same finder,
        /// so callers can switch between them without building a different parameter.
        /// </summary>
        public IList<Pedimento> SelectDetallePrepedimentoByInvoiceDistinct(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectDetallePrepedimentoByInvoiceDistinct", param);
        }

        /// <summary>
        /// Passes the whole object as the parameter. The affected-row count that mapper.Update
        /// returns is not handed back, so callers cannot tell from this method whether any row
        /// matched.
        /// </summary>
        public void ClosePedimento(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ClosePedimento", param);
        }

        /// <summary>
        /// Writes the authorization or rejection motive carried on the object. As with the other
        /// void updates, the row count is dropped.
        /// </summary>
        public void UpdateMotiveAuthorizeReject(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateMotiveAuthorizeReject", param);
        }

        /// <summary>
        /// Bank and bank account are written by separate statements, here and in
        /// UpdateCuentaBancariaPedimento. Either one can therefore be changed without touching the
        /// other.
        /// </summary>
        public void UpdateBanco(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateBanco", param);
        }


        public void UpdateCuentaBancariaPedimento(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateCuentaBancariaPedimento", param);
        }

        /// <summary>
        /// Read with QueryForObject, so the statement's result is mapped into a single Pedimento
        /// rather than a list.
        /// </summary>
        public Pedimento ErroresEnPedimento(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("ErroresEnPedimento", param);
        }

        /// <summary>
        /// The nullable return type lets a database null reach the caller as null. By contrast, the
        /// int-returning lookups in this class produce a plain int.
        /// </summary>
        public int? SelectPedimentoCB(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int?>("SelectPedimentoCB", param);
        }
        /// <summary>
        /// The bare int is the parameter object, so the statement must refer to it as a single
        /// scalar value rather than as a property.
        /// </summary>
        public int ContarFacturasWithOutEdocument(int paramidPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("ContarFacturasWithOutEdocument", paramidPrepedimento);
        }



        /// <summary>
        /// The statement id, SelectObjectPedimentobyGlosa501, does not follow the method name.
        /// Search for the literal when editing the query.
        /// </summary>
        public Pedimento SelectByGLOSA501(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("SelectObjectPedimentobyGlosa501", param);
        }

        /// <summary>
        /// Returns the key produced by the insert. The object from Insert is turned into text and
        /// then parsed. This accepts any boxed integer type: a key of 42 returned as long or
        /// decimal becomes "42" and then 42.
        /// </summary>
        public int InsertPedimentoFilesGLOSA(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // A null insert result throws on ToString. Text that is not a whole number within
            // Int32 range, such as "42.5" or "3000000000", makes int.Parse throw.
            int id = int.Parse((mapper.Insert("InsertPedimentoFilesGLOSA", param)).ToString());
            return id;
        }

        /// <summary>
        /// Returns the statement's boolean verdict for the finder. No further logic runs in code.
        /// </summary>
        public bool ValidateMultilocationEntities(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ValidateMultilocationEntities", param);
        }

        /// <summary>
        /// Web-service projection: rows are mapped to ObjectWS rather than Pedimento, so callers
        /// receive that type's shape.
        /// </summary>
        public IList<ObjectWS> SelectPedimentoWS(PedimentoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectPedimentoWS", Finder);
        }

        /// <summary>
        /// Filtered counterpart of SelectPedimentoWS, with the same finder and result types.
        /// </summary>
        public IList<ObjectWS> SelectPedimentoFiltroWS(PedimentoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectPedimentoFiltroWS", Finder);
        }

        /// <summary>
        /// Resolves an int id from a Pedimento parameter. SelectClavePedimentobyCode and
        /// ObtenerIdClavePedimento, further down, take a bare string instead.
        /// </summary>
        public int SelectClavePedimentoID(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectClavePedimentoID", param);
        }


        #region Ps_Prepedimentos

        /// <summary>
        /// Returns the generated key by unboxing the Insert result directly to int. This only works
        /// if the boxed value is exactly an int. A key returned as long or decimal throws
        /// InvalidCastException, and a null result throws NullReferenceException.
        /// InsertPedimentoFilesGLOSA handles these differently by parsing text.
        /// </summary>
        public int InsertPedimentoWebServiceV2(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return (int)mapper.Insert("InsertPedimentoWebServiceV2", param);
        }

        /// <summary>
        /// Existence check returned as an int rather than a bool. The statement decides what value
        /// means present.
        /// </summary>
        public int SelectExistsPedimentoWSV2(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectExistsPedimentoWSV2", param);
        }

        /// <summary>
        /// This class never chooses between insert and update. SelectExistsPedimentoWSV2 gives
        /// callers what they need to pick InsertPedimentoWebServiceV2 or this method.
        /// </summary>
        public void UpdatePedimentoWebServiceV2(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdatePedimentoWebServiceV2", param);
        }

        /// <summary>
        /// The bare pedimento id is the parameter, and the single result is mapped to a Pedimento.
        /// </summary>
        public Pedimento SelectPedimentoWSV2(int idPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("SelectPedimentoWSV2", idPedimento);
        }

        /// <summary>
        /// Resolves the pedimento id from fields on the passed object. The matching rule is in the
        /// statement.
        /// </summary>
        public int SelectPedimentoId(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectPedimentoId", param);
        }

        /// <summary>
        /// Translates an operation-type code carried on the Pedimento into its int id.
        /// </summary>
        public int SelectOperationTypeByCode(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectOperationTypeByCode", param);
        }
        
        /// <summary>
        /// Translates an import/export code value on the Pedimento into its int id.
        /// </summary>
        public int SelectImportExportCodeByCodeValue(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectImportExportCodeByCodeValue", param);
        }

        /// <summary>
        /// Translates an identifier code on the Pedimento into its int id.
        /// </summary>
        public int SelectIdentificadoresByCode(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdentificadoresByCode", param);
        }

        /// <summary>
        /// Same lazy mapper pattern, written with braces. Takes the bare id and returns one mapped
        /// Pedimento.
        /// </summary>
        public Pedimento SelectPedimentoInfoToReference(int idPedimento)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForObject<Pedimento>("SelectPedimentoInfoToReference", idPedimento);
        }

        #endregion Ps_Prepedimentos

        #region Documentary Audit
        /// <summary>
        /// Documentary-audit search. It runs SelectPedimentoForDocumentaryAudit, whose id differs
        /// from the method name.
        /// </summary>
        public IList<Pedimento> FindPedimento(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectPedimentoForDocumentaryAudit", param);
        }
        #endregion
        
        /// <summary>
        /// The finder supplies the number, patent and customs-office values that the statement
        /// filters on.
        /// </summary>
        public IList<Pedimento> SelectPedimentoByNumeroPatenteAduana(PedimentoFinder _Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectPedimentoByNumeroPatenteAduana", _Finder);
        }
        /// <summary>
        /// A single char is the parameter object, so the statement must treat it as a scalar value.
        /// </summary>
        public bool IsReadOnly(char CreatedBy)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsReadOnly", CreatedBy);
        }
        /// <summary>
        /// Returns a transport code as text, keyed by the bare pre-declaration id.
        /// </summary>
        public string getCodeOfTransporteArriboByPrepedimento(int p_IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("getCodeOfTransporteArriboByPrepedimento", p_IdPrepedimento);
        }

        /// <summary>
        /// Looks up an int id from the number fields on the passed Pedimento.
        /// </summary>
        public int getIdPedimentoByNumeroPedimento(Pedimento p_ObjPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("getIdPedimentoByNumeroPedimento", p_ObjPedimento);
        }

        public int getVinculoByIdPrepedimento(int p_IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("getVinculoByIdPrepedimento", p_IdPrepedimento);
        }

        /// <summary>
        /// Turns a count into a yes/no answer by comparing the statement's int with zero. A result
        /// of 0, or any negative value, gives true; any positive value gives false. For example, a
        /// result of 2 returns false. The starting value of -1 is replaced by the query result
        /// before the test, so it never decides the outcome.
        /// </summary>
        public bool ValidarRectificacionDal(SATPedimentoRectificacion objPedimentoRectificacion)
        {
            int regresar = -1;
            if (mapper == null)
                mapper = Mapper.Instance();
            regresar = mapper.QueryForObject<int>("ValidarRectificacion", objPedimentoRectificacion);
            if (regresar > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns one Pedimento holding the complete number for the given pre-declaration id.
        /// </summary>
        public Pedimento SelectPedimentoNumeroCompleto(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("SelectPedimentoNumeroCompleto", idPrepedimento);
        }

        /// <summary>
        /// Writes rectification data from the passed object, and drops the update count.
        /// </summary>
        public void UpdatePedimentoRectificacion(Pedimento objPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdatePedimentoRectificacion", objPedimento);
        }

        /// <summary>
        /// Given an original pedimento, reads the current one. How the two are paired is defined by
        /// the statement.
        /// </summary>
        public Pedimento GetPedimentoActualByOriginal(Pedimento objPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("GetPedimentoActualByOriginal", objPedimento);
        }
        /// <summary>
        /// The statement id, verifyIfExistOriginalPedimentInBrimelor, includes "Original", which
        /// the method name lacks. Search for the literal, not the method name.
        /// </summary>
        public Pedimento verifyIfExistPedimentInBrimelor(Pedimento objPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("verifyIfExistOriginalPedimentInBrimelor", objPedimento);
        }

        /// <summary>
        /// Consolidated and consolidated-close states are written by separate statements, here and
        /// in UpdatePedimentoToConsolidatedClose. Each call sets only its own state.
        /// </summary>
        public void UpdatePedimentoToConsolidado(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdatePedimentoToConsolidado", IdPrepedimento);
        }
        /// <summary>
        /// Returns the pedimento key's text for an id. ObtenerIdClavePedimento and
        /// SelectClavePedimentobyCode go the other way, from text to id.
        /// </summary>
        public string SelectClavePedimentoByIdClavePedimento(int p_IdClavePedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectClavePedimentoByIdClavePedimento", p_IdClavePedimento);
        }
        /// <summary>
        /// Filters keys by the operation type and active flag that the statement reads from the
        /// passed ClavePedimento.
        /// </summary>
        public IList<ClavePedimento> SelectActiveClavesPedimentoByOperationType(ClavePedimento obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ClavePedimento>("SelectActiveClavesPedimentoByOperationType", obj);
        }
        public void UpdatePedimentoToConsolidatedClose(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdatePedimentoToConsolidatedClose", IdPrepedimento);
        }

        /// <summary>
        /// Returns the statement's boolean verdict for the bare pre-declaration id.
        /// </summary>
        public bool IsPedimentoAffectedByInventoryReconciliation(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsPedimentoAffectedByInventoryReconciliation", IdPrepedimento);
        }

        /// <summary>
        /// Looks a pedimento up by GUID. The nullable result type lets a null from the statement
        /// reach the caller unchanged.
        /// </summary>
        public int? GetIdPedimentoByGUID(System.Guid p_GUID)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int?>("GetIdPedimentoByGUID", p_GUID);
        }

        /// <summary>
        /// Returns the statement's rows as plain strings, one per row.
        /// </summary>
        public IList<string> GetPedimentoRejectedAudits(int p_IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<string>("GetPedimentoRejectedAudits", p_IdPrepedimento);
        }
        /// <summary>
        /// Clears the tracking number through an update keyed by the bare id, and drops the row
        /// count.
        /// </summary>
        public void CleanTrackingNumberFromPedimento(int p_IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("CleanTrackingNumberFromPedimento", p_IdPrepedimento);
        }
        
        /// <summary>
        /// Consolidated variant of the ObjectWS web-service projections, taking the same finder
        /// type.
        /// </summary>
        public IList<ObjectWS> SelectPedimentoConsolidatedWS(PedimentoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectPedimentoConsolidatedWS", Finder);
        }

        /// <summary>
        /// Keyed by invoice id rather than pedimento id, and returns a single mapped Pedimento.
        /// </summary>
        public Pedimento GetPedimentoConsolidatedByInvoice(int p_IdInvoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("GetPedimentoConsolidatedByInvoice", p_IdInvoice);
        }
        /// <summary>
        /// Writes the value fields carried on the Pedimento, and drops the row count.
        /// </summary>
        public void UpdateValores(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateValores", param);
        }

        /// <summary>
        /// Goes through the inherited QueryForDataSet with an ST_ statement id. Callers therefore
        /// receive ADO.NET tables and columns instead of mapped objects.
        /// </summary>
        public System.Data.DataSet ConsultarDetalleParaPrepedimentoXFactura(PedimentoParams p_PedimentoParams)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return QueryForDataSet("ST_ConsultarDetalleParaPrepedimentoXFactura", p_PedimentoParams);
        }

        /// <summary>
        /// Runs GT_ActualizarPartidasXPedimentoSAAIM3V2 through QueryForList rather than Update, so
        /// the statement is executed as a list query. The method returns nothing to its caller.
        /// Note that the id has a V2 suffix the method name lacks.
        /// </summary>
        public void ActualizarPartidasXPedimentoSAAIM3(PedimentoParams p_PedimentoParams)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<int> LstResult = new List<int>();
            LstResult = mapper.QueryForList<int>("GT_ActualizarPartidasXPedimentoSAAIM3V2", p_PedimentoParams);
        }

        /// <summary>
        /// _DML counterpart of the method above. It takes the same PedimentoParams and is also
        /// void.
        /// </summary>
        public void ActualizarPartidasXPedimentoSAAIM3_DML(PedimentoParams p_PedimentoParams)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<int> LstResult = new List<int>();
            LstResult = mapper.QueryForList<int>("GT_ActualizarPartidasXPedimentoSAAIM3V2_DML", p_PedimentoParams);
        }

        /// <summary>
        /// Remesa counterpart of ConsultarDetalleParaPrepedimentoXFactura, also returning a DataSet
        /// through QueryForDataSet.
        /// </summary>
        public System.Data.DataSet ConsultarDetalleParaPrepedimentoXFacturaRemesa(PedimentoParams p_PedimentoParams)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return QueryForDataSet("ST_ConsultarDetalleParaPrepedimentoXFacturaRemesa", p_PedimentoParams);
        }

        /// <summary>
        /// Takes the same PedimentoParams as the Remesa DataSet query and returns only a boolean.
        /// </summary>
        public bool AreAvailableDetailsForRemesa(PedimentoParams p_PedimentoParams)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("AreAvailableDetailsForRemesa", p_PedimentoParams);
        }

        /// <summary>
        /// Single-line form of the same lazy mapper check. Returns the distinct patents for the
        /// entity and operation on the passed object.
        /// </summary>
        public IList<Pedimento> SelectDistinctPatentebyIdEntidadOperacion(Pedimento param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectDistinctPatentebyIdEntidadOperacion", param);
        }

        /// <summary>
        /// Companion to the method above, returning distinct customs offices instead of patents.
        /// </summary>
        public IList<Pedimento> SelectDistinctAduanabyIdEntidadOperacion(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectDistinctAduanabyIdEntidadOperacion", param);
        }

        /// <summary>
        /// Pedimentos for DODA, with filters taken from the finder.
        /// </summary>
        public IList<Pedimento> SelectPedimentoForDODA(PedimentoFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectPedimentoForDODA", finder);
        }

        /// <summary>
        /// Company-scoped counterpart of SelectPedimentoForDODA, using a separate statement.
        /// </summary>
        public IList<Pedimento> SelectPedimentoForDODAByCompany(PedimentoFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectPedimentoForDODAByCompany", finder);
        }

        /// <summary>
        /// Boolean uniqueness check. The statement decides which finder fields make up the unique
        /// key.
        /// </summary>
        public bool IsPedimentoRepeatedByUQ(PedimentoFinder obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsPedimentoRepeatedByUQ", obj);
        }

        /// <summary>
        /// Returns header values as a Pedimento for the bare pre-declaration id.
        /// </summary>
        public Pedimento SelectValoresEncabezado(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("SelectValoresEncabezado", IdPrepedimento);
        }

        /// <summary>
        /// Single Pedimento keyed by the bare pre-declaration id.
        /// </summary>
        public Pedimento SelectNoSaaim3Transporte(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("SelectNoSaaim3Transporte", IdPrepedimento);
        }

        /// <summary>
        /// Traffic counterpart of SelectValidacionPedimentoCG, taking the same finder type.
        /// </summary>
        public IList<Pedimento> SelectValidacionPedimentoTraffic(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectValidacionPedimentoTraffic", param);
        }

        /// <summary>
        /// internal, so it can only be called from inside this assembly.
        /// </summary>
        internal Pedimento SelectPedimentoPatente(Pedimento obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("SelectPedimentoPatente", obj);
        }

        /// <summary>
        /// Returns a PedimentoFinder rather than a Pedimento. Here the type that usually filters
        /// queries is filled from the result, so its properties serve as output.
        /// </summary>
        public PedimentoFinder SelectPedimentoRevisarRectificacionDAL(PedimentoFinder objPedimentoFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PedimentoFinder>("SelectPedimentoRevisarRectificacion", objPedimentoFinder);
        }

        /// <summary>
        /// Boolean check on the bare exit-transport id.
        /// </summary>
        public bool TransportIsFerroviario(int idTransporteSalida)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("TransportIsFerroviario", idTransporteSalida);
        }

        #region CalcularCFDI

        /// <summary>
        /// The register readers below each fetch data for one record type. Types with one row per
        /// pedimento (500, 501, 601, 701, TPAGOELEC and C501) use QueryForObject. Repeating types
        /// (502 to 520 and 702) use QueryForList.
        /// </summary>
        public Register500 GetDataForRegister500(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Register500>("SelectRegister500", idPrepedimento);
        }

        /// <summary>
        /// Same Register500 type, but from a separate woF6 statement. The SQL decides how its
        /// contents differ.
        /// </summary>
        public Register500 GetDataForRegister500woF6(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Register500>("SelectRegister500woF6", idPrepedimento);
        }

        /// <summary>
        /// Single Register501 row for the pre-declaration.
        /// </summary>
        public Register501 GetDataForRegister501(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Register501>("SelectRegister501", idPrepedimento);
        }

        /// <summary>
        /// From here on, each list reader returns one element per row the statement yields.
        /// </summary>
        public IList<Register502> GetDataForRegister502(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register502>("SelectRegister502", idPrepedimento);
        }

        public IList<Register503> GetDataForRegister503(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register503>("SelectRegister503", idPrepedimento);
        }

        public IList<Register504> GetDataForRegister504(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register504>("SelectRegister504", idPrepedimento);
        }

        /// <summary>
        /// The only register reader here that takes a whole Pedimento instead of an id.
        /// GetDataForRegisterT505, further down, returns the same type from an id.
        /// </summary>
        public IList<Register505> GetDataForRegister505(Pedimento obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register505>("SelectRegister505", obj);
        }

        public IList<Register506> GetDataForRegister506(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register506>("SelectRegister506", idPrepedimento);
        }

        public IList<Register507> GetDataForRegister507(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register507>("SelectRegister507", idPrepedimento);
        }

        public IList<Register509> GetDataForRegister509(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register509>("SelectRegister509", idPrepedimento);
        }

        public IList<Register510> GetDataForRegister510(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register510>("SelectRegister510", idPrepedimento);
        }

        public IList<Register511> GetDataForRegister511(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register511>("SelectRegister511", idPrepedimento);
        }

        public IList<Register512> GetDataForRegister512(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register512>("SelectRegister512", idPrepedimento);
        }

        /// <summary>
        /// Returns Register512 like the method above, but from the GetDataForRegister512Traffic
        /// statement. That id does not follow the SelectRegisterNNN pattern.
        /// </summary>
        public IList<Register512> GetDataForRegister512Traffic(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register512>("GetDataForRegister512Traffic", idPrepedimento);
        }

        public IList<Register516> GetDataForRegister516(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register516>("SelectRegister516", idPrepedimento);
        }

        public IList<Register520> GetDataForRegister520(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register520>("SelectRegister520", idPrepedimento);
        }

        /// <summary>
        /// Single Register601 row.
        /// </summary>
        public Register601 GetDataForRegister601(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Register601>("SelectRegister601", idPrepedimento);
        }

        /// <summary>
        /// Single Register701 row. GetDataForRegister702, below, returns a list.
        /// </summary>
        public Register701 GetDataForRegister701(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Register701>("SelectRegister701", idPrepedimento);
        }

        public IList<Register702> GetDataForRegister702(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register702>("SelectRegister702", idPrepedimento);
        }

        #endregion CalcularCFDI
        
        #region ADUANET - PrevalidarPedimento

        /// <summary>
        /// ObjectWS projection, filtered by the finder. The result passes through a local
        /// unchanged.
        /// </summary>
        public IList<ObjectWS> SelectNumeroPedimentoCompletoWS(PedimentoFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<ObjectWS> _Result = mapper.QueryForList<ObjectWS>("SelectNumeroPedimentoCompletoWS", Finder);
            return _Result;
        }

        /// <summary>
        /// Returns an int despite the Is prefix, from the IsPedimentoYTienePartidas statement,
        /// which has no DAL suffix. IsPedimentoYTienePartidasPS, further down, uses a different
        /// statement.
        /// </summary>
        public int IsPedimentoYTienePartidasDAL(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("IsPedimentoYTienePartidas", idPrepedimento);
        }

        /// <summary>
        /// Takes only the invoice id as the parameter object.
        /// </summary>
        public IList<Pedimento> SelectPedimentoByIdFacturaIdDetalleFactura(int idFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectPedimentoByIdFacturaIdDetalleFactura", idFactura);
        }

        /// <summary>
        /// Returns the pedimento key id for a pre-declaration id. Compare
        /// SelectClavePedimentoByIdClavePedimento, which returns the key text.
        /// </summary>
        public int SelecIdClavePedimentoByIdPedimento(int p_IdPrepedimento)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForObject<int>("SelecIdClavePedimentoByIdPedimento", p_IdPrepedimento);
        }
        #endregion
        /// <summary>
        /// Unlike SelectActiveClavesPedimentoByOperationType, it runs its own statement, and the
        /// filters come from whatever the statement reads on the passed object.
        /// </summary>
        public IList<ClavePedimento> SelectClavesPedimento(ClavePedimento finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ClavePedimento>("SelectClavesPedimento", finder);
        }
        #region ElectronicAcknowledgment
        /// <summary>
        /// UpdateElectronicAcknowledgePedComplete, below, runs a different statement on the same
        /// Pedimento type. Each writes only what its own SQL sets.
        /// </summary>
        public void UpdateElectronicAcknowledge(Pedimento objPedimento)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            mapper.Update("UpdateElectronicAcknowledge", objPedimento);
        }
        #endregion

        /// <summary>
        /// Receives and returns the same type. The statement computes the simulated quantities from
        /// the values on the passed object.
        /// </summary>
        public RegularizationByModelForecast SelectCalculatedQuantitiesForPedimentoSimulationForecastByPart(RegularizationByModelForecast finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<RegularizationByModelForecast>("SelectCalculatedQuantitiesForPedimentoSimulationForecastByPart", finder);
        }

        public void UpdateElectronicAcknowledgePedComplete(Pedimento objPedimento)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            mapper.Update("UpdateElectronicAcknowledgePedComplete", objPedimento);
        }
        
        #region DataForRegister10
        /// <summary>
        /// Register 10 data via SelectGetDataForRegister10. GetDataForRegister10PECADAL, further
        /// down, uses another statement for the same result type.
        /// </summary>
        public DataForRegister10 GetDataForRegister10DAL(PedimentoFinder objPedimentoR10Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DataForRegister10>("SelectGetDataForRegister10", objPedimentoR10Finder);
        }

        /// <summary>
        /// One DataForRegister20 per row for the pre-declaration id.
        /// </summary>
        public IList<DataForRegister20> GetDataForRegister20DAL(int p_IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DataForRegister20>("SelectGetDataForRegister20", p_IdPrepedimento);
        }

        /// <summary>
        /// The statement id, SelectConsecutiveNumberXPaymentRequisitionFile, drops the method's Get
        /// and DAL parts.
        /// </summary>
        public IList<ConsecutiveNumberXPaymentRequisition> SelectGetConsecutiveNumberPaymentRequisitionFileDAL(ConsecutiveNumberXPaymentRequisition objConsecutiveNumberXPaymentRequisition)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ConsecutiveNumberXPaymentRequisition>("SelectConsecutiveNumberXPaymentRequisitionFile", objConsecutiveNumberXPaymentRequisition);
        }

        /// <summary>
        /// Runs an insert statement through QueryForObject and returns the mapped DataForRegister10
        /// row. The statement must therefore produce a row for the caller to receive data.
        /// </summary>
        public DataForRegister10 InsertGetConsecutiveNumberPaymentRequisitionFileDAL(ConsecutiveNumberXPaymentRequisition objConsecutiveNumberXPaymentRequisition)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DataForRegister10>("InsertConsecutiveNumberXPaymentRequisitionFile", objConsecutiveNumberXPaymentRequisition);
        }

        /// <summary>
        /// Same pattern as the insert above, but for the update statement. The result is read as
        /// one DataForRegister10.
        /// </summary>
        public DataForRegister10 UpdateGetConsecutiveNumberPaymentRequisitionFileDAL(ConsecutiveNumberXPaymentRequisition objConsecutiveNumberXPaymentRequisition)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<DataForRegister10>("UpdateConsecutiveNumberXPaymentRequisitionFile", objConsecutiveNumberXPaymentRequisition);
        }
        #endregion DataForRegister10
        /// <summary>
        /// Returns an int count-style value, not a bool, for the pre-declaration id.
        /// </summary>
        public int HasPartidas(int idPrepedimento)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForObject<int>("HasPartidas", idPrepedimento);
        }
        #region FielPago
        /// <summary>
        /// Writes the certificate number from the passed object, and drops the update count.
        /// </summary>
        public void UpdateFielNoCertificado(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateFielNoCertificado", param);
        }
        #endregion
        #region FechaPago
        /// <summary>
        /// Writes the payment date carried on the Pedimento.
        /// </summary>
        public void UpdateFechaPago(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateFechaPago", param);
        }
        #endregion FechaPago

        #region RegisterTPAGOELEC
        /// <summary>
        /// Single RegisterTPAGOELEC row for the pre-declaration.
        /// </summary>
        public RegisterTPAGOELEC GetDataForRegisterTPAGOELEC(int idPrepedimento)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForObject<RegisterTPAGOELEC>("SelectRegisterTPAGOELEC", idPrepedimento);
        }
        #endregion
        #region RegisterC501
        /// <summary>
        /// Single RegisterC501 row. Compare GetDataForRegister501, which reads Register501 from
        /// another statement.
        /// </summary>
        public RegisterC501 GetDataForRegisterC501(int idPrepedimento)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForObject<RegisterC501>("SelectRegisterC501", idPrepedimento);
        }
        #endregion

        #region FileDispatchV4

        /// <summary>
        /// List of pedimentos to include in a file, using the finder's filters.
        /// </summary>
        public IList<Pedimento> SelectPedimentosToSendInFile(PedimentoFinder objPedimento)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<Pedimento>("SelectPedimentosToSendInFile", objPedimento);
        }

        /// <summary>
        /// Takes a discharge-report finder rather than a PedimentoFinder. The result is returned
        /// through a local.
        /// </summary>
        public IList<Pedimento> SelectImportExportFormForDischargeReport(DischargeReportModelFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<Pedimento> _Result = mapper.QueryForList<Pedimento>("SelectImportExportFormForDischargeReport", param);
            return _Result;
        }
        #endregion FileDispatchV4

        /// <summary>
        /// SelectPedimentoPorIdPatenteIdAduana, further down, has a similar name but runs a
        /// separate statement.
        /// </summary>
        public IList<Pedimento> SelectPedimentoByIdPatenteIdAduana(PedimentoFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectPedimentoByIdPatenteIdAduana", finder);
        }

        /// <summary>
        /// Returns the key text for a pedimento id.
        /// </summary>
        public string SelectClavePedimentoByIdPedimento(int idPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectClavePedimentoByIdPedimento", idPedimento);
        }

        /// <summary>
        /// SelectRegimenRealPedimentoByIdPedimento, below, reads the real regime from a separate
        /// statement. The two may return different text.
        /// </summary>
        public string SelectRegimenPedimentoByIdPedimento(int idPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectRegimenPedimentoByIdPedimento", idPedimento);
        }

        public string SelectRegimenRealPedimentoByIdPedimento(int idPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectRegimenRealPedimentoByIdPedimento", idPedimento);
        }

        /// <summary>
        /// Returns a container count as an int.
        /// </summary>
        public int SelectCountContainerByIdPedimento(int idPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectCountContainerByIdPedimento", idPedimento);
        }

        /// <summary>
        /// Returns an int from the DTA statement for the pre-declaration id.
        /// </summary>
        public int SelectDTAByIdPedimento(int idPrePedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectDTAByIdPedimento", idPrePedimento);
        }
        /// <summary>
        /// Returns the regime key as text. Compare the two regime readers above, which use other
        /// statements.
        /// </summary>
        public string SelectClaveRegimenByIdPedimento(int idPrePedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectClaveRegimenByIdPedimento", idPrePedimento);
        }

        /// <summary>
        /// Runs UpdatePrevalidatorCode through QueryForList rather than Update. Whatever rows it
        /// yields are not returned, and no affected-row count is produced.
        /// </summary>
        public void UpdatePrevalidatorCode(Pedimento pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.QueryForList<Pedimento>("UpdatePrevalidatorCode", pedimento); 
        }

        #region V_0017
        /// <summary>
        /// PS counterpart of IsPedimentoYTienePartidasDAL, also returning an int.
        /// </summary>
        public int IsPedimentoYTienePartidasPS(int IdPrepedimento)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForObject<int>("IsPedimentoYTienePartidasPS", IdPrepedimento);
        }
        #endregion

        #region Rectificaciones
        /// <summary>
        /// Maps a rectification's id to a pedimento id.
        /// </summary>
        public int SelectIdPedimentoByIdPedimentoRectificacion(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdPedimentoByIdPedimentoRectificacion", IdPrepedimento);
        }

        #endregion

        /// <summary>
        /// Reads the customs value as decimal, so the statement's numeric column must convert to
        /// decimal.
        /// </summary>
        public decimal SelectValorAduanaByIdPedimento(int idPrePedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<decimal>("SelectValorAduanaByIdPedimento", idPrePedimento);
        }

        /// <summary>
        /// Exchange rate as decimal for the pre-declaration.
        /// </summary>
        public decimal GetExchangeRate(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<decimal>("GetExchangeRate", IdPrepedimento);
        }

        /// <summary>
        /// Runs an ST_ statement through Update with the bare id, and drops the row count.
        /// </summary>
        public void ST_ActualizarValoresPartidasXPedimento(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ST_ActualizarValoresPartidasXPedimento", IdPrepedimento);
        }

        /// <summary>
        /// Pedimentos selected for the validation file, using the finder's filters.
        /// </summary>
        public IList<Pedimento> SelectPedimentosForValidationFile(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectPedimentosForValidationFile", param);
        }

        /// <summary>
        /// Pedimentos selected for the opening file, using the finder's filters.
        /// </summary>
        public IList<Pedimento> SelectPedimentosForOpeningFile(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectPedimentosForOpeningFile", param);
        }

        /// <summary>
        /// Returns the entity number as text. SelectNumeroEntidad, further down, returns it as int
        /// from another statement.
        /// </summary>
        public string GetNumeroEntidad(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("GetNumeroEntidad", param);
        }
        /// <summary>
        /// Sends a ContribucionesXPedimentoSAAIM3 and receives one back, carrying the payment form
        /// the statement found.
        /// </summary>
        public ContribucionesXPedimentoSAAIM3 GetIdFormaPagoFromContribucionesXPedimento(ContribucionesXPedimentoSAAIM3 cxp)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ContribucionesXPedimentoSAAIM3>("GetIdFormaPagoFromContribucionesXPedimento", cxp);
        }

        /// <summary>
        /// A31 counterpart of SelectImportExportFormForDischargeReport, taking the same finder
        /// type.
        /// </summary>
        public IList<Pedimento> SelectImportExportFormForA31(DischargeReportModelFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<Pedimento> _Result = mapper.QueryForList<Pedimento>("SelectImportExportFormForA31", param);
            return _Result;
        }

        /// <summary>
        /// Company-based list, filtered by the finder.
        /// </summary>
        public IList<Pedimento> SelectByIdCompanies(PedimentoFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectByIdCompanies", param);
        }

        /// <summary>
        /// Keyed by invoice-detail id, with one ImportPedimentoData per row.
        /// </summary>
        public IList<ImportPedimentoData> GetImportPedimentoData(int IdDetalleFactura)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<ImportPedimentoData>("GetImportPedimentoData", IdDetalleFactura);
        }

        /// <summary>
        /// internal. Uses its own finder and result types rather than Pedimento types.
        /// </summary>
        internal IList<ResultDischarge> RelatedToDischarge(ResultDischargeFinder result_discharge_finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ResultDischarge>("RelatedToDischarge", result_discharge_finder);
        }

        /// <summary>
        /// The fully qualified Mapper name resolves to the same IBatisNet singleton as the short
        /// form used elsewhere.
        /// </summary>
        public IList<Pedimento> SelectPedimentosByFactura(int IdFactura)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectPedimentosByFactura", IdFactura);
        }
        /// <summary>
        /// Marks the pre-declaration as sent through an update keyed by the bare id.
        /// </summary>
        public void UpdateSendToCustomsBroker(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateSendToCustomsBroker", IdPrepedimento);
        }
        /// <summary>
        /// Reads back the sent flag as a bool for the same id used by UpdateSendToCustomsBroker.
        /// </summary>
        public bool SelectEnviadoAA(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectEnviadoAA", IdPrepedimento);
        }
        /// <summary>
        /// Returns finder objects filled from the result rows rather than Pedimento entities.
        /// </summary>
        public IList<PedimentoFinder> SelectPedimentosToSendFiles(PedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PedimentoFinder>("SelectPedimentosToSendFiles", pedimento);
        }
        /// <summary>
        /// Int form of the entity number. Compare GetNumeroEntidad, which returns text.
        /// </summary>
        public int SelectNumeroEntidad(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectNumeroEntidad", IdPrepedimento);
        }

        /// <summary>
        /// Boolean paid-status check from the finder.
        /// </summary>
        public bool SelectValidacionPedimentoPagado(PedimentoFinder pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectValidacionPedimentoPagado", pedimento);
        }

        /// <summary>
        /// Boolean customs-office check from the finder.
        /// </summary>
        public bool SelectValidateAduana(PedimentoFinder Pedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("SelectValidateAduana", Pedimento);
        }

        /// <summary>
        /// Boolean check on the bare id. ModularPedimento, below, writes through a separate
        /// statement.
        /// </summary>
        public bool IsPedimentoModulado(int IdPrepediemnto)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("IsPedimentoModulado", IdPrepediemnto);
        }

        public void ModularPedimento(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ModularPedimento", param);
        }

        /// <summary>
        /// The statement id adds a _Prepedimento suffix to the method name.
        /// LiberarMercanciaEmbarques follows the same rule.
        /// </summary>
        public void LiberarMercanciaFacturas(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("LiberarMercanciaFacturas_Prepedimento", param);
        }

        public void LiberarMercanciaEmbarques(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("LiberarMercanciaEmbarques_Prepedimento", param);
        }

        /// <summary>
        /// Casting to object forces a reference comparison, bypassing any == overload on the
        /// mapper's type. Otherwise it matches the plain check elsewhere. Also runs
        /// SelectObjectPedimento, the id the constructor stores in selectObjectString.
        /// </summary>
        public Pedimento ObetenerPedimentoPorId(int param)
        {
            if ((object)mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("SelectObjectPedimento", param);
        }
        /// <summary>
        /// The statement id starts with a lowercase letter, unlike the method name. Use the literal
        /// exactly when searching the map.
        /// </summary>
        public string GetModoCreacionPedimento(int IdPrepedimento)
        {
            if ((object)mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<string>("getModoCreacionPedimento", IdPrepedimento);
        }
        /// <summary>
        /// A login string is the parameter object, and the result is returned as text.
        /// </summary>
        public string getLoginDateAndHour(string login)
        {
            if ((object)mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<string>("getLoginDateAndHour", login);
        }
        /// <summary>
        /// Writes the capture line from the object. UpdateSoloLineaCaptura, further down, uses a
        /// separate statement on the same type.
        /// </summary>
        public void UpdateLineaCaptura(Pedimento objParam)
        {
            if ((object)mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateLineaCaptura", objParam);
        }
        /// <summary>
        /// One string per row for the pre-declaration id.
        /// </summary>
        public IList<string> GetAcreditacion(int IdPrepedimento)
        {
            if ((object)mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<string>("GetAcreditacion", IdPrepedimento);
        }

        /// <summary>
        /// Returns an int from the statement for the pre-declaration id.
        /// </summary>
        public int GetIdentificadorAP(int IdPrepedimento)
        {
            if ((object)mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("GetIdentificadorAP", IdPrepedimento);
        }

        /// <summary>
        /// Contributions for the pre-declaration, each mapped to ContribucionesXPedimentoSAAIM3.
        /// </summary>
        public IList<ContribucionesXPedimentoSAAIM3> SelectPedimentoFormaDePago0ByIdPrepedimento(int idPrepedimento)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ContribucionesXPedimentoSAAIM3>("SelectPedimentoFormaDePago0ByIdPrepedimento", idPrepedimento);
        }

        /// <summary>
        /// The statement id repeats the method name, DAL suffix included. Compare
        /// GetDataForRegister10DAL, whose statement id is prefixed with Select.
        /// </summary>
        public DataForRegister10 GetDataForRegister10PECADAL(PedimentoFinder objPedimentoR10Finder)
        {
            if ((object)mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<DataForRegister10>("GetDataForRegister10PECADAL", objPedimentoR10Finder);
        }

        /// <summary>
        /// Returns a Pedimento holding the prevalidator code that the statement finds for the
        /// passed object.
        /// </summary>
        public Pedimento GetPrevalidatorCode(Pedimento param)
        {
            if ((object)mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("getPrevalidatorCode", param);
        }

        /// <summary>
        /// The int parameter is the attachment type, and each row is mapped into a Pedimento.
        /// </summary>
        public IList<Pedimento> getTableAttachmentType(int typeAttach)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("getTableAttachmentType", typeAttach);
        }
        
        /// <summary>
        /// Boolean detail check for the pre-declaration id.
        /// </summary>
        public bool HasDetails(int IdPrepedimento)
        {
            if ((object)mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<bool>("HasDetails", IdPrepedimento);
        }

        #region FirmaPago
        /// <summary>
        /// Writes payment signature data carried on the object.
        /// </summary>
        public void ActualizarFirmaPago(Pedimento param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ActualizarFirmaPago", param);
        }
        #endregion FirmaPago
        #region 2014
        /// <summary>
        /// Runs the ST_CrearPartidasXPedimento statement through QueryForList and returns nothing
        /// to the caller. AgruparPartidasXPedimento and LigarPartidasXPedimento take the same
        /// PedimentoParams.
        /// </summary>
        public void GenerarPartidasXPedimento(PedimentoParams p_PedimentoParams)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<int> LstResult = new List<int>();
            LstResult = mapper.QueryForList<int>("ST_CrearPartidasXPedimento", p_PedimentoParams);
        }

        /// <summary>
        /// Grouping step. Like creation, it runs through QueryForList and is void.
        /// </summary>
        public void AgruparPartidasXPedimento(PedimentoParams p_PedimentoParams)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<int> LstResult = new List<int>();
            LstResult = mapper.QueryForList<int>("ST_AgruparPartidasXPedimento", p_PedimentoParams);
        }

        /// <summary>
        /// Linking step. It is the only one of the three that returns the statement's rows, as
        /// PartidaError objects.
        /// </summary>
        public IList<PartidaError> LigarPartidasXPedimento(PedimentoParams p_PedimentoParams)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<PartidaError> LstResult = new List<PartidaError>();
            LstResult = mapper.QueryForList<PartidaError>("ST_LigarPartidasXPedimento", p_PedimentoParams);
            return LstResult;
        }
        #endregion 2014

        /// <summary>
        /// Separate statement from SelectPedimentoByIdPatenteIdAduana, despite the similar name and
        /// identical finder type.
        /// </summary>
        public IList<Pedimento> SelectPedimentoPorIdPatenteIdAduana(PedimentoFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectPedimentoPorIdPatenteIdAduana", finder); 
        }

        #region 2014
        /// <summary>
        /// Returns Register505 rows from a bare id, using a statement separate from
        /// GetDataForRegister505.
        /// </summary>
        public IList<Register505> GetDataForRegisterT505(int idPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Register505>("SelectRegisterT505", idPrepedimento);
        }
        #endregion 2014

        #region Pedimentos

        /// <summary>
        /// The only method here that calls mapper.Delete. The header is removed by its bare id.
        /// </summary>
        public void DeleteDataMassLoading_PrepedimentoHeader(int IdDataMassLoading_PrepedimentoHeader)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeleteDataMassLoading_PrepedimentoHeader", IdDataMassLoading_PrepedimentoHeader);
        }

        /// <summary>
        /// Returns a single string. How the id and status are combined in it is decided by the SQL.
        /// The statement id drops the underscores the method name has.
        /// </summary>
        public string SelectIdPrepedimentoAndStatusByNumeroPedimento_Patente_AduanaSeccion(DataMassLoading_Partidas Obj_DataMassLoading_Partidas)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectIdPrepedimentoAndStatusByNumeroPedimentoPatenteAduanaSeccion", Obj_DataMassLoading_Partidas);
        }

        #endregion

        #region DataMassLoading_PrepedimentoHeader

        /// <summary>
        /// Headers for a processing file, using the id carried on the passed object.
        /// </summary>
        public IList<DataMassLoading_PrepedimentoHeader> SelectDMLPrepedimentoHeaderByIdProcessingFile(DataMassLoading_PrepedimentoHeader objDML)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<DataMassLoading_PrepedimentoHeader>("SelectDMLPrepedimentoHeaderByIdProcessingFile", objDML);
        }

        /// <summary>
        /// The pre-built instance is replaced by the query result. Callers get whatever
        /// QueryForObject yields, not a guaranteed empty object.
        /// </summary>
        public DataMassLoading_PrepedimentoHeader SelectDataMassLoading_PrepedimentoHeader(DataMassLoading_PrepedimentoHeader obj)
        {
            DataMassLoading_PrepedimentoHeader _obj = new DataMassLoading_PrepedimentoHeader();
            if (mapper == null)
                mapper = Mapper.Instance();
            return _obj = mapper.QueryForObject<DataMassLoading_PrepedimentoHeader>("SelectDataMassLoading_PrepedimentoHeader", obj);
        }

        /// <summary>
        /// Writes the header fields from the passed object.
        /// </summary>
        public void UpdateDataMassLoading_PrepedimentoHeader(DataMassLoading_PrepedimentoHeader obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateDataMassLoading_PrepedimentoHeader", obj);
        }
        #endregion
        /// <summary>
        /// A bare code string is the parameter object, and an int id is returned.
        /// </summary>
        public int SelectClavePedimentobyCode(string code)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectClavePedimentobyCode", code);
        }

        /// <summary>
        /// Int id of the rectified pedimento, from fields on the object.
        /// </summary>
        public int SelectIdPedimentoRetificado(Pedimento obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdPedimentoRetificado", obj);
        }

        /// <summary>
        /// Returns an int from the statement rather than a bool.
        /// </summary>
        public int ExistPedimentoDTML(Pedimento obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("ExistPedimentoDTML", obj);
        }

        #region Incrementables
        /// <summary>
        /// Returns a Pedimento carrying incrementable values computed by the statement from the
        /// passed object.
        /// </summary>
        public Pedimento CalcularIncrementablesXPedimento(Pedimento obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("CalcularIncrementablesXPedimento", obj);
        }
        #endregion
        #region Descargos de pedimento
        /// <summary>
        /// Pre-declarations eligible for R1 creation, filtered by the finder.
        /// </summary>
        public IList<Pedimento> SelectPrepedimentoForCreateR1(PedimentoFinder objPedimentoFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("SelectPrepedimentoForCreateR1",objPedimentoFinder);
        }
        #endregion
        /// <summary>
        /// Takes an invoice-log object and returns FacturasLite rows.
        /// </summary>
        public IList<FacturasLite> GetIdFacturasRelPedimentosByIdPrepedimento(FacturasLogRK objFacturasLogRK)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<FacturasLite>("GetIdFacturasRelPedimentosByIdPrepedimento", objFacturasLogRK);
        }
        #region Rectificaciones
        /// <summary>
        /// Boolean virtual-pedimento check on the bare id.
        /// </summary>
        public bool IsVirtual(int IdPedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsVirtual", IdPedimento);
        }

        /// <summary>
        /// Reads header values. UpdateHeaderValues writes them back, and ResetHeaderValues restores
        /// them by id.
        /// </summary>
        public Pedimento SelectHeaderValues(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("SelectHeaderValues",IdPrepedimento);
        }

        /// <summary>
        /// Boolean check on the bare id. It sits beside the header update and reset methods.
        /// </summary>
        public bool WasManuallyEdited(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("WasManuallyEdited", IdPrepedimento);
        }

        /// <summary>
        /// Writes the header fields carried on the object.
        /// </summary>
        public void UpdateHeaderValues(Pedimento objParam)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateHeaderValues", objParam);
        }

        /// <summary>
        /// Resets header values by id alone, so nothing from the caller is written.
        /// </summary>
        public void ResetHeaderValues(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ResetHeaderValues", IdPrepedimento);
        }

        /// <summary>
        /// Returns the rectification id the statement chooses for an original pedimento id.
        /// </summary>
        public int ChooseRectification(int IdPedimentoOriginal)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<int>("ChooseRectification", IdPedimentoOriginal);
        }
        #endregion Rectificaciones

        #region Payroll
        /// <summary>
        /// Single Pedimento holding the oldest discharge payment date for the pre-declaration.
        /// </summary>
        public Pedimento SelectFechaPagoPedimentoDescargoMasAntiguo(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("SelectFechaPagoPedimentoDescargoMasAntiguo", IdPrepedimento);
        }
        #endregion
        #region Descargo
        /// <summary>
        /// Boolean discharge-existence check on the bare id.
        /// </summary>
        public bool ExistePedimentoDescargo(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ExistePedimentoDescargo", IdPrepedimento);
        }
        #endregion

        #region Pedimento Parte II
        /// <summary>
        /// Boolean Part II check on the bare id.
        /// </summary>
        public bool IsPedimentoParteII(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsPedimentoParteII", IdPrepedimento);
        }
        #endregion /Pedimento Parte II
        #region 2015
        /// <summary>
        /// Single Pedimento, read with QueryForObject, even though the name resembles the list
        /// method SelectPedimentoByNumeroPatenteAduana.
        /// </summary>
        public Pedimento SelectPedimentoByNumeroPatenteIdAduanaDML(PedimentoFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("SelectPedimentoByNumeroPatenteIdAduanaDML", finder);
        }

        /// <summary>
        /// The int parameter is the company, and one Pedimento is mapped per row.
        /// </summary>
        public IList<Pedimento> PedimentosNoPagadosXCompania(int param)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<Pedimento>("PedimentosNoPagadosXCompania", param);
        }

        /// <summary>
        /// Returns an int location id for the pedimento id.
        /// </summary>
        public int SelectIdUbicacionByPedimento(int idPedimento)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForObject<int>("SelectIdUbicacionByPedimento", idPedimento);
        }
        #endregion
        #region DML (Optimizado)
        /// <summary>
        /// Int id for the invoice-to-form link, from the finder.
        /// </summary>
        public int SelectIdPedimentoToDMLInvoiceXImportExportForm(PedimentoFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdPedimentoToDMLInvoiceXImportExportForm", finder);
        }
        #endregion
        #region WLSWS
        /// <summary>
        /// ObjectWS list filtered by operation type.
        /// </summary>
        public IList<ObjectWS> GetListPedimentoByOperationType(PedimentoFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("GetListPedimentoByOperationType", finder);
        }

        /// <summary>
        /// ObjectWS list filtered by pedimento type. Same finder type as the method above.
        /// </summary>
        public IList<ObjectWS> GetListPedimentoByPedimentType(PedimentoFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("GetListPedimentoByPedimentType", finder);
        }
        #endregion

        #region FlujoPedimentoEN
        /// <summary>
        /// Keyed by partial-shipment detail id.
        /// </summary>
        public IList<Pedimento> ObtenerPedimetosXIdPartialShipment(int IdPartialShipmentDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("ObtenerPedimetosXIdPartialShipment", IdPartialShipmentDetail);
        }
        #endregion

        /// <summary>
        /// Recomputes the gross weight in the header through an update by id.
        /// </summary>
        public void ActualizaPesoBrutoCabeceraPrepedimento(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ActualizaPesoBrutoCabeceraPrepedimento", IdPrepedimento);
        }

        /// <summary>
        /// Recomputes the package count in the header through an update by id. GetBultosPedimento,
        /// below, reads a package count back.
        /// </summary>
        public void ActualizaBultosCabeceraPrepedimento(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ActualizaBultosCabeceraPrepedimento", IdPrepedimento);
        }

        /// <summary>
        /// Int package count for the pre-declaration.
        /// </summary>
        public int GetBultosPedimento(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("GetBultosPedimento", IdPrepedimento);
        }

        /// <summary>
        /// Separate statement from UpdateLineaCaptura, using the same object type.
        /// </summary>
        public void UpdateSoloLineaCaptura(Pedimento objParam)
        {
            if ((object)mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateSoloLineaCaptura", objParam);
        }

        #region ConsolidadoPrePark
        /// <summary>
        /// Boolean check on the bare id.
        /// </summary>
        public bool ConsolidadoConRemesas(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("ConsolidadoConRemesas", IdPrepedimento);
        }
        #endregion
        /// <summary>
        /// The statement returns text, which Convert.ToInt16 turns into a short before it widens to
        /// int. For example, "3" gives 3 and a null string gives 0. Non-numeric text throws
        /// FormatException, and values outside -32768 to 32767 throw OverflowException.
        /// </summary>
        public int ObenerTipoOperacionByNumeroPedimentoAduanaPatente(PedimentoFinder objParam)
        {
            if ((object)mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return Convert.ToInt16(mapper.QueryForObject<string>("ObenerTipoOperacionByNumeroPedimentoAduanaPatente", objParam));
        }
        #region DataMassLoading
        /// <summary>
        /// Rectified keys as a list of Pedimento for the pre-declaration id.
        /// </summary>
        public IList<Pedimento> ConsultarClavePedimentoRectificado(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("ConsultarClavePedimentoRectificado", IdPrepedimento);
        }

        /// <summary>
        /// A key string is the parameter object, and its int id is returned. Compare
        /// SelectClavePedimentobyCode, which takes a string through another statement.
        /// </summary>
        public int ObtenerIdClavePedimento(string Clave)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("ObtenerIdClavePedimento", Clave);
        }
        #endregion

        #region SERVICIOS
        /// <summary>
        /// Mirror-pedimento ObjectWS projection, filtered by the finder.
        /// </summary>
        public IList<ObjectWS> SelectPedimentoEspejoWS(PedimentoFinder objPedimentoFinder)
        {
            if (mapper == null)
            {
                mapper = Mapper.Instance();
            }
            return mapper.QueryForList<ObjectWS>("SelectPedimentoEspejoWS", objPedimentoFinder);
        }
        #endregion

        #region SummaryPartialsForReportDAO
        /// <summary>
        /// List filtered by the fields on the passed Pedimento.
        /// </summary>
        public IList<Pedimento> GetListPedimentos(Pedimento obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<Pedimento>("GetListPedimentos", obj);
        }
        #endregion

        /// <summary>
        /// Shipment counterpart of the invoice and remesa DataSet queries, also using
        /// QueryForDataSet.
        /// </summary>
        public System.Data.DataSet ConsultarDetalleParaPrepedimentoXEmbarque(PedimentoParams p_PedimentoParams)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return QueryForDataSet("ST_ConsultarDetalleParaPrepedimentoXEmbarque", p_PedimentoParams);
        }

        /// <summary>
        /// Single Pedimento for the pre-declaration id. GetPedimentoDataForMV, below, uses another
        /// statement.
        /// </summary>
        public Pedimento GetPedimentoData(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("GetPedimentoData", IdPrepedimento);
        }
        /// <summary>
        /// MV counterpart of GetPedimentoData, with the same id parameter and result type.
        /// </summary>
        public Pedimento GetPedimentoDataForMV(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<Pedimento>("GetPedimentoDataForMV", IdPrepedimento);
        }
    }
}
