/*
 * Works out which users count as recipients for a dynamic actor code, using a document or a
 * milestone configuration that the engine is bound to when it is built. The document constructor
 * stores a document type and id taken from DocumentInfo. The milestone constructor stores a
 * milestone configuration id and an optional supplier/customer id. All evaluators read these
 * readonly fields. EvalRecipients picks one private evaluator per code, and that evaluator
 * switches on the stored document type to call a query on DynamicActorsBLL. Some cases first turn
 * a detail-row id into its header id, and some retry with a second query when the first returns
 * nothing. The chosen query's list replaces the output through a ref parameter, so an unmatched
 * code or document type returns the initial empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using Brimelor.Shared.Enums;

namespace SupplyTrack.Objects
{
    public class DynamicActorsEngine
    {

        /// <summary>
        /// Document id taken from DocumentInfo.IdDocumentParent. Only the document constructor sets
        /// it. For an engine built from a milestone configuration it stays null, so every
        /// document-based evaluator skips its switch; CNYCSV throws a DataException instead.
        /// </summary>
        private readonly int? IdDocument;
        /// <summary>
        /// Stays at -1 when the document constructor is used. The UNREDO_RCNFMT evaluator then
        /// fails its greater-than-zero test and returns no users for document-bound engines.
        /// </summary>
        private readonly int IdMilestoneConfig = -1;
        /// <summary>
        /// Document type taken from DocumentInfo.DocTypeParent. Each evaluator casts it to the
        /// non-nullable enum, and that cast throws InvalidOperationException when it has no value.
        /// The evaluators therefore depend on it having a value whenever IdDocument is not null.
        /// </summary>
        private readonly DocumentGeneralType? Enum_DocumentGeneralType;
        private readonly string ExceptionMessage = string.Empty;
        private DynamicActors.DynamicActorsCodes Global_DynamicActorsCodes;
        /// <summary>
        /// Supplier/customer filter for the UNREDO_RCNFMT query. After the milestone constructor it
        /// holds either null or a positive id, never zero or a negative number.
        /// </summary>
        private int? IdSupplierCustomer;

        private DAL.DynamicActorsDAL Dal_DynamicActors = new DAL.DynamicActorsDAL();
        /// <summary>
        /// Shared business-layer object that every evaluator sends its recipient queries through.
        /// It is built with a fresh LoginInfo, not with the li field below.
        /// </summary>
        private BLL.DynamicActorsBLL BLL_DynamicActors = new BLL.DynamicActorsBLL(new LoginInfo());
        /// <summary>
        /// Current login context. It is passed to the detail-lookup BLLs that translate detail ids
        /// into header ids. Field initializers run before constructor bodies, so li is already set
        /// when the document constructor uses it.
        /// </summary>
        private LoginInfo li = LoginInfo.CurrentLoginInfo;


        /// <summary>
        /// Binds the engine to one document. The arguments are not stored as given: the values
        /// DocumentInfo exposes as DocTypeParent and IdDocumentParent are kept, and those are what
        /// the evaluators send to the queries.
        /// </summary>
        public DynamicActorsEngine(int p_IdDocument, DocumentGeneralType p_DocumentTypeCode)
        {
            // DocumentInfo is built from the caller's type and id. From here on, only its two
            // resolved properties feed the engine's state.
            var di = new DocumentInfo(p_DocumentTypeCode, p_IdDocument);
            var bll = new BLL.DocumentTypeBLL(li);

            // Assignment comes before the checks, so the checks below test the resolved values,
            // not the raw constructor arguments.
            Enum_DocumentGeneralType = di.DocTypeParent;
            IdDocument = di.IdDocumentParent;

            // A positive id must come with a specific type. For example, a resolved id of 42 with
            // type DEFAULT throws here. If IdDocument is null, the lifted comparison is false, so
            // this check cannot throw.
            if (IdDocument > 0 && Enum_DocumentGeneralType == DocumentGeneralType.DEFAULT)
                throw new DataException("The Document Identifier (Id_Document) requires add the Document Code (DocumentTypeCode) to constructor");
            // A negative id must come with DEFAULT. For example, -1 with FACTUR throws, while -1
            // with DEFAULT passes. An id of 0 passes both checks whatever the type, because it is
            // neither greater nor less than zero.
            if (IdDocument < 0 && Enum_DocumentGeneralType != DocumentGeneralType.DEFAULT)
                throw new DataException("The Document Code (DocumentTypeCode) requires add the Document Identifier (Id_Document) to constructor");
        }

        /// <summary>
        /// Binds the engine to a milestone configuration. IdDocument and the document type stay
        /// null, so of the evaluators only UNREDO_RCNFMT can produce users for this engine.
        /// </summary>
        public DynamicActorsEngine(int p_IdMilestoneConfig, int? p_IdSupplierCustomer)
        {
            IdMilestoneConfig = p_IdMilestoneConfig;
            // Keeps a positive id or null, and turns zero or a negative value into null. For
            // example, 7 stays 7, 0 becomes null, -3 becomes null, and null stays null. The query
            // therefore never receives a non-positive filter.
            IdSupplierCustomer = p_IdSupplierCustomer > 0 || p_IdSupplierCustomer == null ? p_IdSupplierCustomer : null;
        }

        /// <summary>
        /// -- Evaluates dynamics recipients by DynamicActors record
        /// </summary>
        /// <param name="IdDynamicActor">Identifier of the DynamicActors record</param>
        /// <returns>Output</returns>
        public IList<User> EvalRecipients(int IdDynamicActor)
        {
            // This local object hides the class field of the same name inside this method. It is
            // used only to load the DynamicActors record.
            BLL.DynamicActorsBLL BLL_DynamicActors = new BLL.DynamicActorsBLL(new LoginInfo());
            // Loads the DynamicActors record by its identifier. The rest of the method reads its
            // CodeEnum, so it relies on a record coming back for the given id.
            DynamicActors param_DynamicActors = BLL_DynamicActors.Select(IdDynamicActor);
            // The stored code of the record alone decides which evaluator runs. The record's other
            // data plays no part in picking recipients.
            return EvalRecipients(param_DynamicActors.CodeEnum);
        }

        /// <summary>
        /// -- Evaluates dynamics recipients
        /// </summary>
        /// <param name="param_EnumCodes">Evaluation code of the dynamic actor</param>
        /// <returns>Output</returns>
        public IList<User> EvalRecipients(DynamicActors.DynamicActorsCodes param_EnumCodes)
        {
            // Starts as an empty list. A code with no case below, or an evaluator whose document
            // type matches none of its cases, returns this same empty list to the caller.
            IList<User> Output = new List<User>();

            // Each listed code calls exactly one evaluator. Supporting a new code needs both a
            // case here and a matching evaluator method, or the code falls through to default and
            // yields no users.
            switch (param_EnumCodes)
            {

                case DynamicActors.DynamicActorsCodes.CARBLS:
                    // Output is passed by ref because evaluators assign the list returned by a
                    // query to the parameter instead of adding to it. Without ref, that new
                    // reference would stay inside the evaluator and the caller would get back the
                    // empty list.
                    eval_DynamicActors_CARBLS(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CARCSV:
                    eval_DynamicActors_CARCSV(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CARGUH:
                    eval_DynamicActors_CARGUH(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CAROPS:
                    eval_DynamicActors_CAROPS(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CARWHM:
                    eval_DynamicActors_CARWHM(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CARWAN:
                    eval_DynamicActors_CARWAN(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYBUY:
                    eval_DynamicActors_CNYBUY(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYCSV:
                    eval_DynamicActors_CNYCSV(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYFIS:
                    eval_DynamicActors_CNYFIS(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYGUH:
                    eval_DynamicActors_CNYGUH(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYIES:
                    eval_DynamicActors_CNYIES(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYLGM:
                    eval_DynamicActors_CNYLGM(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYPLN:
                    eval_DynamicActors_CNYPLN(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYPRE:
                    eval_DynamicActors_CNYPRE(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYPNM:
                    eval_DynamicActors_CNYPNM(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYSEL:
                    eval_DynamicActors_CNYSEL(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYSHS:
                    eval_DynamicActors_CNYSHS(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYTRS:
                    eval_DynamicActors_CNYTRS(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYWHM:
                    eval_DynamicActors_CNYWHM(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CNYWAN:
                    eval_DynamicActors_CNYWAN(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CMRACP:
                    eval_DynamicActors_CMRACP(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CMRBUY:
                    eval_DynamicActors_CMRBUY(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CMRIES:
                    eval_DynamicActors_CMRIES(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CMRPLN:
                    eval_DynamicActors_CMRPLN(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CBRBLS:
                    eval_DynamicActors_CBRBLS(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CBRCSV:
                    eval_DynamicActors_CBRCSV(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CBRGUH:
                    eval_DynamicActors_CBRGUH(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CBROPS:
                    eval_DynamicActors_CBROPS(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CBRWHM:
                    eval_DynamicActors_CBRWHM(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.CBRWAN:
                    eval_DynamicActors_CBRWAN(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.INSBLS:
                    eval_DynamicActors_INSBLS(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.INSCSV:
                    eval_DynamicActors_INSCSV(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.SPRCSV:
                    eval_DynamicActors_SPRCSV(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.SPRSHS:
                    eval_DynamicActors_SPRSHS(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.SPRTRS:
                    eval_DynamicActors_SPRTRS(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.WCNBLS:
                    eval_DynamicActors_WCNBLS(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.WCNCSV:
                    eval_DynamicActors_WCNCSV(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.WCNGUH:
                    eval_DynamicActors_WCNGUH(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.WCNMNG:
                    eval_DynamicActors_WCNMNG(ref Output);
                    break;

                case DynamicActors.DynamicActorsCodes.WCNWAN:
                    eval_DynamicActors_WCNWAN(ref Output);
                    break;

                // The one code here whose evaluator reads the milestone fields instead of the
                // document fields. It only yields users on an engine built with the milestone
                // constructor.
                case DynamicActors.DynamicActorsCodes.UNREDO_RCNFMT:
                    eval_DynamicActors_UNREDO_RCNFMT(ref Output);
                    break;

                // Unknown codes are not an error; they return the empty list created above.
                default:
                    break;

            }

            // Returns whatever list the evaluator last assigned, or the initial empty list if no
            // assignment was made.
            return Output;
        }


        /// <summary>
        /// Evaluate code 'CNYBUY'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYBUY(ref IList<User> Output)
        {
            // Guard shared by the document-based evaluators. With no document bound, nothing is
            // assigned and the caller gets an empty list, with no exception.
            if (IdDocument != null)
            {
                // Only the document types listed below produce buyer recipients; any other type
                // leaves Output unchanged.
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    // Two-step lookup: the NUMSER query runs first, and HEAQUO runs only if NUMSER
                    // returned no users. The two results are never merged, so a non-empty first
                    // result hides whatever the second query would find.
                    case DocumentGeneralType.NOTDEB:
                        Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_NUMSER((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        // -- If it does not return any result, the evaluation is performed by another way
                        if (Output.Count == 0)
                            Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_HEAQUO((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Same first query as NOTDEB, but the fallback here is LOGSER instead of
                    // HEAQUO. The fallback query depends on the document type.
                    case DocumentGeneralType.NOTCRE:
                        Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_NUMSER((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        // -- If it does not return any result, the evaluation is performed by another way
                        if (Output.Count == 0)
                            Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_LOGSER((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Uses the CNFNPA query with the HEAPOR fallback. The FACTUR branch below
                    // reuses CNFNPA but falls back to HEAPIN.
                    case DocumentGeneralType.CNFNPA:
                        Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        // -- If it does not return any result, the evaluation is performed by another way
                        if (Output.Count == 0)
                            Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_HEAPOR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;

                    // Here the engine's id is an invoice detail id, not an invoice id. It is first
                    // turned into the invoice id, and then the FACTUR queries run against that
                    // invoice.
                    case DocumentGeneralType.FACMAT:
                        BLL.FacturaDetalleBLL bllFacturaDetalle = new BLL.FacturaDetalleBLL(li);
                        FacturaDetalleFinder fFacturaDetalle = new FacturaDetalleFinder();
                        IList<FacturaDetalle> IL_FacturaDetalle = new List<FacturaDetalle>();
                        // The finder filters by detail id, so the lookup is expected to match the
                        // single detail row bound to the engine.
                        fFacturaDetalle.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalle = bllFacturaDetalle.Select(fFacturaDetalle);

                        // If no detail row matches, no recipient query runs and Output stays
                        // empty.
                        if (IL_FacturaDetalle.Count > 0)
                        {
                            // Only the first row's IdFactura is used, together with the FACTUR
                            // type. For example, detail id 42 whose row has IdFactura 17 leads to
                            // CNFNPA(FACTUR, 17), then HEAPIN(FACTUR, 17) if that is empty.
                            Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_CNFNPA(DocumentGeneralType.FACTUR, IL_FacturaDetalle[0].IdFactura);

                            // -- If it does not return any result, the evaluation is performed by another way
                            if (Output.Count == 0)
                                Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_HEAPIN(DocumentGeneralType.FACTUR, IL_FacturaDetalle[0].IdFactura);
                        }
                        break;

                    // Direct invoice case using the same CNFNPA-then-HEAPIN pair as the FACMAT
                    // branch. A detail and its invoice therefore resolve to the same buyers.
                    case DocumentGeneralType.FACTUR:
                        Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        // -- If it does not return any result, the evaluation is performed by another way
                        if (Output.Count == 0)
                            Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_HEAPIN((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;

                    // Reuses the NUMSER query from the debit/credit notes but falls back to
                    // HEAPOR, the same fallback as CNFNPA documents.
                    case DocumentGeneralType.INSPPA:
                        Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_NUMSER((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        // -- If it does not return any result, the evaluation is performed by another way
                        if (Output.Count == 0)
                            Output = BLL_DynamicActors.Select_CompradorCompania_CNYBUY_HEAPOR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYPLN'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYPLN(ref IList<User> Output)
        {
            // Planner recipients. Every branch ends in the CNFNPA planner query, and this
            // evaluator has no fallback query.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    // The engine's id is a release detail id here. It is translated to its release
                    // and queried as an ORDCOM document, so a detail and its order share planners.
                    case DocumentGeneralType.FACORD:
                        IList<ReleaseDetail> IL_ReleaseDetailORD = new List<ReleaseDetail>();
                        BLL.ReleaseDetailBLL bllReleaseDetailORD = new BLL.ReleaseDetailBLL(li);
                        ReleaseDetailFinder fReleaseDetailORD = new ReleaseDetailFinder();
                        // The finder filters by release detail id; the first matching row supplies
                        // the release id.
                        fReleaseDetailORD.IdReleaseDetail = (int)IdDocument;
                        IL_ReleaseDetailORD = bllReleaseDetailORD.Select(fReleaseDetailORD);

                        // Runs only when a release detail row was found. For example, detail id 9
                        // whose row has IdRelease 4 calls the query with (ORDCOM, 4); no row
                        // leaves Output empty.
                        if (IL_ReleaseDetailORD.Count > 0)
                            Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA(DocumentGeneralType.ORDCOM, IL_ReleaseDetailORD[0].IdRelease);

                        break;
                    // Direct order case. It passes the engine's own type and id to the same query
                    // the FACORD branch uses after translation.
                    case DocumentGeneralType.ORDCOM:
                        Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;

                    // This and the remaining direct cases all send the engine's own type and id to
                    // the one CNFNPA planner query. The query receives the document type, so it
                    // can tell the sources apart.
                    case DocumentGeneralType.CNFPIN:
                        Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;

                    // Invoice detail id resolved to its invoice through FacturaDetalleBLL. The
                    // first row's IdFactura is queried as FACTUR, so nothing is assigned when the
                    // detail is not found.
                    case DocumentGeneralType.FACMAT:
                        BLL.FacturaDetalleBLL bllFacturaDetalle = new BLL.FacturaDetalleBLL(li);
                        FacturaDetalleFinder fFacturaDetalle = new FacturaDetalleFinder();
                        IList<FacturaDetalle> IL_FacturaDetalle = new List<FacturaDetalle>();
                        fFacturaDetalle.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalle = bllFacturaDetalle.Select(fFacturaDetalle);

                        if (IL_FacturaDetalle.Count > 0)
                            Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA(DocumentGeneralType.FACTUR, IL_FacturaDetalle[0].IdFactura);

                        break;

                    // Direct invoice case, matching what the FACMAT branch queries after
                    // translation.
                    case DocumentGeneralType.FACTUR:
                        Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;

                    // Same planner query as the other direct cases.
                    case DocumentGeneralType.MAETRA:
                        Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;

                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;

                    case DocumentGeneralType.RCNFMT:
                        Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;

                    // Same planner query as the other direct cases.
                    case DocumentGeneralType.INSSRV:
                        Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;

                    case DocumentGeneralType.INSPMT:
                        Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;

                    case DocumentGeneralType.INSPQT:
                        Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                    // Same planner query as the other direct cases.
                    case DocumentGeneralType.INSSHP:
                        Output = BLL_DynamicActors.Select_PlaneadorCompania_CNYPLN_CNFNPA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYIES'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYIES(ref IList<User> Output)
        {
            // Import/export supervisor recipients. Each document type calls its own query (INVIEX,
            // COROUT or OWNMAT), and there is no fallback query.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    // This id is a service invoice detail id, looked up through
                    // FacturaDetalleServicioBLL rather than FacturaDetalleBLL. Its first row's
                    // IdFactura is queried as a FACFIN document.
                    case DocumentGeneralType.CNYPOT:
                        FacturaDetalleFinder fFacturaDetalleSPRINS = new FacturaDetalleFinder();
                        BLL.FacturaDetalleServicioBLL bllFacturaDetalleSPRINS = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> IL_FacturaDetalleSPRINS = new List<FacturaDetalleServicio>();
                        fFacturaDetalleSPRINS.IdDetalle = (int)IdDocument;
                        // The Select result decides whether any query runs: an empty list skips
                        // the assignment below.
                        IL_FacturaDetalleSPRINS = bllFacturaDetalleSPRINS.Select(fFacturaDetalleSPRINS);
                        if (IL_FacturaDetalleSPRINS.Count > 0)
                            Output = BLL_DynamicActors.Select_SupervisorImpoExpoCompania_CNYIES_INVIEX(DocumentGeneralType.FACFIN, IL_FacturaDetalleSPRINS[0].IdFactura);
                        break;

                    // Direct FACFIN case, consistent with the CNYPOT translation above.
                    case DocumentGeneralType.FACFIN:
                        Output = BLL_DynamicActors.Select_SupervisorImpoExpoCompania_CNYIES_INVIEX((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Export documents use the COROUT query instead of INVIEX.
                    case DocumentGeneralType.MAEEXP:
                        Output = BLL_DynamicActors.Select_SupervisorImpoExpoCompania_CNYIES_COROUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // INSPQT documents use the OWNMAT query.
                    case DocumentGeneralType.INSPQT:
                        Output = BLL_DynamicActors.Select_SupervisorImpoExpoCompania_CNYIES_OWNMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYTRS'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYTRS(ref IList<User> Output)
        {
            // Transportation supervisor recipients. The document type picks one of four queries
            // (MODTTD, MODTCR, MODTBL, USERSD); there is no fallback query.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    // Stacked case labels: these five document types share the MODTTD query with
                    // the engine's own type and id.
                    case DocumentGeneralType.MAETRA:
                    case DocumentGeneralType.PEDIMP:
                    case DocumentGeneralType.RCNFMT:
                    case DocumentGeneralType.INSSRV:
                    case DocumentGeneralType.FACFIN:
                        Output = BLL_DynamicActors.Select_SupervisorTransportacionCompania_CNYTRS_MODTTD((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    // REMMAT uses the MODTCR query rather than the shared MODTTD one.
                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_SupervisorTransportacionCompania_CNYTRS_MODTCR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    // INSLGP uses the MODTBL query.
                    case DocumentGeneralType.INSLGP:
                        Output = BLL_DynamicActors.Select_SupervisorTransportacionCompania_CNYTRS_MODTBL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // USERSD receives only the document type and no id. Its result therefore
                    // cannot vary with which INSINF document the engine is bound to.
                    case DocumentGeneralType.INSINF:
                        Output = BLL_DynamicActors.Select_SupervisorTransportacionCompania_CNYTRS_USERSD((DocumentGeneralType)Enum_DocumentGeneralType);
                        break;

                    // Service invoice detail translated to its FACFIN invoice and queried with
                    // MODTTD. This matches the FACFIN label in the stacked group above.
                    case DocumentGeneralType.CNYPOT:
                        FacturaDetalleFinder fFacturaDetalle = new FacturaDetalleFinder();
                        BLL.FacturaDetalleServicioBLL bllFacturaDetalle = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> IL_FacturaDetalle = new List<FacturaDetalleServicio>();
                        fFacturaDetalle.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalle = bllFacturaDetalle.Select(fFacturaDetalle);
                        // If the service detail lookup finds no row, MODTTD is not called and
                        // Output stays empty.
                        if (IL_FacturaDetalle.Count > 0)
                            Output = BLL_DynamicActors.Select_SupervisorTransportacionCompania_CNYTRS_MODTTD(DocumentGeneralType.FACFIN, IL_FacturaDetalle[0].IdFactura);
                        break;

                    // Same MODTTD query as the stacked group, written as its own case.
                    case DocumentGeneralType.CNFORD:
                        Output = BLL_DynamicActors.Select_SupervisorTransportacionCompania_CNYTRS_MODTTD((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Same MODTTD query as the stacked group, written as its own case.
                    case DocumentGeneralType.GASINS:
                        Output = BLL_DynamicActors.Select_SupervisorTransportacionCompania_CNYTRS_MODTTD((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYSEL'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYSEL(ref IList<User> Output)
        {
            // Seller recipients based on the NUMMDL query. Only the CNFPLN and ESTRES branches
            // fall back to HEASOR.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    // NUMMDL first, then HEASOR only if NUMMDL returned an empty list. A non-empty
                    // NUMMDL result is returned as is.
                    case DocumentGeneralType.CNFPLN:
                        Output = BLL_DynamicActors.Select_VendedorCompania_CNYSEL_NUMMDL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        // -- If it does not return any result, the evaluation is performed by another way
                        if (Output.Count == 0)
                            Output = BLL_DynamicActors.Select_VendedorCompania_CNYSEL_HEASOR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                    // The engine's id is a release detail id here. Its release id is queried with
                    // type RES, so the detail shares sellers with the RES document it belongs to.
                    case DocumentGeneralType.ESTCNFPLN:
                        IList<ReleaseDetail> IL_ReleaseDetailORD = new List<ReleaseDetail>();
                        BLL.ReleaseDetailBLL bllReleaseDetailORD = new BLL.ReleaseDetailBLL(li);
                        ReleaseDetailFinder fReleaseDetailORD = new ReleaseDetailFinder();
                        fReleaseDetailORD.IdReleaseDetail = (int)IdDocument;
                        IL_ReleaseDetailORD = bllReleaseDetailORD.Select(fReleaseDetailORD);
                        // Uses the first release detail row only. For example, detail 15 with
                        // IdRelease 6 calls NUMMDL(RES, 6), with no HEASOR fallback on this path.
                        if (IL_ReleaseDetailORD.Count > 0)
                            Output = BLL_DynamicActors.Select_VendedorCompania_CNYSEL_NUMMDL(DocumentGeneralType.RES, IL_ReleaseDetailORD[0].IdRelease);

                        break;
                    // Direct RES case: NUMMDL only, matching what the ESTCNFPLN branch queries.
                    case DocumentGeneralType.RES:
                        Output = BLL_DynamicActors.Select_VendedorCompania_CNYSEL_NUMMDL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                    // Unlike RES, the ESTRES type gets the HEASOR fallback when NUMMDL returns no
                    // users.
                    case DocumentGeneralType.ESTRES:
                        Output = BLL_DynamicActors.Select_VendedorCompania_CNYSEL_NUMMDL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        // -- If it does not return any result, the evaluation is performed by another way
                        if (Output.Count == 0)
                            Output = BLL_DynamicActors.Select_VendedorCompania_CNYSEL_HEASOR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYCSV'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYCSV(ref IList<User> Output)
        {
            // Unlike the other document-based evaluators, this one throws a DataException with the
            // RequiresDocumentIdentifier resource message when IdDocument is null. A
            // milestone-bound engine therefore fails on CNYCSV instead of returning an empty list.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    // Customer service recipients from NUMMDL, with HEASOR as the fallback when
                    // the first query returns nothing.
                    case DocumentGeneralType.CNFPLN:
                        Output = BLL_DynamicActors.Select_ServicioClienteCompania_CNYCSV_NUMMDL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        // -- If it does not return any result, the evaluation is performed by another way
                        if (Output.Count == 0)
                            Output = BLL_DynamicActors.Select_ServicioClienteCompania_CNYCSV_HEASOR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    // Release detail translated to its release and queried as RES with NUMMDL
                    // only. The direct RES case below also falls back to HEASOR, so the two paths
                    // can return different users.
                    case DocumentGeneralType.ESTCNFPLN:
                        IList<ReleaseDetail> IL_ReleaseDetailORD = new List<ReleaseDetail>();
                        BLL.ReleaseDetailBLL bllReleaseDetailORD = new BLL.ReleaseDetailBLL(li);
                        ReleaseDetailFinder fReleaseDetailORD = new ReleaseDetailFinder();
                        fReleaseDetailORD.IdReleaseDetail = (int)IdDocument;
                        IL_ReleaseDetailORD = bllReleaseDetailORD.Select(fReleaseDetailORD);
                        // Skips the query when the release detail lookup finds no row, leaving
                        // Output empty.
                        if (IL_ReleaseDetailORD.Count > 0)
                            Output = BLL_DynamicActors.Select_ServicioClienteCompania_CNYCSV_NUMMDL(DocumentGeneralType.RES, IL_ReleaseDetailORD[0].IdRelease);

                        break;
                    // Direct RES case with the HEASOR fallback.
                    case DocumentGeneralType.RES:
                        Output = BLL_DynamicActors.Select_ServicioClienteCompania_CNYCSV_NUMMDL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        // -- If it does not return any result, the evaluation is performed by another way
                        if (Output.Count == 0)
                            Output = BLL_DynamicActors.Select_ServicioClienteCompania_CNYCSV_HEASOR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                    // ESTRES uses NUMMDL alone here, with no fallback. In the seller evaluator
                    // above, ESTRES does have the HEASOR fallback.
                    case DocumentGeneralType.ESTRES:
                        Output = BLL_DynamicActors.Select_ServicioClienteCompania_CNYCSV_NUMMDL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    
                    // GASINS documents also go through NUMMDL alone.
                    case DocumentGeneralType.GASINS:
                        Output = BLL_DynamicActors.Select_ServicioClienteCompania_CNYCSV_NUMMDL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                }

            }
            else
                throw new DataException(Resources.Errors.RequiresDocumentIdentifier);
        }

        /// <summary>
        /// Evaluate code 'CNYGUH'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYGUH(ref IList<User> Output)
        {
            // Only RCNFMT documents produce company guard recipients, through the RECMAT query;
            // every other type yields an empty list.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.RCNFMT:
                        Output = BLL_DynamicActors.Select_CasetaCompania_CNYGUH_RECMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYWAN'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYWAN(ref IList<User> Output)
        {
            // Only INSSRV documents produce company warehouse recipients, through the RECMAT
            // query.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.INSSRV:
                        Output = BLL_DynamicActors.Select_AlmacenistaCompania_CNYWAN_RECMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYWHM'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYWHM(ref IList<User> Output)
        {
            // Only REMMAT documents produce company warehouse manager recipients.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_AdministradorAlmacenCompania_CNYWHM_REMMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYSHS'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYSHS(ref IList<User> Output)
        {
            // Only INSINF documents produce company shipping supervisor recipients. Unlike the
            // transportation evaluator's INSINF case, this USERSD query also receives the document
            // id.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.INSINF:
                        Output = BLL_DynamicActors.Select_SupervisorEmbarquesCompania_CNYSHS_USERSD((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYPNM'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYPNM(ref IList<User> Output)
        {
            // Only INSINF documents produce recipients here, through the CNFMOD query with the
            // engine's type and id.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.INSINF:
                        Output = BLL_DynamicActors.Select_AdministradorProduccionCompania_CNYPNM_CNFMOD((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYPRE'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYPRE(ref IList<User> Output)
        {
            // Only INSPQT documents produce recipients here, through the OWNMAT query.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.INSPQT:
                        Output = BLL_DynamicActors.Select_IngenieriaProductoCompania_CNYPRE_OWNMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYLGM'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYLGM(ref IList<User> Output)
        {
            // Logistics manager recipients: export documents use the EXPORT query and INSPQT uses
            // the OWNER query. Other types return empty.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.MAEEXP:
                        Output = BLL_DynamicActors.Select_GerenteLogisticaCompania_CNYLGM_EXPORT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.INSPQT:
                        Output = BLL_DynamicActors.Select_GerenteLogisticaCompania_CNYLGM_OWNER((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                }
            }
        }

        /// <summary>
        /// Evaluate code 'CNYFIS'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CNYFIS(ref IList<User> Output)
        {
            // Only LIQINV documents produce finance supervisor recipients, through the USERCR
            // query.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.LIQINV:
                        Output = BLL_DynamicActors.Select_SupervisorFinanzasCompania_CNYFIS_USERCR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'SPRCSV'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_SPRCSV(ref IList<User> Output)
        {
            // Supplier customer-service recipients. This evaluator covers the widest set of
            // document types, and each type picks one query. No branch has a fallback query.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    // CNFNPA documents use the SCPPO query.
                    case DocumentGeneralType.CNFNPA:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_SCPPO((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Release detail id translated to its release, then queried as ORDCOM with
                    // ITMREL. This is the same query the direct ORDCOM case runs.
                    case DocumentGeneralType.FACORD:
                        IList<ReleaseDetail> IL_ReleaseDetailORD = new List<ReleaseDetail>();
                        BLL.ReleaseDetailBLL bllReleaseDetailORD = new BLL.ReleaseDetailBLL(li);
                        ReleaseDetailFinder fReleaseDetailORD = new ReleaseDetailFinder();
                        fReleaseDetailORD.IdReleaseDetail = (int)IdDocument;
                        IL_ReleaseDetailORD = bllReleaseDetailORD.Select(fReleaseDetailORD);
                        // No release detail row means no query and an empty result.
                        if (IL_ReleaseDetailORD.Count > 0)
                            Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITMREL(DocumentGeneralType.ORDCOM, IL_ReleaseDetailORD[0].IdRelease);
                        break;
                    case DocumentGeneralType.ORDCOM:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITMREL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // CNFPIN documents use the ITMMMI query.
                    case DocumentGeneralType.CNFPIN:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITMMMI((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Invoice detail id translated to its invoice through FacturaDetalleBLL and
                    // queried as FACTUR with ITMINV.
                    case DocumentGeneralType.FACMAT:
                        BLL.FacturaDetalleBLL bllFacturaDetalle = new BLL.FacturaDetalleBLL(li);
                        FacturaDetalleFinder fFacturaDetalle = new FacturaDetalleFinder();
                        IList<FacturaDetalle> IL_FacturaDetalle = new List<FacturaDetalle>();
                        fFacturaDetalle.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalle = bllFacturaDetalle.Select(fFacturaDetalle);
                        // Only the first detail row is used. For example, detail 42 with IdFactura
                        // 17 calls ITMINV(FACTUR, 17).
                        if (IL_FacturaDetalle.Count > 0)
                            Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITMINV(DocumentGeneralType.FACTUR, IL_FacturaDetalle[0].IdFactura);
                        break;
                    // This and the next four cases send the engine's own type and id to the same
                    // ITMINV query.
                    case DocumentGeneralType.FACTUR:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITMINV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.MAETRA:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITMINV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITMINV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.RCNFMT:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITMINV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.INSSRV:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITMINV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Export documents use the ITCEEX query.
                    case DocumentGeneralType.MAEEXP:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITCEEX((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // INSPMT uses PAXPRO, the same query as the INSSHP case below.
                    case DocumentGeneralType.INSPMT:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_PAXPRO((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // MAEAGENTEFRONTERA documents use the ITAFEX query.
                    case DocumentGeneralType.MAEAGENTEFRONTERA:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITAFEX((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // INSPPA documents use the ITPOSE query.
                    case DocumentGeneralType.INSPPA:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_ITPOSE((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.INSSHP:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedor_SPRCSV_PAXPRO((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'SPRSHS'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_SPRSHS(ref IList<User> Output)
        {
            // Supplier shipping supervisor recipients. REMMAT, RCNFMT and INSSRV share MATINV,
            // INSPMT and INSSHP share PAXPRO, and the two export-style types each have their own
            // query.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    // Same MATINV query as the RCNFMT and INSSRV cases, called with the engine's
                    // own type and id.
                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_SupervisorEmbarquesProveedor_SPRSHS_MATINV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.RCNFMT:
                        Output = BLL_DynamicActors.Select_SupervisorEmbarquesProveedor_SPRSHS_MATINV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.INSSRV:
                        Output = BLL_DynamicActors.Select_SupervisorEmbarquesProveedor_SPRSHS_MATINV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Export documents use the MAEXCO query.
                    case DocumentGeneralType.MAEEXP:
                        Output = BLL_DynamicActors.Select_SupervisorEmbarquesProveedor_SPRSHS_MAEXCO((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.INSPMT:
                        Output = BLL_DynamicActors.Select_SupervisorEmbarquesProveedor_SPRSHS_PAXPRO((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // MAEAGENTEFRONTERA uses MAEXAF, a different query from the MAEXCO export
                    // branch.
                    case DocumentGeneralType.MAEAGENTEFRONTERA:
                        Output = BLL_DynamicActors.Select_SupervisorEmbarquesProveedor_SPRSHS_MAEXAF((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // INSSHP uses the same PAXPRO query as INSPMT.
                    case DocumentGeneralType.INSSHP:
                        Output = BLL_DynamicActors.Select_SupervisorEmbarquesProveedor_SPRSHS_PAXPRO((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                }
            }
        }

        /// <summary>
        /// Evaluate code 'SPRTRS'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_SPRTRS(ref IList<User> Output)
        {
            // Supplier transport supervisor recipients. MAETRA has its own USRMAT query, and there
            // is no INSSHP case here, so INSSHP documents get an empty list.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.MAETRA:
                        Output = BLL_DynamicActors.Select_SupervisorTransporteProveedor_SPRTRS_USRMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    // REMMAT, RCNFMT and INSSRV share the MATINV query.
                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_SupervisorTransporteProveedor_SPRTRS_MATINV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.RCNFMT:
                        Output = BLL_DynamicActors.Select_SupervisorTransporteProveedor_SPRTRS_MATINV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.INSSRV:
                        Output = BLL_DynamicActors.Select_SupervisorTransporteProveedor_SPRTRS_MATINV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // INSPMT uses the PAXPRO query.
                    case DocumentGeneralType.INSPMT:
                        Output = BLL_DynamicActors.Select_SupervisorTransporteProveedor_SPRTRS_PAXPRO((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CARCSV'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CARCSV(ref IList<User> Output)
        {
            // Carrier customer-service recipients. The document type picks SPRSRV, CARUSR, SPRCAR
            // or CARSEL, and no branch has a fallback query.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    // Debit and credit notes both use SPRSRV, written as two separate cases.
                    case DocumentGeneralType.NOTDEB:
                        Output = BLL_DynamicActors.Select_ServicioClienteTransportista_CARCSV_SPRSRV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.NOTCRE:
                        Output = BLL_DynamicActors.Select_ServicioClienteTransportista_CARCSV_SPRSRV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // MAETRA and REMMAT share the CARUSR query.
                    case DocumentGeneralType.MAETRA:
                        Output = BLL_DynamicActors.Select_ServicioClienteTransportista_CARCSV_CARUSR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_ServicioClienteTransportista_CARCSV_CARUSR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Service invoice detail translated through FacturaDetalleServicioBLL. Its
                    // first row's IdFactura is queried as FACFIN with SPRCAR, the same query as
                    // the FACFIN case.
                    case DocumentGeneralType.CNYPOT:
                        FacturaDetalleFinder fFacturaDetalleEspecifica = new FacturaDetalleFinder();
                        BLL.FacturaDetalleServicioBLL bllFacturaDetalleEspecifica = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> IL_FacturaDetalleSPRINS = new List<FacturaDetalleServicio>();
                        fFacturaDetalleEspecifica.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalleSPRINS = bllFacturaDetalleEspecifica.Select(fFacturaDetalleEspecifica);
                        // An empty detail lookup skips the query and leaves Output empty.
                        if (IL_FacturaDetalleSPRINS.Count > 0)
                            Output = BLL_DynamicActors.Select_ServicioClienteTransportista_CARCSV_SPRCAR(DocumentGeneralType.FACFIN, IL_FacturaDetalleSPRINS[0].IdFactura);
                        break;

                    case DocumentGeneralType.FACFIN:
                        Output = BLL_DynamicActors.Select_ServicioClienteTransportista_CARCSV_SPRCAR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    // CNFORD, GASINS and INSPPA use the CARSEL query.
                    case DocumentGeneralType.CNFORD:
                        Output = BLL_DynamicActors.Select_ServicioClienteTransportista_CARCSV_CARSEL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.GASINS:
                        Output = BLL_DynamicActors.Select_ServicioClienteTransportista_CARCSV_CARSEL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.INSPPA:
                        Output = BLL_DynamicActors.Select_ServicioClienteTransportista_CARCSV_CARSEL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    // INSLGP uses the same SPRCAR query as FACFIN.
                    case DocumentGeneralType.INSLGP:
                        Output = BLL_DynamicActors.Select_ServicioClienteTransportista_CARCSV_SPRCAR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CAROPS'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CAROPS(ref IList<User> Output)
        {
            // Carrier operations supervisor recipients. The document type picks ENTCAR, SPRCAR or
            // CARSEL, and no branch has a fallback query.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    // MAETRA and REMMAT share the ENTCAR query.
                    case DocumentGeneralType.MAETRA:
                        Output = BLL_DynamicActors.Select_SupervisorOperacionesTransportista_CAROPS_ENTCAR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_SupervisorOperacionesTransportista_CAROPS_ENTCAR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Service invoice detail translated to its FACFIN invoice and queried with
                    // SPRCAR. For example, detail 30 with IdFactura 12 calls SPRCAR(FACFIN, 12).
                    case DocumentGeneralType.CNYPOT:
                        FacturaDetalleFinder fFacturaDetalle = new FacturaDetalleFinder();
                        BLL.FacturaDetalleServicioBLL bllFacturaDetalle = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> IL_FacturaDetalle = new List<FacturaDetalleServicio>();
                        fFacturaDetalle.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalle = bllFacturaDetalle.Select(fFacturaDetalle);
                        // No service detail row leaves Output empty.
                        if (IL_FacturaDetalle.Count > 0)
                            Output = BLL_DynamicActors.Select_SupervisorOperacionesTransportista_CAROPS_SPRCAR(DocumentGeneralType.FACFIN, IL_FacturaDetalle[0].IdFactura);

                        break;
                    case DocumentGeneralType.FACFIN:
                        Output = BLL_DynamicActors.Select_SupervisorOperacionesTransportista_CAROPS_SPRCAR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                    // CNFORD uses CARSEL. GASINS and INSPPA, which use CARSEL in the
                    // customer-service evaluator above, return empty here.
                    case DocumentGeneralType.CNFORD:
                        Output = BLL_DynamicActors.Select_SupervisorOperacionesTransportista_CAROPS_CARSEL((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                    // INSLGP uses the same SPRCAR query as FACFIN.
                    case DocumentGeneralType.INSLGP:
                        Output = BLL_DynamicActors.Select_SupervisorOperacionesTransportista_CAROPS_SPRCAR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CARGUH'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CARGUH(ref IList<User> Output)
        {
            // Only RCNFMT documents produce carrier guard recipients, through the RECMAT query.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.RCNFMT:
                        Output = BLL_DynamicActors.Select_CasetaTransportista_CARGUH_RECMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CARWAN'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CARWAN(ref IList<User> Output)
        {
            // Only INSSRV documents produce carrier warehouse recipients.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.INSSRV:
                        Output = BLL_DynamicActors.Select_AlmacenistaTransportista_CARWAN_RECMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CARWHM'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CARWHM(ref IList<User> Output)
        {
            // Only REMMAT documents produce carrier warehouse manager recipients.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_AdministradorAlmaceTransportista_CARWHM_REMMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Carrier billing supervisor recipients. Every branch ends in the ENTTRA query: CNYPOT
        /// after translating its service detail id to a FACFIN invoice id, and FACFIN and INSLGP
        /// directly. A milestone-bound engine, or any other document type, yields an empty list.
        /// </summary>
        void eval_DynamicActors_CARBLS(ref IList<User> Output)
        {
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.CNYPOT:
                        FacturaDetalleFinder fFacturaDetalle = new FacturaDetalleFinder();
                        BLL.FacturaDetalleServicioBLL bllFacturaDetalle = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> IL_FacturaDetalle = new List<FacturaDetalleServicio>();
                        fFacturaDetalle.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalle = bllFacturaDetalle.Select(fFacturaDetalle);
                        // The ENTTRA query runs only when the service invoice detail was found,
                        // using its first row's IdFactura with type FACFIN.
                        if (IL_FacturaDetalle.Count > 0)
                            Output = BLL_DynamicActors.Select_SupervisorFacturacionTransportista_CARBLS_ENTTRA(DocumentGeneralType.FACFIN, IL_FacturaDetalle[0].IdFactura);
                        break;

                    case DocumentGeneralType.FACFIN:
                        Output = BLL_DynamicActors.Select_SupervisorFacturacionTransportista_CARBLS_ENTTRA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.INSLGP:
                        Output = BLL_DynamicActors.Select_SupervisorFacturacionTransportista_CARBLS_ENTTRA((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Customs broker customer-service recipients. The document type picks SPRSRV, REMMAT,
        /// ENTAAD or ENTDES, and nothing happens when IdDocument is null.
        /// </summary>
        void eval_DynamicActors_CBRCSV(ref IList<User> Output)
        {
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    // Stacked labels: debit and credit notes share SPRSRV, which the INSPPA case
                    // below also uses.
                    case DocumentGeneralType.NOTDEB:
                    case DocumentGeneralType.NOTCRE:
                        Output = BLL_DynamicActors.Select_ServicioClienteAgenteAduanal_CBRCSV_SPRSRV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // REMMAT, RCNFMT and INSSRV all use the query named REMMAT, called with their
                    // own type and id.
                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_ServicioClienteAgenteAduanal_CBRCSV_REMMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.RCNFMT:
                        Output = BLL_DynamicActors.Select_ServicioClienteAgenteAduanal_CBRCSV_REMMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.INSSRV:
                        Output = BLL_DynamicActors.Select_ServicioClienteAgenteAduanal_CBRCSV_REMMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Service invoice detail translated to its FACFIN invoice for the ENTAAD
                    // query, matching the FACFIN and INSLGP cases.
                    case DocumentGeneralType.CNYPOT:
                        FacturaDetalleFinder fFacturaDetalle = new FacturaDetalleFinder();
                        BLL.FacturaDetalleServicioBLL bllFacturaDetalle = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> IL_FacturaDetalle = new List<FacturaDetalleServicio>();
                        fFacturaDetalle.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalle = bllFacturaDetalle.Select(fFacturaDetalle);
                        // If the detail lookup finds no row, ENTAAD is not called.
                        if (IL_FacturaDetalle.Count > 0)
                            Output = BLL_DynamicActors.Select_ServicioClienteAgenteAduanal_CBRCSV_ENTAAD(DocumentGeneralType.FACFIN, IL_FacturaDetalle[0].IdFactura);
                        break;

                    case DocumentGeneralType.FACFIN:
                        Output = BLL_DynamicActors.Select_ServicioClienteAgenteAduanal_CBRCSV_ENTAAD((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // PEDIMP uses the ENTDES query, the same query the operations evaluator below
                    // uses for PEDIMP.
                    case DocumentGeneralType.PEDIMP:
                        Output = BLL_DynamicActors.Select_ServicioClienteAgenteAduanal_CBRCSV_ENTDES((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.INSPPA:
                        Output = BLL_DynamicActors.Select_ServicioClienteAgenteAduanal_CBRCSV_SPRSRV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.INSLGP:
                        Output = BLL_DynamicActors.Select_ServicioClienteAgenteAduanal_CBRCSV_ENTAAD((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                }
            }
        }

        /// <summary>
        /// Only PEDIMP documents produce customs broker operations recipients, through ENTDES.
        /// </summary>
        void eval_DynamicActors_CBROPS(ref IList<User> Output)
        {
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.PEDIMP:
                        Output = BLL_DynamicActors.Select_SupervisorOperacionesAgenteAduanal_CBROPS_ENTDES((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Only RCNFMT documents produce customs broker guard recipients, through RECMAT.
        /// </summary>
        void eval_DynamicActors_CBRGUH(ref IList<User> Output)
        {
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.RCNFMT:
                        Output = BLL_DynamicActors.Select_CasetaAgenteAduanal_CBRGUH_RECMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Only INSSRV documents produce customs broker warehouse recipients.
        /// </summary>
        void eval_DynamicActors_CBRWAN(ref IList<User> Output)
        {
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.INSSRV:
                        Output = BLL_DynamicActors.Select_AlmacenistaAgenteAduanal_CBRWAN_RECMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Only REMMAT documents produce customs broker warehouse manager recipients.
        /// </summary>
        void eval_DynamicActors_CBRWHM(ref IList<User> Output)
        {
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_AdministradorAlmacenAgenteAduanal_CBRWHM_REMMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Customs broker billing supervisor recipients from the ENTAAD query. CNYPOT gets there
        /// after translating its service detail id to a FACFIN invoice id, and FACFIN and INSLGP go
        /// directly.
        /// </summary>
        void eval_DynamicActors_CBRBLS(ref IList<User> Output)
        {
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.CNYPOT:
                        FacturaDetalleFinder fFacturaDetalle = new FacturaDetalleFinder();
                        BLL.FacturaDetalleServicioBLL bllFacturaDetalle = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> IL_FacturaDetalle = new List<FacturaDetalleServicio>();
                        fFacturaDetalle.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalle = bllFacturaDetalle.Select(fFacturaDetalle);
                        // The first service detail row's IdFactura is used with FACFIN. An empty
                        // lookup assigns nothing.
                        if (IL_FacturaDetalle.Count > 0)
                            Output = BLL_DynamicActors.Select_SupervisorFacturacionAgenteAduanal_CBRBLS_ENTAAD(DocumentGeneralType.FACFIN, IL_FacturaDetalle[0].IdFactura);
                        break;

                    case DocumentGeneralType.FACFIN:
                        Output = BLL_DynamicActors.Select_SupervisorFacturacionAgenteAduanal_CBRBLS_ENTAAD((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.INSLGP:
                        Output = BLL_DynamicActors.Select_SupervisorFacturacionAgenteAduanal_CBRBLS_ENTAAD((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'INSCSV'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_INSCSV(ref IList<User> Output)
        {
            // Insurer customer-service recipients. NOTDEB, NOTCRE and INSPPA use ENTSPR; FACFIN,
            // INSLGP and translated CNYPOT details use ENTINS.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.NOTDEB:
                    case DocumentGeneralType.NOTCRE:
                        Output = BLL_DynamicActors.Select_ServicioClienteAseguradora_INSCSV_ENTSPR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.FACFIN:
                        Output = BLL_DynamicActors.Select_ServicioClienteAseguradora_INSCSV_ENTINS((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Service invoice detail id translated to its invoice, so a CNYPOT document
                    // resolves to the same ENTINS users as its FACFIN invoice.
                    case DocumentGeneralType.CNYPOT:
                        FacturaDetalleFinder fFacturaDetalleSPRINS = new FacturaDetalleFinder();
                        BLL.FacturaDetalleServicioBLL bllFacturaDetalleSPRINS = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> IL_FacturaDetalleSPRINS = new List<FacturaDetalleServicio>();
                        fFacturaDetalleSPRINS.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalleSPRINS = bllFacturaDetalleSPRINS.Select(fFacturaDetalleSPRINS);
                        // For example, service detail 30 with IdFactura 12 calls ENTINS(FACFIN,
                        // 12); no row means no call.
                        if (IL_FacturaDetalleSPRINS.Count > 0)
                            Output = BLL_DynamicActors.Select_ServicioClienteAseguradora_INSCSV_ENTINS(DocumentGeneralType.FACFIN, IL_FacturaDetalleSPRINS[0].IdFactura);
                        break;

                    case DocumentGeneralType.INSPPA:
                        Output = BLL_DynamicActors.Select_ServicioClienteAseguradora_INSCSV_ENTSPR((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.INSLGP:
                        Output = BLL_DynamicActors.Select_ServicioClienteAseguradora_INSCSV_ENTINS((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'INSBLS'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_INSBLS(ref IList<User> Output)
        {
            // Insurer billing supervisor recipients. Every branch ends in the ENTINS billing
            // query, with CNYPOT first translated to its FACFIN invoice id.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.CNYPOT:
                        FacturaDetalleFinder fFacturaDetalle = new FacturaDetalleFinder();
                        BLL.FacturaDetalleServicioBLL bllFacturaDetalle = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> IL_FacturaDetalle = new List<FacturaDetalleServicio>();
                        fFacturaDetalle.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalle = bllFacturaDetalle.Select(fFacturaDetalle);
                        // Uses the first service detail row only; when the lookup finds nothing,
                        // Output keeps its empty list.
                        if (IL_FacturaDetalle.Count > 0)
                            Output = BLL_DynamicActors.Select_SupervisorFacturacionAseguradora_INSBLS_ENTINS(DocumentGeneralType.FACFIN, IL_FacturaDetalle[0].IdFactura);
                        break;

                    case DocumentGeneralType.FACFIN:
                        Output = BLL_DynamicActors.Select_SupervisorFacturacionAseguradora_INSBLS_ENTINS((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.INSLGP:
                        Output = BLL_DynamicActors.Select_SupervisorFacturacionAseguradora_INSBLS_ENTINS((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'WCNCSV'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_WCNCSV(ref IList<User> Output)
        {
            // Warehouse-provider customer-service recipients. NOTDEB, NOTCRE and INSPPA use
            // SPRSRV; CNYPOT (translated), FACFIN and INSLGP use ENTALM.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.NOTDEB:
                    case DocumentGeneralType.NOTCRE:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedorAlmacen_WCNCSV_SPRSRV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Service invoice detail id turned into its FACFIN invoice id before the
                    // ENTALM query.
                    case DocumentGeneralType.CNYPOT:
                        FacturaDetalleFinder fFacturaDetalleINSSTA = new FacturaDetalleFinder();
                        BLL.FacturaDetalleServicioBLL bllFacturaDetalleINSSTA = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> IL_FacturaDetalleINSSTA = new List<FacturaDetalleServicio>();
                        fFacturaDetalleINSSTA.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalleINSSTA = bllFacturaDetalleINSSTA.Select(fFacturaDetalleINSSTA);
                        // No detail row leaves Output empty; otherwise the first row's IdFactura
                        // is used.
                        if (IL_FacturaDetalleINSSTA.Count > 0)
                            Output = BLL_DynamicActors.Select_ServicioClienteProveedorAlmacen_WCNCSV_ENTALM(DocumentGeneralType.FACFIN, IL_FacturaDetalleINSSTA[0].IdFactura);
                        break;

                    case DocumentGeneralType.FACFIN:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedorAlmacen_WCNCSV_ENTALM((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.INSPPA:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedorAlmacen_WCNCSV_SPRSRV((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.INSLGP:
                        Output = BLL_DynamicActors.Select_ServicioClienteProveedorAlmacen_WCNCSV_ENTALM((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'WCNGUH'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_WCNGUH(ref IList<User> Output)
        {
            // Only RCNFMT documents produce warehouse-provider guard recipients.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.RCNFMT:
                        Output = BLL_DynamicActors.Select_CasetaProveedorAlmacen_WCNGUH_RECMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'WCNWAN'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_WCNWAN(ref IList<User> Output)
        {
            // Only INSSRV documents produce warehouse-provider warehouse recipients.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.INSSRV:
                        Output = BLL_DynamicActors.Select_AlmacenistaProveedorAlmacen_WCNWAN_RECMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'WCNMNG'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_WCNMNG(ref IList<User> Output)
        {
            // Only REMMAT documents produce warehouse-provider administrator recipients.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.REMMAT:
                        Output = BLL_DynamicActors.Select_AdministradorProveedorAlmacen_WCNMNG_REMMAT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'WCNBLS'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_WCNBLS(ref IList<User> Output)
        {
            // Warehouse-provider billing supervisor recipients from ENTALM. CNYPOT is first
            // translated to its FACFIN invoice id, and FACFIN and INSLGP are queried directly.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.CNYPOT:
                        FacturaDetalleFinder fFacturaDetalleINSSTA = new FacturaDetalleFinder();
                        BLL.FacturaDetalleServicioBLL bllFacturaDetalleINSSTA = new BLL.FacturaDetalleServicioBLL(li);
                        IList<FacturaDetalleServicio> IL_FacturaDetalleINSSTA = new List<FacturaDetalleServicio>();
                        fFacturaDetalleINSSTA.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalleINSSTA = bllFacturaDetalleINSSTA.Select(fFacturaDetalleINSSTA);
                        // Skips the query when the service detail lookup returns no rows.
                        if (IL_FacturaDetalleINSSTA.Count > 0)
                            Output = BLL_DynamicActors.Select_SupervisorFacturacionProveedorAlmacen_WCNBLS_ENTALM(DocumentGeneralType.FACFIN, IL_FacturaDetalleINSSTA[0].IdFactura);
                        break;

                    case DocumentGeneralType.FACFIN:
                        Output = BLL_DynamicActors.Select_SupervisorFacturacionProveedorAlmacen_WCNBLS_ENTALM((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.INSLGP:
                        Output = BLL_DynamicActors.Select_SupervisorFacturacionProveedorAlmacen_WCNBLS_ENTALM((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CMRBUY'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CMRBUY(ref IList<User> Output)
        {
            // Customer buyer recipients. Export documents use COIMOU and every other listed type
            // ends in CLIOUT. The ESTCNFPLN and FACCLI branches first translate a detail id into a
            // header id.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.MAEEXP:
                        Output = BLL_DynamicActors.Select_CompradorCliente_CMRBUY_COIMOU((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.CNFPLN:
                        Output = BLL_DynamicActors.Select_CompradorCliente_CMRBUY_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    // Release detail id translated to its release and queried as RES with CLIOUT.
                    // This matches the direct RES case.
                    case DocumentGeneralType.ESTCNFPLN:
                        IList<ReleaseDetail> IL_ReleaseDetailORD = new List<ReleaseDetail>();
                        BLL.ReleaseDetailBLL bllReleaseDetailORD = new BLL.ReleaseDetailBLL(li);
                        ReleaseDetailFinder fReleaseDetailORD = new ReleaseDetailFinder();
                        fReleaseDetailORD.IdReleaseDetail = (int)IdDocument;
                        IL_ReleaseDetailORD = bllReleaseDetailORD.Select(fReleaseDetailORD);
                        // For example, release detail 15 with IdRelease 6 calls CLIOUT(RES, 6). If
                        // no row is found, nothing is called.
                        if (IL_ReleaseDetailORD.Count > 0)
                            Output = BLL_DynamicActors.Select_CompradorCliente_CMRBUY_CLIOUT(DocumentGeneralType.RES, IL_ReleaseDetailORD[0].IdRelease);

                        break;
                    case DocumentGeneralType.RES:
                        Output = BLL_DynamicActors.Select_CompradorCliente_CMRBUY_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                    // The id is an invoice detail id resolved through FacturaDetalleBLL. The first
                    // row's IdFactura is sent with type ESTRES, the same type the ESTRES case
                    // below sends with its own id.
                    case DocumentGeneralType.FACCLI:
                        BLL.FacturaDetalleBLL bllFacturaDetalle = new BLL.FacturaDetalleBLL(li);
                        FacturaDetalleFinder fFacturaDetalle = new FacturaDetalleFinder();
                        IList<FacturaDetalle> IL_FacturaDetalle = new List<FacturaDetalle>();
                        fFacturaDetalle.IdDetalle = (int)IdDocument;
                        IL_FacturaDetalle = bllFacturaDetalle.Select(fFacturaDetalle);
                        // If no invoice detail row matches, CLIOUT is not called and Output stays
                        // empty.
                        if (IL_FacturaDetalle.Count > 0)
                            Output = BLL_DynamicActors.Select_CompradorCliente_CMRBUY_CLIOUT(DocumentGeneralType.ESTRES, IL_FacturaDetalle[0].IdFactura);

                        break;
                    case DocumentGeneralType.ESTRES:
                        Output = BLL_DynamicActors.Select_CompradorCliente_CMRBUY_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CMRPLN'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CMRPLN(ref IList<User> Output)
        {
            // Customer planner recipients. Every branch calls the CLIOUT planner query, and
            // ESTCNFPLN is first translated to its RES release id. Unlike the buyer evaluator,
            // there are no MAEEXP or FACCLI cases.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.CNFPLN:
                        Output = BLL_DynamicActors.Select_PlaneadorCliente_CMRPLN_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;

                    case DocumentGeneralType.ESTCNFPLN:
                        IList<ReleaseDetail> IL_ReleaseDetailORD = new List<ReleaseDetail>();
                        BLL.ReleaseDetailBLL bllReleaseDetailORD = new BLL.ReleaseDetailBLL(li);
                        ReleaseDetailFinder fReleaseDetailORD = new ReleaseDetailFinder();
                        fReleaseDetailORD.IdReleaseDetail = (int)IdDocument;
                        IL_ReleaseDetailORD = bllReleaseDetailORD.Select(fReleaseDetailORD);
                        // Uses the first release detail row's IdRelease with type RES; an empty
                        // lookup assigns nothing.
                        if (IL_ReleaseDetailORD.Count > 0)
                            Output = BLL_DynamicActors.Select_PlaneadorCliente_CMRPLN_CLIOUT(DocumentGeneralType.RES, IL_ReleaseDetailORD[0].IdRelease);

                        break;
                    case DocumentGeneralType.RES:
                        Output = BLL_DynamicActors.Select_PlaneadorCliente_CMRPLN_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                    case DocumentGeneralType.ESTRES:
                        Output = BLL_DynamicActors.Select_PlaneadorCliente_CMRPLN_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CMRIES'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CMRIES(ref IList<User> Output)
        {
            // Customer import/export supervisor recipients. Export documents use IMPOUT, and the
            // planning and release types use CLIOUT, with ESTCNFPLN translated to its RES release
            // first.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.MAEEXP:
                        Output = BLL_DynamicActors.Select_SupervisorImpoExpoCliente_CMRIES_IMPOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.CNFPLN:
                        Output = BLL_DynamicActors.Select_SupervisorImpoExpoCliente_CMRIES_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.ESTCNFPLN:
                        IList<ReleaseDetail> IL_ReleaseDetailORD = new List<ReleaseDetail>();
                        BLL.ReleaseDetailBLL bllReleaseDetailORD = new BLL.ReleaseDetailBLL(li);
                        ReleaseDetailFinder fReleaseDetailORD = new ReleaseDetailFinder();
                        fReleaseDetailORD.IdReleaseDetail = (int)IdDocument;
                        IL_ReleaseDetailORD = bllReleaseDetailORD.Select(fReleaseDetailORD);
                        // The CLIOUT call runs only when the release detail lookup returned a row,
                        // and it uses that row's IdRelease.
                        if (IL_ReleaseDetailORD.Count > 0)
                            Output = BLL_DynamicActors.Select_SupervisorImpoExpoCliente_CMRIES_CLIOUT(DocumentGeneralType.RES, IL_ReleaseDetailORD[0].IdRelease);

                        break;
                    case DocumentGeneralType.RES:
                        Output = BLL_DynamicActors.Select_SupervisorImpoExpoCliente_CMRIES_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                    case DocumentGeneralType.ESTRES:
                        Output = BLL_DynamicActors.Select_SupervisorImpoExpoCliente_CMRIES_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);

                        break;
                }
            }
        }

        /// <summary>
        /// Evaluate code 'CMRACP'
        /// </summary>
        /// <param name="Output"></param>
        void eval_DynamicActors_CMRACP(ref IList<User> Output)
        {
            // Customer accounts-payable recipients. Every branch calls CLIOUT: CNFPLN, RES and
            // ESTRES with their own id, and ESTCNFPLN with the release id from its first release
            // detail row.
            if (IdDocument != null)
            {
                switch ((DocumentGeneralType)Enum_DocumentGeneralType)
                {
                    case DocumentGeneralType.CNFPLN:
                        Output = BLL_DynamicActors.Select_CuentasPorPagarCliente_CMRACP_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.ESTCNFPLN:
                        IList<ReleaseDetail> IL_ReleaseDetailORD = new List<ReleaseDetail>();
                        BLL.ReleaseDetailBLL bllReleaseDetailORD = new BLL.ReleaseDetailBLL(li);
                        ReleaseDetailFinder fReleaseDetailORD = new ReleaseDetailFinder();
                        fReleaseDetailORD.IdReleaseDetail = (int)IdDocument;
                        IL_ReleaseDetailORD = bllReleaseDetailORD.Select(fReleaseDetailORD);
                        // For example, release detail 15 with IdRelease 6 calls CLIOUT(RES, 6); no
                        // row leaves Output empty.
                        if (IL_ReleaseDetailORD.Count > 0)
                            Output = BLL_DynamicActors.Select_CuentasPorPagarCliente_CMRACP_CLIOUT(DocumentGeneralType.RES, IL_ReleaseDetailORD[0].IdRelease);
                        break;
                    case DocumentGeneralType.RES:
                        Output = BLL_DynamicActors.Select_CuentasPorPagarCliente_CMRACP_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                    case DocumentGeneralType.ESTRES:
                        Output = BLL_DynamicActors.Select_CuentasPorPagarCliente_CMRACP_CLIOUT((DocumentGeneralType)Enum_DocumentGeneralType, (int)IdDocument);
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike the document evaluators, this one is public and ignores IdDocument and the
        /// document type. It depends only on the milestone fields set by the second constructor.
        /// </summary>
        public void eval_DynamicActors_UNREDO_RCNFMT(ref IList<User> Output)
        {
            // A document-bound engine keeps IdMilestoneConfig at -1, and a milestone id of 0 or
            // below also fails this test. In both cases no query runs and Output stays empty.
            if (IdMilestoneConfig > 0)
            {
                // IdSupplierCustomer is null or positive by construction. For example, the
                // constructor called with (5, 0) stores null, so this calls the query with (null,
                // 5); (5, 8) calls it with (8, 5).
                Output = BLL_DynamicActors.Select_SinRelacionDocumentos_UNREDO_RCNFMT(IdSupplierCustomer, IdMilestoneConfig);
            }
        }
    }
}
