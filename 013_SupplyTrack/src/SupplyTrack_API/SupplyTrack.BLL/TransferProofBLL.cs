/*
 * Business rules and XML export for transfer proofs, their detail lines, settlings against invoice
 * details, document references and mass-loading staging rows. A proof or detail is written only
 * after Validate passes. Validate throws SupplyTrackValidationException on the first broken rule,
 * and only then does the call reach TransferProofDAL; most other methods forward straight to the
 * DAL. SettleDetails resolves detail ids to views, orders them by destination code, settles each
 * one in turn and adds up the transferred totals. The web-service GetXML reads named parameters
 * from a GenericOutbound message and chooses either a confirmed lookup by company and number or an
 * incremental pull tied to the transference log; it then hands the finder to the other GetXML,
 * which walks proofs, details, settlings and invoice lines into a GoodsTransferProof document,
 * with PartModel filling in part data.
 */
namespace SupplyTrack.BLL
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using SupplyTrack.BLL.Infrastructure;
    using SupplyTrack.DAL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.Objects;
    using System.Data;
    using System.Linq;
    using XmlV2Class.GoodsTransferProof;
    using XmlV2Class.GenericOutbound;

    /// <summary>
    /// The base class is given TransferProofDAL, an int key and TransferProofFinder as type
    /// arguments. The members below still construct their own TransferProofDAL on every call, so no
    /// DAL instance is shared between calls.
    /// </summary>
    public class TransferProofBLL : GenericBLL<TransferProof, TransferProofDAL, int, TransferProofFinder>
    {
        /// <summary>
        /// Login info goes to the base. ValidateCustomer and ValidateCompany instead pass
        /// LoginInfo.CurrentLoginInfo to the BLLs they create.
        /// </summary>
        public TransferProofBLL(LoginInfo info) : base(info)
        { }

        /// <summary>
        /// Plain pass-through: the id goes to the DAL unchanged, and what comes back when no row
        /// matches is decided there.
        /// </summary>
        public TransferProof SelectTransferProofById(int idTransferProof)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();

            return transferProofDAL.SelectTransferProofById(idTransferProof);
        }

        public TransferProofDetail SelectTransferProofDetailById(int idTransferProofDetail)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();

            return transferProofDAL.SelectTransferProofDetailById(idTransferProofDetail);
        }

        /// <summary>
        /// Validation runs before the DAL is created, so a rejected proof never reaches the
        /// database. UpdateTransferProof follows the same order.
        /// </summary>
        public void InsertTransferProof(TransferProof objTransferProof)
        {
            Validate(objTransferProof);

            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.InsertTransferProof(objTransferProof);
        }

        public void UpdateTransferProof(TransferProof objTransferProof)
        {
            Validate(objTransferProof);

            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.UpdateTransferProof(objTransferProof);
        }

        /// <summary>
        /// No checks run in this layer; the delete goes straight to the DAL by id.
        /// </summary>
        public void DeleteTransferProof(int idTransferProof)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.DeleteTransferProof(idTransferProof);
        }

        /// <summary>
        /// Detail writes only enforce a positive quantity through Validate(TransferProofDetail).
        /// The int returned by the DAL insert is passed back to the caller.
        /// </summary>
        public Int32 InsertDetail(TransferProofDetail objTransferProofDetail)
        {
            Validate(objTransferProofDetail);
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.InsertDetail(objTransferProofDetail);
        }

        /// <summary>
        /// Same quantity rule as InsertDetail, applied before the update is sent.
        /// </summary>
        public void UpdateDetail(TransferProofDetail objTransferProofDetail)
        {
            Validate(objTransferProofDetail);
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.UpdateDetail(objTransferProofDetail);
        }

        public void DeleteDetail(int idTransferProofDetail)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.DeleteDetail(idTransferProofDetail);
        }

        /// <summary>
        /// The same TransferProofFinder type drives proof searches, detail searches, destinations,
        /// settled rows and settlings. Each of these methods passes the finder through untouched.
        /// </summary>
        public IList<TransferProofView> SearchTransferProofs(TransferProofFinder finder)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SearchTransferProofs(finder);
        }

        public IList<TransferProofDetailView> SearchTransferProofDetails(TransferProofFinder finder)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SearchTransferProofDetails(finder);
        }

        public IList<TransferProofDestination> SelectActiveDestinations(TransferProofFinder finder)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectActiveDestinations(finder);
        }

        public IList<TransferProofSettled> SelectTransferProofSettledByDetail(TransferProofFinder finder)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectTransferProofSettledByDetail(finder);
        }

        public IList<TransferProofSettlingView> SelectDetailSettlings(TransferProofFinder finder)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectDetailSettlings(finder);
        }

        /// <summary>
        /// Validates that the CTM has all the necessary information to be saved successfully into the data base
        /// </summary>
        /// <param name="objTransferProof">Object that contains the CTM data</param>
        public void Validate(TransferProof objTransferProof)
        {
            // The checks run in this order, and the first failure throws. A duplicate number is
            // therefore reported before any date, customer or company problem. ValidateNumber is
            // the only check here that queries TransferProofDAL.
            ValidateNumber(objTransferProof);
            ValidatePeriodDate(objTransferProof);
            ValidateIssueDate(objTransferProof);
            ValidateCustomer(objTransferProof);
            ValidateCompany(objTransferProof);
        }

        /// <summary>
        /// Validate Number in CTM, when exist this cannot registry one more
        /// </summary>
        /// <param name="objTransferProof">Object TransferProof</param>
        public void ValidateNumber(TransferProof objTransferProof)
        {
            //Validar que el numero del CTM no venga vacío
            if (objTransferProof.Number == null || objTransferProof.Number == "" || objTransferProof.Number == " ")
                throw new SupplyTrackValidationException(Resources.SupplyTrack.ValidateNumberEmptyException);

            //Validar que el numero del CTM sea unico en la misma compañia
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            // Reaching this point means Number is not null, empty or a single space. Uniqueness is
            // checked within a company: the finder carries the number, the company and the proof's
            // own id, and any row the DAL returns counts as a clash.
            TransferProofFinder finder = new TransferProofFinder();
            finder.Number = objTransferProof.Number;
            finder.IdCompany = objTransferProof.IdCompany;
            finder.IdTransferProof = objTransferProof.IdTransferProof;//<--- si es que es una update           
            if (transferProofDAL.SelectTransferProofValidateNumber(finder).Count > 0)
                throw new SupplyTrackValidationException(Resources.SupplyTrack.ValidateNumberAlreadyExistyException);
        }

        /// <summary>
        /// Validate Range Date
        /// </summary>
        /// <param name="objTransferProof">Object TransferProof</param>
        public void ValidatePeriodDate(TransferProof objTransferProof)
        {
            // A valid period has three properties: the start is not after the end, both fall in
            // the same calendar month of the same year, and the issue date falls in a later month
            // than the end. Example: a period from the 3rd to the 28th of one month, issued on the
            // 2nd of the next month, passes. Issuing on the 30th of the same month fails the last
            // check, even though that date is after the end.
            if (objTransferProof.PeriodStartDate.CompareTo(objTransferProof.PeriodEndDate) > 0)
                throw new SupplyTrackValidationException(Resources.SupplyTrack.ValidateRangeDate_BeforeEnd_AfterStart);
            //validar que sean el mismo mes
            if (objTransferProof.PeriodStartDate.Year != objTransferProof.PeriodEndDate.Year
                || objTransferProof.PeriodStartDate.Month != objTransferProof.PeriodEndDate.Month)
                throw new SupplyTrackValidationException(Resources.SupplyTrack.ValidateRangeDate_BeforeEnd_AfterStart);
            //validar que la fecha de fin sea menor a la fecha de reporte o que no tenga el mismo mes la fecha final y reporte
            if (objTransferProof.PeriodEndDate.CompareTo(objTransferProof.IssueDate) > 0 || (objTransferProof.PeriodEndDate.Year == objTransferProof.IssueDate.Year
&& objTransferProof.PeriodEndDate.Month == objTransferProof.IssueDate.Month))
                throw new SupplyTrackValidationException(Resources.SupplyTrack.Validate_EndDate_GreaterThan_IssueDate);
        }

        /// <summary>
        /// Validate Report Date
        /// </summary>
        /// <param name="objTransferProof">Object TransferProof</param>
        public void ValidateIssueDate(TransferProof objTransferProof)
        {
            // This is the same condition as the last check of ValidatePeriodDate, seen from the
            // issue date's side and with its own message. Inside Validate the earlier check
            // already throws on these inputs, so this message appears only when ValidateIssueDate
            // is called directly.
            if (objTransferProof.IssueDate.CompareTo(objTransferProof.PeriodEndDate) < 0 || (objTransferProof.IssueDate.Year == objTransferProof.PeriodEndDate.Year
&& objTransferProof.IssueDate.Month == objTransferProof.PeriodEndDate.Month))
                throw new SupplyTrackValidationException(Resources.SupplyTrack.Validate_IssueDate_LessThan_EndDate);
        }

        /// <summary>
        /// Validate that the selected customer's Emitir CTM is = True
        /// </summary>
        /// <param name="objTransferProof">Object TransferProof</param>
        public void ValidateCustomer(TransferProof objTransferProof)
        {
            //Validar el Cliente
            ClienteBLL clienteBLL = new ClienteBLL(LoginInfo.CurrentLoginInfo);
            // The customer is looked up by id through ClienteBLL with a culture set on the finder.
            // Only the first row returned is examined.
            EntidadFinder entidadFinder = new EntidadFinder();
            entidadFinder.IdEntidad = objTransferProof.IdCustomer;
            entidadFinder.Culture = li.Culture;
            // Search for the cliente objet to validate all the fields
            IList<Cliente> clientelist = clienteBLL.Select(entidadFinder);
            // An empty result means the id matches no customer.
            if (clientelist.Count == 0)
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.CustomerNotFound);
            }
            // A customer that exists but has EmitsCTM false is rejected with a separate message.
            if (!clientelist[0].EmitsCTM)
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.Validate_Customer_Not_EmitsCTM);
            }
        }

        /// <summary>
        /// Validate that the selected company is of type 'C' (Empresa = Company)
        /// </summary>
        /// <param name="objTransferProof">Object TransferProof</param>
        public void ValidateCompany(TransferProof objTransferProof)
        {
            //Validar la Compañia
            CompaniaBLL companiaBLL = new CompaniaBLL(LoginInfo.CurrentLoginInfo);
            // Mirrors ValidateCustomer, but goes through CompaniaBLL and takes the culture from
            // LoginInfo.CurrentLoginInfo.
            EntidadFinder entidadFinder = new EntidadFinder();
            entidadFinder.IdEntidad = objTransferProof.IdCompany;
            entidadFinder.Culture = LoginInfo.CurrentLoginInfo.Culture;
            // Search for the company object to validate all the fields
            IList<Compania> companiaList = companiaBLL.Select(entidadFinder);
            if (companiaList.Count == 0)
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.Validate_Company_Not_Found);
            }
            // Only a first row whose Type equals exactly "C" passes. A missing company and a
            // company of another type both raise Validate_Company_Not_Found, so the message does
            // not distinguish them.
            if (!companiaList[0].Type.Equals("C"))
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.Validate_Company_Not_Found);
            }
        }

        /// <summary>
        /// Detail validation consists of the quantity check alone.
        /// </summary>
        public void Validate(TransferProofDetail objTransferProofDetail)
        {
            ValidateQuantity(objTransferProofDetail);
        }

        /// <summary>
        /// Two checks. The part must exist, looked up by IdPart. SelectTransferProofValidatePart
        /// must return no rows for this detail; otherwise Validate_ParteInSameCTM is thrown.
        /// </summary>
        public void ValidatePart(TransferProofDetail objTransferProofDetail)
        {
            ParteModeloDAL parteModelDAL = new ParteModeloDAL();
            ParteModelo parteFinder = new ParteModelo();
            parteFinder.IdParte = objTransferProofDetail.IdPart;
            ParteModelo parte = parteModelDAL.SelectParteById(parteFinder);
            if (parte == null)
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.ModelNotFound);
            }
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            IList<TransferProofDetail> list = transferProofDAL.SelectTransferProofValidatePart(objTransferProofDetail);
            if (list.Count > 0)
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.Validate_ParteInSameCTM);
            }
        }

        public void ValidateQuantity(TransferProofDetail objTransferProofDetail)
        {

            // Zero and negative quantities are rejected; 1 is the smallest quantity that passes.
            if (objTransferProofDetail.Quantity <= 0)
                throw new SupplyTrackValidationException(Resources.SupplyTrack.QuantityGreaterThanZero);
        }

        /// <summary>
        /// Returns the sum of TotalDetailTransfer over the settled details; an empty id list
        /// returns 0.
        /// </summary>
        public int SettleDetails(IList<int> idTransferProofDetails)
        {
            IList<TransferProofDetailView> list = new List<TransferProofDetailView>();
            IList<TransferProofDetailView> listTransferProofDetailView = new List<TransferProofDetailView>();
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            // One finder is reused for every id, and only IdTransferProofDetail changes on each
            // pass.
            TransferProofFinder finder = new TransferProofFinder();
            //List whit TransferProofDetailView
            foreach (int id in idTransferProofDetails)
            {
                finder.IdTransferProofDetail = id;
                list = transferProofDAL.SearchTransferProofDetails(finder);
                // Ids with no matching view are skipped, and only the first view per id is kept. A
                // repeated id is kept once per occurrence and is settled that many times.
                if (list.Count > 0)
                    listTransferProofDetailView.Add(list[0]);
            }

            // Details are settled in DestinationCode order, not input order. OrderBy is stable, so
            // ids that share a destination keep their input order.
            listTransferProofDetailView = listTransferProofDetailView.OrderBy(x => x.DestinationCode).ToList();

            int totalTransfer = 0;
            TransferProofDetail detail;
            foreach (TransferProofDetailView detailView in listTransferProofDetailView)
            {
                detail = new TransferProofDetail();
                detail = SettleDetail(detailView.IdTransferProofDetail);
                // A null result from SettleDetail adds 0. Example: details that settle with totals
                // 3, null and 5 give 8.
                int TotalDetailTransfer = (detail == null ? 0 : detail.TotalDetailTransfer);
                totalTransfer += TotalDetailTransfer;
            }
            return totalTransfer;
        }

        /// <summary>
        /// Only IdTransferProofDetail is set on the object sent down. The returned detail, which
        /// SettleDetails allows to be null, carries TotalDetailTransfer.
        /// </summary>
        public TransferProofDetail SettleDetail(int idTransferProofDetail)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            TransferProofDetail objTransferProofDetail = new TransferProofDetail();
            objTransferProofDetail.IdTransferProofDetail = idTransferProofDetail;
            return transferProofDAL.SettleTransferProof(objTransferProofDetail);
        }

        /// <summary>
        /// Removes one settling row by its own id, not by the detail id.
        /// </summary>
        public void DeleteSettling(int idTransferProofSettling)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.DeleteDetailSettling(idTransferProofSettling);
        }

        /// <summary>
        /// Finds the proof a detail belongs to, using a finder that holds only the detail id.
        /// </summary>
        public TransferProofView SearchTransferProofByDetail(int IdTransferProofDetail)
        {
            TransferProofFinder finder = new TransferProofFinder();
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            finder.IdTransferProofDetail = IdTransferProofDetail;

            return transferProofDAL.SearchTransferProofByDetail(finder);
        }

        #region Webservice
        /// <summary>
        /// Builds the export for every proof matched by finder. The finder is also reused for the
        /// settlement lookups, so after the call its IdTransferProofDetail holds the id of the last
        /// detail processed, if there was one.
        /// </summary>
        public XmlDocument GetXML(TransferProofFinder finder)
        {

            GoodsTransferProof3 goodsTransferProofs = GoodsTransferProof3.CreateDocument();
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            IList<TransferProofView> lst = transferProofDAL.SearchTransferProofs(finder);

            // A single GoodsTransferProofs container holds all proofs, so an empty search still
            // yields a document containing that empty container.
            GoodsTransferProofsType _GoodsTransferProofsType = goodsTransferProofs.GoodsTransferProofs.Append();

            foreach (TransferProofView _TransferProofView in lst)
            {
                GoodsTransferProof2 _GoodsTransferProof = _GoodsTransferProofsType.GoodsTransferProof4.Append();
                _GoodsTransferProof.Number.Value = _TransferProofView.Number;
                Entity _Customer = _GoodsTransferProof.Customer.Append();
                // The customer and company entity elements are filled by
                // EntidadBLL.EntidadPedimento from their ids; a fresh EntidadBLL is created for
                // each.
                new EntidadBLL(li).EntidadPedimento(_TransferProofView.IdCustomer, _Customer);

                Entity _Company = _GoodsTransferProof.Company.Append();
                new EntidadBLL(li).EntidadPedimento(_TransferProofView.IdCompany, _Company);
                _GoodsTransferProof.AdministrationCode.Append().Value = _TransferProofView.AdministrationCode;
                _GoodsTransferProof.IssueDate.Append().Value = new Altova.Types.DateTime(_TransferProofView.IssueDate);
                _GoodsTransferProof.PeriodStartDate.Append().Value = new Altova.Types.DateTime(_TransferProofView.PeriodStartDate);
                _GoodsTransferProof.PeriodEndDate.Append().Value = new Altova.Types.DateTime(_TransferProofView.PeriodEndDate);
                // Comments is written only when non-empty, while IsComplementary and Active are
                // always written.
                if (!String.IsNullOrEmpty(_TransferProofView.Comments))
                    _GoodsTransferProof.Comments.Append().Value = _TransferProofView.Comments;
                _GoodsTransferProof.IsComplementary.Append().Value = _TransferProofView.IsComplementary;
                _GoodsTransferProof.Active.Append().Value = _TransferProofView.Active;
                ItemsType _ItemsType = _GoodsTransferProof.Items.Append();
                // Details are fetched separately for each proof, which costs one DAL round trip
                // per proof.
                IList<TransferProofDetail> lstTransferProofDetail = transferProofDAL.SelectDetailsTransferProofByIdTransferProof(_TransferProofView.IdTransferProof);
                foreach (TransferProofDetail _TransferProofDetail in lstTransferProofDetail)
                {
                    GoodsTransferProofItem _Item = _ItemsType.Item.Append();
                    // DestinationCode receives the destination id as text, taken from
                    // IdTransferProofDestination.
                    _Item.DestinationCode.Append().Value = _TransferProofDetail.IdTransferProofDestination.ToString();
                    _Item.Quantity.Append().Value = _TransferProofDetail.Quantity;
                    PartModel _PartModel = _Item.Model.Append();
                    ParteModelo _ParteModelo = new ParteModelo();
                    _ParteModelo.IdParte = _TransferProofDetail.IdPart;
                    ParteModeloDAL _ParteModeloDAL = new ParteModeloDAL();
                    // The part is looked up by IdPart and written out by PartModel.
                    _ParteModelo = _ParteModeloDAL.SelectParteById(_ParteModelo);
                    PartModel(_PartModel, _ParteModelo);

                    #region Settlings
                    // Sets the current detail's id on the caller's finder so that
                    // SelectTransferProofSettledByDetail sees it.
                    finder.IdTransferProofDetail = _TransferProofDetail.IdTransferProofDetail;
                    IList<TransferProofSettled> listTransferProofSettled = transferProofDAL.SelectTransferProofSettledByDetail(finder);
                    // The Settlings element appears only when at least one settled row exists.
                    if (listTransferProofSettled.Count > 0)
                    {
                        SettlingsType setllingsType = _Item.Settlings.Append();
                        foreach (TransferProofSettled transferProofSettled in listTransferProofSettled)
                        {
                            GoodsTransferProofSettling setlling = setllingsType.Settling.Append();
                            setlling.SettledQuantity.Value = transferProofSettled.SettledQuantity;
                            FacturaDetalleDAL facturaDetalleDAL = new FacturaDetalleDAL();
                            // Invoice details are fetched by the settled row's IdInvoiceDetail,
                            // and InvoiceItem is appended only when some exist.
                            IList<FacturaDetalle> detalleFacturaList = facturaDetalleDAL.SelectAllInvoices(transferProofSettled.IdInvoiceDetail);
                            if (detalleFacturaList.Count > 0)
                            {
                                SalesInvoiceMaterialItemReference _SalesInvoiceMaterialItemReference = setlling.InvoiceItem.Append();
                                foreach (FacturaDetalle detalleFactura in detalleFacturaList)
                                {
                                    // The reference holds a single number. With several invoice
                                    // details it ends up with the last one's NumeroFactura, while
                                    // each detail still gets its own SalesInvoiceMaterialItem2.
                                    _SalesInvoiceMaterialItemReference.SalesrInvoiceMaterialNumber.Value = detalleFactura.NumeroFactura;

                                    SalesInvoiceMaterialItem _Item2 = _SalesInvoiceMaterialItemReference.SalesInvoiceMaterialItem2.Append();
                                    _Item2.Item.Value = detalleFactura.Item.ToString();
                                    _Item2.InvoiceNumber.Value = detalleFactura.NumeroFactura;
                                    if (!String.IsNullOrEmpty(detalleFactura.Descripcion))
                                        _Item2.Description2.Value = detalleFactura.Descripcion;
                                    _Item2.PUMQuantity.Value = detalleFactura.CantidadUMP;
                                    _Item2.CUMQuantity.Value = detalleFactura.CantidadUMP;
                                    _Item2.UnitaryPrice.Value = detalleFactura.PrecioUnitario;
                                    _Item2.Amount.Value = detalleFactura.Importe;
                                    // Taxes is omitted when it is zero. Description2 and
                                    // ReleaseReference are omitted when empty.
                                    if (detalleFactura.Impuesto != 0)
                                        _Item2.Taxes.Value = detalleFactura.Impuesto;
                                    _Item2.Total.Value = detalleFactura.Total;
                                    if (!String.IsNullOrEmpty(detalleFactura.ReleaseReference))
                                        _Item2.ReleaseReference.Value = detalleFactura.ReleaseReference;
                                    CatalogoDAL _CatalogoDAL = new CatalogoDAL();
                                    // The PUM and CUM units follow the same rules as in PartModel:
                                    // ISOCode only when non-empty, and Type2 falls back to
                                    // "OTHERS" when the stored type is empty.
                                    MeasureUnitSchema _MeasureUnitSchema = _CatalogoDAL.SelectMeasureUnitSchema(detalleFactura.IdUMP);
                                    _MeasureUnitSchema = _CatalogoDAL.SelectMeasureUnitSchema(detalleFactura.IdUMP);
                                    XmlV2Class.GoodsTransferProof.MeasureUnit _MeasureUnitPUM = _Item2.PUM.Append();
                                    if (!String.IsNullOrEmpty(_MeasureUnitSchema.ISOCode))
                                        _MeasureUnitPUM.ISOCode.Value = _MeasureUnitSchema.ISOCode;
                                    _MeasureUnitPUM.Name.Value = _MeasureUnitSchema.Name;
                                    _MeasureUnitPUM.Type2.Value = String.IsNullOrEmpty(_MeasureUnitSchema.Type) ? "OTHERS" : _MeasureUnitSchema.Type;

                                    XmlV2Class.GoodsTransferProof.MeasureUnit _MeasureUnitCUM = _Item2.CUM.Append();
                                    _MeasureUnitSchema = _CatalogoDAL.SelectMeasureUnitSchema(detalleFactura.IdUMC);
                                    if (!String.IsNullOrEmpty(_MeasureUnitSchema.ISOCode))
                                        _MeasureUnitCUM.ISOCode.Value = _MeasureUnitSchema.ISOCode;
                                    _MeasureUnitCUM.Name.Value = _MeasureUnitSchema.Name;
                                    _MeasureUnitCUM.Type2.Value = String.IsNullOrEmpty(_MeasureUnitSchema.Type) ? "OTHERS" : _MeasureUnitSchema.Type;

                                    // Each invoice line's own part, found by IdParte, goes into
                                    // PartModel2.
                                    _ParteModelo = new ParteModelo();
                                    _ParteModelo.IdParte = detalleFactura.IdParte;
                                    _ParteModeloDAL = new ParteModeloDAL();
                                    _ParteModelo = _ParteModeloDAL.SelectParteById(_ParteModelo);
                                    PartModel _PartModel2 = _Item2.PartModel2.Append();
                                    PartModel(_PartModel2, _ParteModelo);
                                }
                            }
                        }
                    }
                    #endregion
                }
            }

            XmlDocument xmlDocument = new XmlDocument();
            // SaveToString serialises the generated document, and LoadXml parses it again into a
            // System.Xml XmlDocument for the caller.
            xmlDocument.LoadXml(goodsTransferProofs.SaveToString(true));
            return xmlDocument;
        }

        /// <summary>
        /// Web-service entry point: it reads the parameters, builds a finder and returns the XML
        /// from GetXML(finder) in ResultObjects.XMLDoc.
        /// </summary>
        public ResultObjects GetXML(XmlDocument xmlDocument, LoginInfo objLogInfo, int idLogWebService)
        {
            GenericOutbound2 _GenericOutbound = GenericOutbound2.LoadFromString(xmlDocument.InnerXml);
            GenericOutboundType _GenericOutboundType = _GenericOutbound.GenericOutbound3.First;
            ResultObjects _ResultObjects = new ResultObjects();
            TransferProofFinder finder = new TransferProofFinder();
            string _operation = string.Empty;
            string _OBRILIOCompanyNumber = string.Empty;
            string _CompanyNumber = string.Empty;
            string _Number = string.Empty;
            String _paramName;
            String _paramValue;

            // Parameters are matched by exact name. Unknown names are ignored, a repeated name
            // keeps its last value, and a missing one stays an empty string.
            for (int i = 0; i < _GenericOutboundType.Parameter.Count; i++)
            {
                _paramName = _GenericOutboundType.Parameter.At(i).Name.Value;
                _paramValue = _GenericOutboundType.Parameter.At(i).Value2.Value;
                switch (_paramName)
                {
                    case "CompanyNumber":
                        _CompanyNumber = _paramValue;
                        break;
                    case "DocumentNumber":
                        _Number = _paramValue;
                        break;
                    case "OBRILIOCompanyNumber":
                        _OBRILIOCompanyNumber = _paramValue;
                        break;
                    case "OperationType":
                        _operation = _paramValue;
                        break;
                    default:
                        break;
                }

            }

            LogTransferenceDAL _LogTransferenceDAL = new LogTransferenceDAL();
            XmlDocument _xmlDocument = new XmlDocument();
            // "Confirm" is compared case-sensitively. Any other value, including an empty one,
            // falls through to the pull branch.
            if (_operation == "Confirm")
            {
                // int.Parse throws if CompanyNumber is missing or not numeric, before any XML is
                // built or any log is touched.
                finder.IdCompany = int.Parse(_CompanyNumber);
                finder.ExactNumber = _Number;
                // The document is built before the log is marked, so if building the XML throws,
                // the log is left as it was.
                _xmlDocument.LoadXml(GetXML(finder).OuterXml);
                _ResultObjects.XMLDoc = _xmlDocument;
                //Actualizar Log de Transferencia a Exitosa en la tabla LogTransferencia
                if (!String.IsNullOrEmpty(_OBRILIOCompanyNumber))
                    _LogTransferenceDAL.UpdateLogMostRecentConfirmed(_OBRILIOCompanyNumber, "OBRILIO_CTM");

            }
            else if (!String.IsNullOrEmpty(_OBRILIOCompanyNumber) && _operation != "Confirm")
            {
                // Pull branch, reached only when an OBRILIO company number was sent. Proofs are
                // filtered by that location and by the transference log kept under "OBRILIO_CTM",
                // the same key the Confirm branch updates.
                finder.IdUbicacionOBRILIO = _OBRILIOCompanyNumber;
                LogTransference logTransference = _LogTransferenceDAL.SelectLogMostRecentDateByCompany2(_OBRILIOCompanyNumber, "OBRILIO_CTM");
                // When a previous log exists, only proofs after that log id are requested.
                if (logTransference != null)
                {
                    finder.IdLogTransferenceAfter = logTransference.IdLog;
                }
                else
                {
                    // First pull for this number: a not-confirmed log entry is written and no
                    // lower bound is set on the finder.
                    _LogTransferenceDAL.InsertLogNotConfirmedWithCurrentDate(_OBRILIOCompanyNumber, "OBRILIO_CTM");
                    finder.IdLogTransferenceAfter = null;
                }
                _xmlDocument.LoadXml(GetXML(finder).OuterXml);
                _ResultObjects.XMLDoc = _xmlDocument;
            }
            // When neither branch ran (no Confirm and no OBRILIO number), XMLDoc is never assigned
            // on the returned object.
            return _ResultObjects;
        }

        /// <summary>
        /// Fills a PartModel element from a ParteModelo. GetXML uses it both for detail parts and
        /// for invoice-line parts.
        /// </summary>
        public void PartModel(PartModel _PartModel, ParteModelo _ParteModelo)
        {
            CatalogoDAL _CatalogoDAL = new CatalogoDAL();
            // The PUM unit is resolved from IdUMP.
            MeasureUnitSchema _MeasureUnitSchema = _CatalogoDAL.SelectMeasureUnitSchema(_ParteModelo.IdUMP);
            _CatalogoDAL = new CatalogoDAL();
            _MeasureUnitSchema = _CatalogoDAL.SelectMeasureUnitSchema(_ParteModelo.IdUMP);
            _PartModel.CompanyPartNumber.Append().Value = _ParteModelo.NumeroCompania;
            XmlV2Class.GoodsTransferProof.MeasureUnit _MeasureUnitPUM = _PartModel.PUM.Append();
            if (!String.IsNullOrEmpty(_MeasureUnitSchema.ISOCode))
                _MeasureUnitPUM.ISOCode.Value = _MeasureUnitSchema.ISOCode;
            _MeasureUnitPUM.Name.Value = _MeasureUnitSchema.Name;
            _MeasureUnitPUM.Type2.Value = String.IsNullOrEmpty(_MeasureUnitSchema.Type) ? "OTHERS" : _MeasureUnitSchema.Type;

            // A CUM element is written only when IdUMC is not -1.
            if (_ParteModelo.IdUMC != -1)
            {
                XmlV2Class.GoodsTransferProof.MeasureUnit _MeasureUnitCUM = _PartModel.CUM.Append();
                _MeasureUnitSchema = _CatalogoDAL.SelectMeasureUnitSchema(_ParteModelo.IdUMC);
                if (!String.IsNullOrEmpty(_MeasureUnitSchema.ISOCode))
                    _MeasureUnitCUM.ISOCode.Value = _MeasureUnitSchema.ISOCode;
                _MeasureUnitCUM.Name.Value = _MeasureUnitSchema.Name;
                _MeasureUnitCUM.Type2.Value = String.IsNullOrEmpty(_MeasureUnitSchema.Type) ? "OTHERS" : _MeasureUnitSchema.Type;
            }
            // Text fields are written only when non-empty, and Vehicle, Commodity, LineStopper and
            // Sensitive only when true. SerialNumberMandatory, EqualToModel and Active are always
            // written.
            if (!String.IsNullOrEmpty(_ParteModelo.TypeOfMaterial))
                _PartModel.TypeOfMaterial2.Append().Value = _ParteModelo.TypeOfMaterial;
            _PartModel.SerialNumberMandatory.Append().Value = _ParteModelo.NumeroSerieObligatorio;
            if (!String.IsNullOrEmpty(_ParteModelo.NumeroSerie))
                _PartModel.SerialNumber.Append().Value = _ParteModelo.NumeroSerie;
            if (_ParteModelo.Vehiculo)
                _PartModel.Vehicle.Append().Value = _ParteModelo.Vehiculo;
            if (!String.IsNullOrEmpty(_ParteModelo.NombreProyecto))
                _PartModel.ProjectName.Append().Value = _ParteModelo.NombreProyecto;
            if (_ParteModelo.Commodity)
                _PartModel.Commodity.Append().Value = _ParteModelo.Commodity;
            if (_ParteModelo.LineStopper)
                _PartModel.LineStopper.Append().Value = _ParteModelo.LineStopper;
            _PartModel.EqualToModel.Append().Value = _ParteModelo.EqualToModel;
            _PartModel.Active.Append().Value = _ParteModelo.Active;
            if (!String.IsNullOrEmpty(_ParteModelo.GroupName))
                _PartModel.GroupName.Append().Value = _ParteModelo.GroupName;
            if (!String.IsNullOrEmpty(_ParteModelo.FamilyName))
                _PartModel.FamilyName.Append().Value = _ParteModelo.FamilyName;
            if (!String.IsNullOrEmpty(_ParteModelo.CriticalLevel))
                _PartModel.CriticalLevel.Append().Value = _ParteModelo.CriticalLevel;
            // Tolerance is written only when it has a value, converted to decimal through its
            // string form.
            if (_ParteModelo.Tolerance.HasValue)
                _PartModel.Tolerance.Append().Value = decimal.Parse(_ParteModelo.Tolerance.ToString());
            if (!String.IsNullOrEmpty(_ParteModelo.ECCN))
                _PartModel.ECCN.Append().Value = _ParteModelo.ECCN;
            if (_ParteModelo.Sensitive)
                _PartModel.Sensitive.Append().Value = _ParteModelo.Sensitive;
        }
        #endregion


        /// <summary>
        /// Lengths are checked first. The id the DAL returns is stored back on the same object, so
        /// the caller sees it after the call.
        /// </summary>
        public void AddReference(TransferProofReference transferProofRef)
        {
            ValidateLongData(transferProofRef);
            transferProofRef.IdTransferProofReference = new TransferProofDAL().AddReference(transferProofRef);
        }

        private void ValidateLongData(TransferProofReference transferProofRef)
        {
            // Each field is skipped when null. Document allows up to 50 characters, while Patente,
            // Pedimento and AduanaSeccion must be exactly 4, 7 and 3 characters, so an empty
            // string fails those three. Example: a 6-character Pedimento throws.
            if (transferProofRef.Document != null && transferProofRef.Document.Length > 50)
            {
                // The message is built by replacing the #Field# placeholder with the field's
                // localized name.
                throw new SupplyTrackValidationException(Resources.SupplyTrack.LongOfControlIsNotCorrect.Replace("#Field#", Resources.SupplyTrack.Document));
            }
            if (transferProofRef.Patente != null && transferProofRef.Patente.Length != 4)
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.LongOfControlIsNotCorrect.Replace("#Field#", Resources.SupplyTrack.Patent));
            }
            if (transferProofRef.Pedimento != null && transferProofRef.Pedimento.Length != 7)
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.LongOfControlIsNotCorrect.Replace("#Field#", Resources.SupplyTrack.ImpoExpoForm));
            }
            if (transferProofRef.AduanaSeccion != null && transferProofRef.AduanaSeccion.Length != 3)
            {
                throw new SupplyTrackValidationException(Resources.SupplyTrack.LongOfControlIsNotCorrect.Replace("#Field#", Resources.SupplyTrack.CustomsSectio));
            }
        }

        public void RemoveReference(int idTransferProofReference)
        {
            new TransferProofDAL().RemoveReference(idTransferProofReference);
        }
        public IList<TransferProofReference> GetReferences(int idTransferProofDetail)
        {
            return new TransferProofDAL().GetReferences(idTransferProofDetail);
        }

        /// <summary>
        /// Adds a DocumentText summary to each view. The same view objects are modified and
        /// collected into a new list in input order.
        /// </summary>
        public IList<TransferProofDetailView> getListReferences(IList<TransferProofDetailView> lstTransferProofDetailView)
        {
            IList<TransferProofDetailView> detailViewBLL = new List<TransferProofDetailView>();

            IList<TransferProofReference> listReferences;
            String docText;
            //get references
            foreach (TransferProofDetailView detailView in lstTransferProofDetailView)
            {
                listReferences = new List<TransferProofReference>();
                docText = String.Empty;
                int transferProofDetailId = detailView.IdTransferProofDetail;
                // One GetReferences call, and so one DAL round trip, per view.
                listReferences = GetReferences(transferProofDetailId);
                // Non-empty fields are appended in the order Document, Patente, Pedimento,
                // AduanaSeccion, each followed by ", ". Example: Document "A1" and Patente "1234"
                // give "A1, 1234, " with the trailing separator kept. A view with no references
                // gets an empty string.
                foreach (TransferProofReference reference in listReferences)
                {
                    if (!String.IsNullOrEmpty(reference.Document))
                        docText += reference.Document + ", ";
                    if (!String.IsNullOrEmpty(reference.Patente))
                        docText += reference.Patente + ", ";
                    if (!String.IsNullOrEmpty(reference.Pedimento))
                        docText += reference.Pedimento + ", ";
                    if (!String.IsNullOrEmpty(reference.AduanaSeccion))
                        docText += reference.AduanaSeccion + ", ";
                }
                detailView.DocumentText = docText;
                detailViewBLL.Add(detailView);
            }
            return detailViewBLL;
        }
        /// <summary>
        /// The next item number for a proof comes from the DAL, keyed only by the proof id.
        /// </summary>
        public Int32 GetNextItemNumber(Int32 IdTransferProof)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.GetNextItemNumber(IdTransferProof);
        }

        /// <summary>
        /// The mass-loading methods from here on forward staging rows for proofs, details and
        /// settlings to the DAL, with no validation in this layer.
        /// </summary>
        public DataMassLoading_TransferProof SelectDataMassLoadingTransferProof(DataMassLoading_TransferProof objDML)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectDataMassLoadingTransferProof(objDML);
        }

        public void UpdateDataMassLoadingTransferProof(DataMassLoading_TransferProof objDML)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.UpdateDataMassLoadingTransferProof(objDML);
        }

        public IList<DataMassLoading_TransferProof> SelectDataMassLoadingTransferProofByIdProcessingFile(DataMassLoading_TransferProof objDML)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectDataMassLoadingTransferProofByIdProcessingFile(objDML);
        }

        public void DeleteDataMassLoading_TransferProof(Int32 IdDataMassLoadingTransferProof)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.DeleteDataMassLoading_TransferProof(IdDataMassLoadingTransferProof);
        }

        /// <summary>
        /// The lookup by number and company is done entirely in the DAL from objTP.
        /// </summary>
        public TransferProof SelectTransferProofbyNumberAndCompany(TransferProof objTP)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectTransferProofbyNumberAndCompany(objTP);
        }

        public DataMassLoading_TransferProofDetail SelectDataMassLoadingTransferProofDetail(DataMassLoading_TransferProofDetail objDML)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectDataMassLoadingTransferProofDetail(objDML);
        }

        public void UpdateDataMassLoadingTransferProofDetail(DataMassLoading_TransferProofDetail objDML)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.UpdateDataMassLoadingTransferProofDetail(objDML);
        }

        public IList<DataMassLoading_TransferProofDetail> SelectDataMassLoadingTransferProofDetailByIdProcessingFile(DataMassLoading_TransferProofDetail objDML)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectDataMassLoadingTransferProofDetailByIdProcessingFile(objDML);
        }

        public void DeleteDataMassLoading_TransferProofDetail(Int32 IdDataMassLoadingTransferProofDetail)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.DeleteDataMassLoading_TransferProofDetail(IdDataMassLoadingTransferProofDetail);
        }

        /// <summary>
        /// Resolves a destination from its code text.
        /// </summary>
        public TransferProofDestination SelectTransferProofDestinationByCode(String Code)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectTransferProofDestinationByCode(Code);
        }

        /// <summary>
        /// Matching on the detail's id and item is left to the DAL.
        /// </summary>
        public TransferProofDetail SelectTransferProofDetailByIdAndItem(TransferProofDetail objTPD)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectTransferProofDetailByIdAndItem(objTPD);
        }

        public TransferProofReference SelectTransferProofReferenceBykey(TransferProofReference objTPR)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectTransferProofReferenceBykey(objTPR);
        }

        public void UpdateTransferProofReference(TransferProofReference objTPR)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.UpdateTransferProofReference(objTPR);
        }

        public DataMassLoading_TransferProofSettling SelectDataMassLoadingTransferProofSettling(DataMassLoading_TransferProofSettling objTPS)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectDataMassLoadingTransferProofSettling(objTPS);
        }

        public void UpdateDataMassLoadingTransferProofSettling(DataMassLoading_TransferProofSettling objTPS)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.UpdateDataMassLoadingTransferProofSettling(objTPS);
        }

        public IList<DataMassLoading_TransferProofSettling> SelectDataMassLoadingTransferProofSettlingByIdProcessingFile(DataMassLoading_TransferProofSettling objTPS)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectDataMassLoadingTransferProofSettlingByIdProcessingFile(objTPS);
        }

        public void DeleteDataMassLoading_TransferProofSettling(Int32 IdDataMassLoadingTransferProofSettling)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            transferProofDAL.DeleteDataMassLoading_TransferProofSettling(IdDataMassLoadingTransferProofSettling);
        }

        /// <summary>
        /// Retorna Lista de TransferProofDetail
        /// </summary>
        public IList<TransferProofDetail> SettleDetailMsg(int idTransferProofDetail)
        {
            TransferProofDetail objTransferProofDetail = new TransferProofDetail();
            objTransferProofDetail.IdTransferProofDetail = idTransferProofDetail;
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SettleDetailMsg(objTransferProofDetail);
        }

        /// <summary>
        /// Available quantity on a proof detail, as an int from the DAL.
        /// SelectCantidadDisponibleDetalleFactura does the same for an invoice detail.
        /// </summary>
        public Int32 SelectCantidadDisponibleDetalleCTM(int IdTransferProofDetail)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectCantidadDisponibleDetalleCTM(IdTransferProofDetail);
        }

        public Int32 SelectCantidadDisponibleDetalleFactura(int IdDetalleFactura)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.SelectCantidadDisponibleDetalleFactura(IdDetalleFactura);
        }

        /// <summary>
        /// Inserts a settling row directly, without going through SettleDetail, and returns the
        /// DAL's int result.
        /// </summary>
        public Int32 InsertTransferProofSettling(TransferProofSettling param)
        {
            TransferProofDAL transferProofDAL = new TransferProofDAL();
            return transferProofDAL.InsertTransferProofSettling(param);
        }
    }
}
