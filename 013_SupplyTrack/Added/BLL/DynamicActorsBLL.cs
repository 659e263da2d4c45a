// Written for the build: business logic of DynamicActors over DynamicActorsDAL, with the members its callers use. Each
// Select_<Actor>_<Code>_<Document> gives the users who play that dynamic actor on a document: it runs the statement
// of the same name with the document type and id (DynamicActorsEngine calls them).
using System.Collections.Generic;
using Brimelor.Shared.Enums;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// The finder type is DynamicActorsFinder. Each query below fills only the finder fields its
    /// statement needs and leaves the rest at their defaults.
    /// </summary>
    public class DynamicActorsBLL : GenericBLL<DynamicActors, DynamicActorsDAL, int, DynamicActorsFinder>
    {
        public DynamicActorsBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Builds a new DynamicActorsDAL on the inherited mapper at every access, so each method
        /// call gets its own DAL and nothing is cached between calls.
        /// </summary>
        private DynamicActorsDAL Dal { get { return new DynamicActorsDAL() { Map = mapper }; } }

        /// <summary>
        /// The enum is cast to its int value for IdDocumentType, and the inherited culture field
        /// goes along in the finder. No specific document id is set.
        /// </summary>
        public IList<DynamicActors> SelectDynamicActorsByDocument(DocumentGeneralType documentType)
        {
            return Dal.SelectDynamicActorsByDocument(new DynamicActorsFinder() { IdDocumentType = (int)documentType, Culture = culture });
        }

        /// <summary>
        /// Uses the same finder as SelectDynamicActorsByDocument, but the DAL returns one
        /// DynamicActors instead of a list.
        /// </summary>
        public DynamicActors SelectDynamicActorDefaultByDocument(DocumentGeneralType documentType)
        {
            return Dal.SelectDynamicActorDefaultByDocument(new DynamicActorsFinder() { IdDocumentType = (int)documentType, Culture = culture });
        }

        /// <summary>
        /// Forwards the caller's finder untouched, so the caller must set every field the statement
        /// filters on.
        /// </summary>
        public IList<DynamicActors> SelectDynamicActorsByDisplayAndDoc(DynamicActorsFinder finder)
        {
            return Dal.SelectDynamicActorsByDisplayAndDoc(finder);
        }

        /// <summary>
        /// Shared by all the one-line actor queries. Its finder carries only IdDocumentType and
        /// IdDocument, without the culture that the two document-level lookups above pass.
        /// </summary>
        private IList<User> SelectActors(string statement, DocumentGeneralType documentType, int idDocument)
        {
            return Dal.SelectStatement(statement, new DynamicActorsFinder() { IdDocumentType = (int)documentType, IdDocument = idDocument });
        }

        /// <summary>
        /// Takes no document id and does not go through SelectActors. Its finder carries only
        /// IdDocumentType, so IdDocument stays at its default and the statement can only depend on
        /// the type.
        /// </summary>
        public IList<User> Select_SupervisorTransportacionCompania_CNYTRS_USERSD(DocumentGeneralType documentType)
        {
            return Dal.SelectStatement("Select_SupervisorTransportacionCompania_CNYTRS_USERSD", new DynamicActorsFinder() { IdDocumentType = (int)documentType });
        }

        /// <summary>
        /// Keyed by neither document type nor id. The finder carries IdSupplierCustomer, passed
        /// through as null when absent, and IdMilestoneConfig.
        /// </summary>
        public IList<User> Select_SinRelacionDocumentos_UNREDO_RCNFMT(int? idSupplierCustomer, int idMilestoneConfig)
        {
            return Dal.SelectStatement("Select_SinRelacionDocumentos_UNREDO_RCNFMT", new DynamicActorsFinder() { IdSupplierCustomer = idSupplierCustomer, IdMilestoneConfig = idMilestoneConfig });
        }

        /// <summary>
        /// From here on every method has the same one-line form. The string literal, not the method
        /// name, is what reaches the DAL, so a new or renamed method must repeat its own name
        /// exactly in the literal.
        /// </summary>
        public IList<User> Select_AdministradorAlmaceTransportista_CARWHM_REMMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_AdministradorAlmaceTransportista_CARWHM_REMMAT", documentType, idDocument); }
        /// <summary>
        /// The list is kept in ordinal order of method names, uppercase before lowercase, which is
        /// why the AdministradorAlmaceTransportista query sorts ahead of this one.
        /// </summary>
        public IList<User> Select_AdministradorAlmacenAgenteAduanal_CBRWHM_REMMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_AdministradorAlmacenAgenteAduanal_CBRWHM_REMMAT", documentType, idDocument); }
        public IList<User> Select_AdministradorAlmacenCompania_CNYWHM_REMMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_AdministradorAlmacenCompania_CNYWHM_REMMAT", documentType, idDocument); }
        /// <summary>
        /// documentType and idDocument are passed unchanged. Nothing here checks that the id
        /// belongs to the given type or rejects zero or negative ids.
        /// </summary>
        public IList<User> Select_AdministradorProduccionCompania_CNYPNM_CNFMOD(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_AdministradorProduccionCompania_CNYPNM_CNFMOD", documentType, idDocument); }
        public IList<User> Select_AdministradorProveedorAlmacen_WCNMNG_REMMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_AdministradorProveedorAlmacen_WCNMNG_REMMAT", documentType, idDocument); }
        /// <summary>
        /// The four Almacenista queries share one suffix but differ by party. Each is still its own
        /// statement, so a change to one leaves the others untouched.
        /// </summary>
        public IList<User> Select_AlmacenistaAgenteAduanal_CBRWAN_RECMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_AlmacenistaAgenteAduanal_CBRWAN_RECMAT", documentType, idDocument); }
        public IList<User> Select_AlmacenistaCompania_CNYWAN_RECMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_AlmacenistaCompania_CNYWAN_RECMAT", documentType, idDocument); }
        public IList<User> Select_AlmacenistaProveedorAlmacen_WCNWAN_RECMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_AlmacenistaProveedorAlmacen_WCNWAN_RECMAT", documentType, idDocument); }
        public IList<User> Select_AlmacenistaTransportista_CARWAN_RECMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_AlmacenistaTransportista_CARWAN_RECMAT", documentType, idDocument); }
        /// <summary>
        /// The Caseta group reuses the RECMAT suffix of the Almacenista group, again with a
        /// separate statement per party.
        /// </summary>
        public IList<User> Select_CasetaAgenteAduanal_CBRGUH_RECMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CasetaAgenteAduanal_CBRGUH_RECMAT", documentType, idDocument); }
        public IList<User> Select_CasetaCompania_CNYGUH_RECMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CasetaCompania_CNYGUH_RECMAT", documentType, idDocument); }
        public IList<User> Select_CasetaProveedorAlmacen_WCNGUH_RECMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CasetaProveedorAlmacen_WCNGUH_RECMAT", documentType, idDocument); }
        public IList<User> Select_CasetaTransportista_CARGUH_RECMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CasetaTransportista_CARGUH_RECMAT", documentType, idDocument); }
        /// <summary>
        /// One actor prefix with two suffixes: CLIOUT and COIMOU are separate statements, so the
        /// users returned for a document can differ between them.
        /// </summary>
        public IList<User> Select_CompradorCliente_CMRBUY_CLIOUT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CompradorCliente_CMRBUY_CLIOUT", documentType, idDocument); }
        public IList<User> Select_CompradorCliente_CMRBUY_COIMOU(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CompradorCliente_CMRBUY_COIMOU", documentType, idDocument); }
        /// <summary>
        /// CompradorCompania has six variants, one per suffix, and they are not aliases of each
        /// other.
        /// </summary>
        public IList<User> Select_CompradorCompania_CNYBUY_CNFNPA(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CompradorCompania_CNYBUY_CNFNPA", documentType, idDocument); }
        public IList<User> Select_CompradorCompania_CNYBUY_HEAPIN(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CompradorCompania_CNYBUY_HEAPIN", documentType, idDocument); }
        public IList<User> Select_CompradorCompania_CNYBUY_HEAPOR(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CompradorCompania_CNYBUY_HEAPOR", documentType, idDocument); }
        public IList<User> Select_CompradorCompania_CNYBUY_HEAQUO(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CompradorCompania_CNYBUY_HEAQUO", documentType, idDocument); }
        public IList<User> Select_CompradorCompania_CNYBUY_LOGSER(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CompradorCompania_CNYBUY_LOGSER", documentType, idDocument); }
        public IList<User> Select_CompradorCompania_CNYBUY_NUMSER(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CompradorCompania_CNYBUY_NUMSER", documentType, idDocument); }
        /// <summary>
        /// The only CuentasPorPagarCliente query. It shares the CLIOUT suffix with
        /// CompradorCliente, PlaneadorCliente and SupervisorImpoExpoCliente.
        /// </summary>
        public IList<User> Select_CuentasPorPagarCliente_CMRACP_CLIOUT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_CuentasPorPagarCliente_CMRACP_CLIOUT", documentType, idDocument); }
        /// <summary>
        /// GerenteLogisticaCompania has an EXPORT and an OWNER variant. Both take the same
        /// parameters and differ only in the statement run.
        /// </summary>
        public IList<User> Select_GerenteLogisticaCompania_CNYLGM_EXPORT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_GerenteLogisticaCompania_CNYLGM_EXPORT", documentType, idDocument); }
        public IList<User> Select_GerenteLogisticaCompania_CNYLGM_OWNER(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_GerenteLogisticaCompania_CNYLGM_OWNER", documentType, idDocument); }
        /// <summary>
        /// The OWNMAT suffix also appears under SupervisorImpoExpoCompania, but as a separate
        /// statement.
        /// </summary>
        public IList<User> Select_IngenieriaProductoCompania_CNYPRE_OWNMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_IngenieriaProductoCompania_CNYPRE_OWNMAT", documentType, idDocument); }
        public IList<User> Select_PlaneadorCliente_CMRPLN_CLIOUT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_PlaneadorCliente_CMRPLN_CLIOUT", documentType, idDocument); }
        /// <summary>
        /// CNFNPA also appears under CompradorCompania; the two actors run different statements for
        /// it.
        /// </summary>
        public IList<User> Select_PlaneadorCompania_CNYPLN_CNFNPA(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_PlaneadorCompania_CNYPLN_CNFNPA", documentType, idDocument); }
        /// <summary>
        /// ServicioClienteAgenteAduanal has four suffixes, including REMMAT, which the
        /// Administrador group above also uses.
        /// </summary>
        public IList<User> Select_ServicioClienteAgenteAduanal_CBRCSV_ENTAAD(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteAgenteAduanal_CBRCSV_ENTAAD", documentType, idDocument); }
        public IList<User> Select_ServicioClienteAgenteAduanal_CBRCSV_ENTDES(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteAgenteAduanal_CBRCSV_ENTDES", documentType, idDocument); }
        public IList<User> Select_ServicioClienteAgenteAduanal_CBRCSV_REMMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteAgenteAduanal_CBRCSV_REMMAT", documentType, idDocument); }
        public IList<User> Select_ServicioClienteAgenteAduanal_CBRCSV_SPRSRV(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteAgenteAduanal_CBRCSV_SPRSRV", documentType, idDocument); }
        /// <summary>
        /// The two Aseguradora queries differ only in suffix. ENTINS recurs under
        /// SupervisorFacturacionAseguradora.
        /// </summary>
        public IList<User> Select_ServicioClienteAseguradora_INSCSV_ENTINS(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteAseguradora_INSCSV_ENTINS", documentType, idDocument); }
        public IList<User> Select_ServicioClienteAseguradora_INSCSV_ENTSPR(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteAseguradora_INSCSV_ENTSPR", documentType, idDocument); }
        /// <summary>
        /// HEASOR and NUMMDL appear here and again under VendedorCompania, each pairing with its
        /// own statement.
        /// </summary>
        public IList<User> Select_ServicioClienteCompania_CNYCSV_HEASOR(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteCompania_CNYCSV_HEASOR", documentType, idDocument); }
        public IList<User> Select_ServicioClienteCompania_CNYCSV_NUMMDL(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteCompania_CNYCSV_NUMMDL", documentType, idDocument); }
        /// <summary>
        /// SPRSRV is shared by this group, ServicioClienteAgenteAduanal and
        /// ServicioClienteTransportista.
        /// </summary>
        public IList<User> Select_ServicioClienteProveedorAlmacen_WCNCSV_ENTALM(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteProveedorAlmacen_WCNCSV_ENTALM", documentType, idDocument); }
        public IList<User> Select_ServicioClienteProveedorAlmacen_WCNCSV_SPRSRV(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteProveedorAlmacen_WCNCSV_SPRSRV", documentType, idDocument); }
        /// <summary>
        /// ServicioClienteProveedor is the largest family here, with eight suffixes, and none of
        /// them falls back to another.
        /// </summary>
        public IList<User> Select_ServicioClienteProveedor_SPRCSV_ITAFEX(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteProveedor_SPRCSV_ITAFEX", documentType, idDocument); }
        public IList<User> Select_ServicioClienteProveedor_SPRCSV_ITCEEX(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteProveedor_SPRCSV_ITCEEX", documentType, idDocument); }
        public IList<User> Select_ServicioClienteProveedor_SPRCSV_ITMINV(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteProveedor_SPRCSV_ITMINV", documentType, idDocument); }
        public IList<User> Select_ServicioClienteProveedor_SPRCSV_ITMMMI(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteProveedor_SPRCSV_ITMMMI", documentType, idDocument); }
        public IList<User> Select_ServicioClienteProveedor_SPRCSV_ITMREL(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteProveedor_SPRCSV_ITMREL", documentType, idDocument); }
        public IList<User> Select_ServicioClienteProveedor_SPRCSV_ITPOSE(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteProveedor_SPRCSV_ITPOSE", documentType, idDocument); }
        /// <summary>
        /// PAXPRO also appears under SupervisorEmbarquesProveedor and
        /// SupervisorTransporteProveedor.
        /// </summary>
        public IList<User> Select_ServicioClienteProveedor_SPRCSV_PAXPRO(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteProveedor_SPRCSV_PAXPRO", documentType, idDocument); }
        public IList<User> Select_ServicioClienteProveedor_SPRCSV_SCPPO(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteProveedor_SPRCSV_SCPPO", documentType, idDocument); }
        /// <summary>
        /// CARSEL and SPRCAR recur under SupervisorOperacionesTransportista.
        /// </summary>
        public IList<User> Select_ServicioClienteTransportista_CARCSV_CARSEL(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteTransportista_CARCSV_CARSEL", documentType, idDocument); }
        public IList<User> Select_ServicioClienteTransportista_CARCSV_CARUSR(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteTransportista_CARCSV_CARUSR", documentType, idDocument); }
        public IList<User> Select_ServicioClienteTransportista_CARCSV_SPRCAR(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteTransportista_CARCSV_SPRCAR", documentType, idDocument); }
        public IList<User> Select_ServicioClienteTransportista_CARCSV_SPRSRV(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_ServicioClienteTransportista_CARCSV_SPRSRV", documentType, idDocument); }
        /// <summary>
        /// USERSD is also the suffix of the type-only SupervisorTransportacionCompania query above.
        /// This one, though, takes a document id and goes through SelectActors like the rest.
        /// </summary>
        public IList<User> Select_SupervisorEmbarquesCompania_CNYSHS_USERSD(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorEmbarquesCompania_CNYSHS_USERSD", documentType, idDocument); }
        /// <summary>
        /// MATINV appears here and again under SupervisorTransporteProveedor.
        /// </summary>
        public IList<User> Select_SupervisorEmbarquesProveedor_SPRSHS_MAEXAF(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorEmbarquesProveedor_SPRSHS_MAEXAF", documentType, idDocument); }
        public IList<User> Select_SupervisorEmbarquesProveedor_SPRSHS_MAEXCO(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorEmbarquesProveedor_SPRSHS_MAEXCO", documentType, idDocument); }
        public IList<User> Select_SupervisorEmbarquesProveedor_SPRSHS_MATINV(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorEmbarquesProveedor_SPRSHS_MATINV", documentType, idDocument); }
        public IList<User> Select_SupervisorEmbarquesProveedor_SPRSHS_PAXPRO(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorEmbarquesProveedor_SPRSHS_PAXPRO", documentType, idDocument); }
        /// <summary>
        /// The four SupervisorFacturacion queries cover different parties, each with its own
        /// suffix. ENTAAD is shared with ServicioClienteAgenteAduanal.
        /// </summary>
        public IList<User> Select_SupervisorFacturacionAgenteAduanal_CBRBLS_ENTAAD(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorFacturacionAgenteAduanal_CBRBLS_ENTAAD", documentType, idDocument); }
        public IList<User> Select_SupervisorFacturacionAseguradora_INSBLS_ENTINS(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorFacturacionAseguradora_INSBLS_ENTINS", documentType, idDocument); }
        public IList<User> Select_SupervisorFacturacionProveedorAlmacen_WCNBLS_ENTALM(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorFacturacionProveedorAlmacen_WCNBLS_ENTALM", documentType, idDocument); }
        public IList<User> Select_SupervisorFacturacionTransportista_CARBLS_ENTTRA(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorFacturacionTransportista_CARBLS_ENTTRA", documentType, idDocument); }
        /// <summary>
        /// The only SupervisorFinanzasCompania query, with a suffix used nowhere else in this
        /// class.
        /// </summary>
        public IList<User> Select_SupervisorFinanzasCompania_CNYFIS_USERCR(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorFinanzasCompania_CNYFIS_USERCR", documentType, idDocument); }
        /// <summary>
        /// SupervisorImpoExpo has a Cliente pair and a Compania trio. The party in the name and the
        /// suffix together pick the statement.
        /// </summary>
        public IList<User> Select_SupervisorImpoExpoCliente_CMRIES_CLIOUT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorImpoExpoCliente_CMRIES_CLIOUT", documentType, idDocument); }
        public IList<User> Select_SupervisorImpoExpoCliente_CMRIES_IMPOUT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorImpoExpoCliente_CMRIES_IMPOUT", documentType, idDocument); }
        public IList<User> Select_SupervisorImpoExpoCompania_CNYIES_COROUT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorImpoExpoCompania_CNYIES_COROUT", documentType, idDocument); }
        public IList<User> Select_SupervisorImpoExpoCompania_CNYIES_INVIEX(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorImpoExpoCompania_CNYIES_INVIEX", documentType, idDocument); }
        public IList<User> Select_SupervisorImpoExpoCompania_CNYIES_OWNMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorImpoExpoCompania_CNYIES_OWNMAT", documentType, idDocument); }
        /// <summary>
        /// ENTDES is shared with the ServicioClienteAgenteAduanal query of the same suffix.
        /// </summary>
        public IList<User> Select_SupervisorOperacionesAgenteAduanal_CBROPS_ENTDES(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorOperacionesAgenteAduanal_CBROPS_ENTDES", documentType, idDocument); }
        public IList<User> Select_SupervisorOperacionesTransportista_CAROPS_CARSEL(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorOperacionesTransportista_CAROPS_CARSEL", documentType, idDocument); }
        /// <summary>
        /// ENTCAR occurs only here.
        /// </summary>
        public IList<User> Select_SupervisorOperacionesTransportista_CAROPS_ENTCAR(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorOperacionesTransportista_CAROPS_ENTCAR", documentType, idDocument); }
        public IList<User> Select_SupervisorOperacionesTransportista_CAROPS_SPRCAR(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorOperacionesTransportista_CAROPS_SPRCAR", documentType, idDocument); }
        /// <summary>
        /// These three SupervisorTransportacionCompania variants take a document id, unlike the
        /// USERSD variant above, which takes only the type.
        /// </summary>
        public IList<User> Select_SupervisorTransportacionCompania_CNYTRS_MODTBL(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorTransportacionCompania_CNYTRS_MODTBL", documentType, idDocument); }
        public IList<User> Select_SupervisorTransportacionCompania_CNYTRS_MODTCR(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorTransportacionCompania_CNYTRS_MODTCR", documentType, idDocument); }
        public IList<User> Select_SupervisorTransportacionCompania_CNYTRS_MODTTD(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorTransportacionCompania_CNYTRS_MODTTD", documentType, idDocument); }
        /// <summary>
        /// SupervisorTransporteProveedor is a separate actor from SupervisorTransportacionCompania;
        /// the names sort apart and call separate statements.
        /// </summary>
        public IList<User> Select_SupervisorTransporteProveedor_SPRTRS_MATINV(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorTransporteProveedor_SPRTRS_MATINV", documentType, idDocument); }
        public IList<User> Select_SupervisorTransporteProveedor_SPRTRS_PAXPRO(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorTransporteProveedor_SPRTRS_PAXPRO", documentType, idDocument); }
        public IList<User> Select_SupervisorTransporteProveedor_SPRTRS_USRMAT(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_SupervisorTransporteProveedor_SPRTRS_USRMAT", documentType, idDocument); }
        /// <summary>
        /// A new actor query goes in at its ordinal place by name, in the same one-line form, with
        /// its name repeated in the literal.
        /// </summary>
        public IList<User> Select_VendedorCompania_CNYSEL_HEASOR(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_VendedorCompania_CNYSEL_HEASOR", documentType, idDocument); }
        /// <summary>
        /// The users are returned as the DAL gives them, with no filtering or copying here.
        /// </summary>
        public IList<User> Select_VendedorCompania_CNYSEL_NUMMDL(DocumentGeneralType documentType, int idDocument) { return SelectActors("Select_VendedorCompania_CNYSEL_NUMMDL", documentType, idDocument); }
    }
}
