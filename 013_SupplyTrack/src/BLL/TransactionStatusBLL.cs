/*
 * Answers transaction-status queries for a supply-tracking business layer. It reads a transaction
 * XML query and resolves each company to a database id. It then pulls the matching rows and their
 * milestone histories from TransactionStatusDAL and writes them back as XML, with document links
 * and a progress percentage. A second group of methods turns milestone data, taken either from
 * such XML or from database rows, into a TransactionMap of categorized points, connecting lines,
 * warnings and contact icons; places without stored coordinates are geocoded and the result is
 * saved back. The remaining public methods pass filters to the DAL and fill in document URLs for
 * the logged-in company held in li, while MapOrder and MapOrderManager let the map builders count
 * each purchase order once under its most advanced status.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Configuration;
using System.IO;
using XmlV2Class.Transaction;
using SupplyTrack.WSBrimelorD;
using SupplyTrack.Tools;
using SupplyTrack.Enums;
using Brimelor.Shared.Tools;
using Brimelor.Shared.Enums;

namespace SupplyTrack.BLL
{
    public partial class TransactionStatusBLL : GenericBLL<TransactionStatus, TransactionStatusDAL, TransactionStatus, TransactionStatus>
    {
        /// <summary>
        /// Tracks one order for the map counters. Company and Number identify it, Status holds the
        /// highest-ranked status seen across all its sightings, and Exception records whether any
        /// sighting of the order was an exception. Instances are created only through
        /// MapOrderManager.Ensure, which guarantees one instance per company/number pair.
        /// </summary>
        private class MapOrder
        {
            public string Company;
            public string Number;
            public string Status;
            public bool Exception;

            /// <returns>Returns true if it changed status</returns>
            public bool UpdateStatus(string status, bool exception)
            {
                // Exception is OR-ed in rather than assigned, so a single exception sighting marks
                // the order for good, even if every later sighting is clean. An order first seen
                // clean and later flagged ends up flagged.
                Exception |= exception;
                // Status only moves forward in rank. An order seen as DELIVERED (rank 4) and later
                // as SHIPMENT (rank 2) keeps DELIVERED, and the call returns false. A first
                // sighting replaces the initial null, which ranks 0, only when the new status has
                // a rank above 0.
                if (computeStatusPriority(status) > computeStatusPriority(Status))
                {
                    Status = status;
                    return true;
                }
                else return false;
            }

            /// <summary>
            /// Ranks statuses as PENDING 1, SHIPMENT 2, BILLED 3 and DELIVERED 4. Null and every
            /// other string rank 0, so they can never replace a ranked status, and a status ranked
            /// 0 never replaces the initial null either. Comparison uses string.Equals, so it is
            /// exact and case-sensitive: "pending" ranks 0.
            /// </summary>
            static private int computeStatusPriority(string status)
            {
                if (status != null)
                {
                    if (status.Equals(PENDING)) { return 1; }
                    else if (status.Equals(SHIPMENT)) { return 2; }
                    else if (status.Equals(BILLED)) { return 3; }
                    else if (status.Equals(DELIVERED)) { return 4; }
                }
                return 0;
            }
        }
        /// <summary>
        /// Holds the orders seen while building one map, one MapOrder per company/number pair, in
        /// the order they were first seen. Each map builder creates its own manager, feeds it
        /// during the drawing loop and reads Orders at the end to do the per-status counts.
        /// </summary>
        private class MapOrderManager
        {
            public readonly List<MapOrder> Orders = new List<MapOrder>();

            /// <summary>
            /// Returns the entry whose Company and Number both equal the arguments, or appends a
            /// new one when none matches, so repeated calls for the same pair share one MapOrder
            /// and its accumulated status. Lookup is a linear scan, so each call costs time
            /// proportional to the number of distinct orders so far. The shown callers always pass
            /// string.Empty as the company, which means orders are told apart by number alone.
            /// </summary>
            public MapOrder Ensure(string company, string number)
            {
                MapOrder o;
                for (int i = 0; i < Orders.Count; i++)
                {
                    o = Orders[i];
                    if (o.Company.Equals(company) && o.Number.Equals(number))
                    {
                        return o;
                    }
                }
                // No match was found. The new entry starts with Status null and Exception false,
                // so its first UpdateStatus call decides both.
                o = new MapOrder();
                o.Company = company;
                o.Number = number;
                Orders.Add(o);
                return o;
            }
        }

        /// <summary>
        /// Status strings as they appear in milestone data. Every map method compares them with
        /// exact Equals. The category and counting checks accept SHIPPED together with SHIPMENT and
        /// BILLED as in-transit statuses.
        /// </summary>
        private const string PENDING = "PENDING";
        private const string SHIPMENT = "SHIPMENT";
        private const string SHIPPED = "SHIPPED";
        private const string BILLED = "BILLED";
        private const string DELIVERED = "DELIVERED";

        public TransactionStatusBLL(LoginInfo info) : base(info)
        {
        }

        /// <summary>
        /// Answers an XML transaction query. The input is parsed into the generated Transaction3
        /// model, and the first Transactions block supplies both the query transactions (element)
        /// and the companies. searchTransactions appends every match into tr, a new Transactions
        /// element inside the empty document transDoc, and the reply is transDoc serialized to
        /// text. objTransactionStatus is a single filter object that every company iteration reuses
        /// and overwrites.
        /// </summary>
        public XmlDocument LoadTransactionXML(XmlDocument xmlDoc, string login)
        {
            string status = string.Empty;
            // The timestamp is precise to the second and becomes part of the scratch file name.
            // Two calls made in different seconds therefore write different files, while two calls
            // within the same second produce the same name.
            string time = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            // ReportPath is used as a plain string prefix. It must end with a directory separator
            // for the scratch file to be placed inside that directory rather than next to it.
            string path = ConfigurationSettings.AppSettings["ReportPath"] + "TransactionsXML" + time + ".xml";
            string contenido = string.Empty;
            int idCompany = -1;

            XmlDocument doc = new XmlDocument();
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            TransactionStatus objTransactionStatus = new TransactionStatus();
            TransactionStatus objTransactionStatusFinder = new TransactionStatus();
            IList<TransactionStatus> lstTransactionStatus = new List<TransactionStatus>();
            IList<TransactionStatus> lstTransactionStatusMilestones = new List<TransactionStatus>();
            // transDoc starts as an empty document. tr is its Transactions element, and it is the
            // container that every searchTransactions call below fills.
            Transaction3 transDoc = Transaction3.CreateDocument();
            TransactionsType tr = transDoc.Transactions.Append();
            // The caller's document is reparsed from its InnerXml so that the generated model can
            // navigate it; changes to the caller's XmlDocument after this point have no effect on
            // the search.
            Transaction3 trans = Transaction3.LoadFromString(xmlDoc.InnerXml);
            TransactionsType transc = trans.Transactions.First;
            // Only the first Companies element of the first Transactions block is read. Each
            // company in it drives one separate search.
            CompaniesType CTrans = trans.Transactions.First.Companies.First;
            TransactionsType.MemberElement_Transaction4 element = transc.Transaction4;
            XmlNode node = xmlDoc.SelectSingleNode("descendant::Transaction");
            objTransactionStatus.Login = login;

            string numeroCompany = string.Empty;
            string taxId = string.Empty;
            int indiceCompany = 0;
            string supplierN = string.Empty;
            // When companies are present, each one is resolved to a database id and searched
            // separately. Without companies, the search runs once with idCompany still at -1. That
            // value later makes the milestone links and progress totals use each row's own company
            // id.
            if (CTrans.Company2.Exists)
            {

                foreach (Company ObjCompany in CTrans.Company2)
                {
                    // CompanyNumber is read without an Exists check, so each company element is
                    // expected to carry one.
                    numeroCompany = ObjCompany.CompanyNumber.First.Value;
                    if(ObjCompany.TAXID.Exists)
                    taxId = ObjCompany.TAXID.First.Value;
                    // IdCompany returns -1 when no entity matches the company number and tax id.
                    // That -1 reaches searchTransactions, where it means no company is fixed for
                    // the links.
                    objTransactionStatus.IdCompany = IdCompany(numeroCompany, taxId);
                    idCompany = objTransactionStatus.IdCompany;
                    // indiceCompany follows the foreach position, so the same company can be read
                    // again through At() to get its SupplierNumber. When present, this supplier
                    // number overrides the one inside each query transaction in
                    // searchTransactions.
                    if (trans.Transactions.First.Companies.First.Company2.At(indiceCompany).SupplierNumber.Exists)                    
                        supplierN = trans.Transactions.First.Companies.First.Company2.At(indiceCompany).SupplierNumber.First.Value;

                    // Every call appends its matches to the same tr, so the results for all
                    // companies accumulate in one reply document.
                    string Trans = searchTransactions(element, tr, objTransactionStatus, supplierN, idCompany);
                    if (Trans != null)
                    {
                        XmlDocument TransDoc = new XmlDocument();
                        TransDoc.LoadXml(Trans);
                        return TransDoc;
                    }
                    // Keeps indiceCompany aligned with the foreach over Company2, so At() reads
                    // the company currently being processed.
                    indiceCompany++;
                }
            }
            else
            {
                string Trans = searchTransactions(element, tr, objTransactionStatus, supplierN, idCompany);
                if (Trans != null)
                {
                    XmlDocument TransDoc = new XmlDocument();
                    TransDoc.LoadXml(Trans);
                    return TransDoc;
                }
            }

            // The generated model is written to disk, read back and serialized again with
            // indentation to produce the reply text. That text is loaded into a plain XmlDocument,
            // and the scratch file is removed afterwards.
            transDoc.SaveToFile(path, true);
            Transaction3 transFile = Transaction3.LoadFromFile(path);
            contenido = transFile.SaveToString(true);
            doc.LoadXml(contenido);

            // The delete runs only if the file exists, so a missing file does not raise an error
            // at this step.
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            return doc;
        }

        /// <summary>
        /// Locate search. It stamps the login and the resolved company id (-1 when unknown) onto
        /// the caller's filter object, modifying it in place, and then delegates the query and the
        /// in-memory filtering to searchAllTransactions.
        /// </summary>
        public IList<TransactionLocate> LoadTransactionByLocateFilters(FiltersLocate objTransactionStatus, string login)
        {
            objTransactionStatus.Login = login;
            objTransactionStatus.IdCompany = IdCompany(objTransactionStatus.CompanyNumber, objTransactionStatus.CompanyTaxId);
            IList<TransactionLocate> lstTransactionLocate = searchAllTransactions(objTransactionStatus);
            return lstTransactionLocate;
        }

        /// <summary>
        /// Looks up the entity by company number and RFC (tax id) through EntidadDAL and returns
        /// its IdEntidad. It returns -1 when the DAL finds nothing, and every caller here treats -1
        /// as an unresolved company.
        /// </summary>
        private int IdCompany(string numberCompany, string taxID)//metodo que obtiene el id de la compañía
        {
            int IDCompany = -1;
            Entidad objEntidad = new Entidad();
            EntidadFinder objEntidadFinder = new EntidadFinder();
            EntidadDAL objEntidadDAL = new EntidadDAL();
            objEntidadFinder.NumeroEntidad = numberCompany;
            objEntidadFinder.RFC = taxID;
            objEntidad = objEntidadDAL.SelectCompanyByNumberRFC(objEntidadFinder);
            if(objEntidad!=null) IDCompany = objEntidad.IdEntidad;
            return IDCompany;
        }

        /// <summary>
        /// Removes every transaction whose first EventMilestone has no document with the given
        /// MilestoneCode, and returns the same document after changing it in place. Transactions
        /// without an EventMilestone element are always kept. Matching uses string ==, so it is
        /// exact and case-sensitive.
        /// </summary>
        private Transaction3 MilestoneFilterTransactions(Transaction3 transactionDoc, string MilestoneCode)
        {

            TransactionsType TransXML = transactionDoc.Transactions.First;
            TransactionsType TransactionsT = TransXML;
            TransactionsType.MemberElement_Transaction4 Element = TransactionsT.Transaction4;
            // i counts every transaction, kept or not, so each stored index matches the
            // transaction's position in Element.
            int i = 0;
            List<int> lstTransactionRemove = new List<int>();
            
            // Removal is deferred until after this loop, so the collection is never changed while
            // it is being enumerated.
            foreach (Transaction2 TransactionsStatus in Element)
            {
                bool Exists = false;
                if (TransactionsStatus.EventMilestone2.Exists)
                {
                    // Only the first EventMilestone of a transaction is searched, and the search
                    // stops at the first document whose code matches.
                    EventMilestone eventMilestone = TransactionsStatus.EventMilestone2.First;
                    foreach (DocumentType2 Milestone in eventMilestone.Document)
                    {
                        string MilestoneCodeDocument = Milestone.MilestoneCode.Value;
                        if (MilestoneCodeDocument == MilestoneCode)
                        {
                            Exists = true;
                            break;
                        }
                    }
                    if (!Exists)
                    lstTransactionRemove.Add(i);
                }
                i++;
            }

            // Indices were collected in ascending order, and removing from the highest first keeps
            // the remaining indices valid. With indices 1 and 3, removing 3 and then 1 deletes the
            // right items. Removing 1 first would shift the old item 3 to position 2.
            lstTransactionRemove.Reverse();

            foreach (int ind in lstTransactionRemove)
            {
                Element.RemoveAt(ind);
            }

            return transactionDoc;
        }

        /// <summary>
        /// Performs the same milestone-code filtering as MilestoneFilterTransactions, but takes and
        /// returns the TransactionsType element itself. searchTransactions calls this overload on
        /// tran after appending its results.
        /// </summary>
        private TransactionsType MilestoneCodeFilter(TransactionsType tran, string MilestoneCode)
        {

            TransactionsType TransXML = tran;
            TransactionsType TransactionsT = TransXML;
            TransactionsType.MemberElement_Transaction4 Element = TransactionsT.Transaction4;
            int i = 0;
            List<int> lstTransactionRemove = new List<int>();

            foreach (Transaction2 TransactionsStatus in Element)
            {
                bool Exists = false;
                if (TransactionsStatus.EventMilestone2.Exists)
                {
                    EventMilestone eventMilestone = TransactionsStatus.EventMilestone2.First;
                    foreach (DocumentType2 Milestone in eventMilestone.Document)
                    {
                        string MilestoneCodeDocument = Milestone.MilestoneCode.Value;
                        if (MilestoneCodeDocument == MilestoneCode)
                        {
                            Exists = true;
                            break;
                        }
                    }
                    if (!Exists)
                        lstTransactionRemove.Add(i);
                }
                i++;
            }

            lstTransactionRemove.Reverse();

            foreach (int ind in lstTransactionRemove)
            {
                Element.RemoveAt(ind);
            }

            return tran;
        }

        /// <summary>
        /// Keeps a transaction only when the Status of the last document in its first
        /// EventMilestone equals the given status; transactions without an EventMilestone are kept.
        /// Only the newest document counts. A transaction that passed through PENDING and is now
        /// DELIVERED survives a DELIVERED filter and is removed by a PENDING filter.
        /// </summary>
        private TransactionsType StatusFilter(TransactionsType tran, string status)
        {

            TransactionsType TransXML = tran;
            TransactionsType TransactionsT = TransXML;
            TransactionsType.MemberElement_Transaction4 Element = TransactionsT.Transaction4;
            int i = 0;
            List<int> lstTransactionRemove = new List<int>();

            foreach (Transaction2 TransactionsStatus in Element)
            {
                bool Exists = false;
                if (TransactionsStatus.EventMilestone2.Exists)
                {
                    EventMilestone eventMilestone = TransactionsStatus.EventMilestone2.First;
                    // Count minus one addresses the last document, the newest step of the history.
                    int lastIndex=eventMilestone.Document.Count;
                    DocumentType2 Milestone = eventMilestone.Document.At(lastIndex-1);
                        string statusCodeDocument = Milestone.Status.Value;
                        if (statusCodeDocument == status)
                        {
                            Exists = true;
                        }
                    
                    if (!Exists)
                        lstTransactionRemove.Add(i);
                }
                i++;
            }

            // Removes from the highest index first, as in the milestone filters, so earlier
            // positions do not shift.
            lstTransactionRemove.Reverse();

            foreach (int ind in lstTransactionRemove)
            {
                Element.RemoveAt(ind);
            }
            return tran;
        }

        /// <summary>
        /// List overload. It removes, in place, every item whose Status is not exactly the given
        /// status and returns the same list object, so the caller's list changes as well. A null
        /// status keeps only items whose Status is also null.
        /// </summary>
        private IList<TransactionLocate> StatusFilter(IList<TransactionLocate> lstTransactionLocate, string status)
        {
            int i = 0;
            List<int> lstTransactionRemove = new List<int>();
            foreach(TransactionLocate TransactionLocate in lstTransactionLocate)
            {
                bool Exists = false;

                if (TransactionLocate.Status == status)
                {
                    Exists = true;
                }

                if (!Exists) lstTransactionRemove.Add(i);
                i++;
            }

            // Highest index first again, so each RemoveAt leaves the positions of the remaining
            // stored indices unchanged.
            lstTransactionRemove.Reverse();

            foreach (int ind in lstTransactionRemove)
            {
                lstTransactionLocate.RemoveAt(ind);
            }
            return lstTransactionLocate;
        }
        /// <summary>
        /// Merges all query transactions into one DAL filter, runs the query, and appends to tran
        /// one output Transaction2 for each matching row that has milestones. Every present field
        /// of every query transaction is copied onto objTransactionStatus, so a later value
        /// overwrites an earlier one and an absent value leaves the earlier one in place. A
        /// non-empty supplierN replaces any SupplierNumber found in the query. The only return is
        /// null; the results are what gets appended into tran.
        /// </summary>
        private string searchTransactions(TransactionsType.MemberElement_Transaction4 element, TransactionsType tran, TransactionStatus objTransactionStatus, string supplierN,int idCompania)
        {
            string code = string.Empty;
            string status = string.Empty;
            
            string time = DateTime.Now.Year.ToString()
                + DateTime.Now.Month.ToString()
                + DateTime.Now.Day.ToString()
                + "_" + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString();
            string path = ConfigurationSettings.AppSettings["ReportPath"] + "TransactionsXML" + time + ".xml";
            string contenido = string.Empty;

            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            TransactionStatus objTransactionStatus2 = new TransactionStatus();
            IList<TransactionStatus> lstTransactionStatus = new List<TransactionStatus>();
            IList<TransactionStatus> lstTransactionStatusMilestones = new List<TransactionStatus>();
            MilestoneConfigBLL objMilestoneConfigBLL = new MilestoneConfigBLL(li);
            MilestoneBLL objMilestoneBLL = new MilestoneBLL(li);

            foreach (Transaction2 TransactionsStatus in element)
            {
                // Copies the purchase order fields: number, order date range, incoterm, payment
                // term, buyer, supplier, and the part data of the first detail line.
                if(TransactionsStatus.PurchaseOrder2.Exists)
                {
                    if (TransactionsStatus.PurchaseOrder2.First.PurchaseOrderNumber.Exists)
                     objTransactionStatus.PurchaseOrderNumber = TransactionsStatus.PurchaseOrder2.First.PurchaseOrderNumber.First.Value;
                    if (TransactionsStatus.PurchaseOrder2.First.OrderDateIni.Exists)
                    {
                      string date = TransactionsStatus.PurchaseOrder2.First.OrderDateIni.First.Value.ToString();
                      // DateTime.Parse reads the string form of the generated value using the
                      // current culture. A value it cannot parse throws out of the whole search.
                      objTransactionStatus.OrderDateIni = DateTime.Parse(date);
                    }
                    if (TransactionsStatus.PurchaseOrder2.First.OrderDateEnd.Exists)
                    {
                      string date = TransactionsStatus.PurchaseOrder2.First.OrderDateEnd.First.Value.ToString();
                      objTransactionStatus.OrderDateEnd = DateTime.Parse(date);
                    }
                    if (TransactionsStatus.PurchaseOrder2.First.INCOTERM2.Exists)
                     objTransactionStatus.IncotermOrder = TransactionsStatus.PurchaseOrder2.First.INCOTERM2.First.Value;
                    if (TransactionsStatus.PurchaseOrder2.First.PaymentTerm.Exists)
                     objTransactionStatus.PaymentTermOrder = TransactionsStatus.PurchaseOrder2.First.PaymentTerm.First.Value;
                    if (TransactionsStatus.PurchaseOrder2.First.Buyer.Exists)
                     objTransactionStatus.BuyerOrder = TransactionsStatus.PurchaseOrder2.First.Buyer.First.Value;
                    // A supplier number from the company element takes precedence over the one in
                    // the document. The same rule is repeated for releases and invoices below.
                    if (supplierN != string.Empty)
                    {
                        objTransactionStatus.SupplierNumber = supplierN;
                    }
                    else
                    {
                        if (TransactionsStatus.PurchaseOrder2.First.SupplierNumber.Exists)
                            objTransactionStatus.SupplierNumber = TransactionsStatus.PurchaseOrder2.First.SupplierNumber.First.Value;
                    }
                    if (TransactionsStatus.PurchaseOrder2.First.SupplierName.Exists)
                     objTransactionStatus.SupplierName = TransactionsStatus.PurchaseOrder2.First.SupplierName.First.Value;
                    if(TransactionsStatus.PurchaseOrder2.First.PurchaseOrderDetail.Exists)
                    {
                        if (TransactionsStatus.PurchaseOrder2.First.PurchaseOrderDetail.First.PartNumber.Exists)
                         objTransactionStatus.PartNumber = TransactionsStatus.PurchaseOrder2.First.PurchaseOrderDetail.First.PartNumber.First.Value;
                        if (TransactionsStatus.PurchaseOrder2.First.PurchaseOrderDetail.First.SupplierPartNumber.Exists)
                         objTransactionStatus.SupplierPartNumber = TransactionsStatus.PurchaseOrder2.First.PurchaseOrderDetail.First.SupplierPartNumber.First.Value;
                        if (TransactionsStatus.PurchaseOrder2.First.PurchaseOrderDetail.First.PartDescription.Exists)
                          objTransactionStatus.PartDescription = TransactionsStatus.PurchaseOrder2.First.PurchaseOrderDetail.First.PartDescription.First.Value;
                    }
                }
                // Copies the release fields. PartNumber and the related part fields overwrite any
                // values already taken from the purchase order, so a release's part data wins when
                // both are present.
                if(TransactionsStatus.ReleaseOrder2.Exists)
                {
                    if (TransactionsStatus.ReleaseOrder2.First.ReleaseNumber.Exists)
                     objTransactionStatus.ReleaseNumber = TransactionsStatus.ReleaseOrder2.First.ReleaseNumber.First.Value;
                    if (TransactionsStatus.ReleaseOrder2.First.PartNumber.Exists)
                     objTransactionStatus.PartNumber = TransactionsStatus.ReleaseOrder2.First.PartNumber.First.Value;
                    if (TransactionsStatus.ReleaseOrder2.First.SupplierPartNumber.Exists)
                     objTransactionStatus.SupplierPartNumber = TransactionsStatus.ReleaseOrder2.First.SupplierPartNumber.First.Value;
                    if (TransactionsStatus.ReleaseOrder2.First.PartDescription.Exists)
                     objTransactionStatus.PartDescription = TransactionsStatus.ReleaseOrder2.First.PartDescription.First.Value;
                    if (TransactionsStatus.ReleaseOrder2.First.DateIni.Exists)
                    {
                      string date = TransactionsStatus.ReleaseOrder2.First.DateIni.First.Value.ToString();
                      objTransactionStatus.DateIni = DateTime.Parse(date);
                    }
                    if (TransactionsStatus.ReleaseOrder2.First.DateEnd.Exists)
                    {
                      string date = TransactionsStatus.ReleaseOrder2.First.DateEnd.First.Value.ToString();
                      objTransactionStatus.DateEnd = DateTime.Parse(date);
                    }
                    if (TransactionsStatus.ReleaseOrder2.First.ERPTransmisionNumber.Exists)
                     objTransactionStatus.ERPTransmisionNumber = TransactionsStatus.ReleaseOrder2.First.ERPTransmisionNumber.First.Value;
                    if (supplierN != string.Empty)
                    {
                        objTransactionStatus.SupplierNumber = supplierN;
                    }
                    else
                    {
                        if (TransactionsStatus.ReleaseOrder2.First.SupplierNumber.Exists)
                            objTransactionStatus.SupplierNumber = TransactionsStatus.ReleaseOrder2.First.SupplierNumber.First.Value;
                    }
                    if (TransactionsStatus.ReleaseOrder2.First.SupplierName.Exists)
                     objTransactionStatus.SupplierName = TransactionsStatus.ReleaseOrder2.First.SupplierName.First.Value;
                    if (TransactionsStatus.ReleaseOrder2.First.CustomerNumber.Exists)
                     objTransactionStatus.CustomerNumber = TransactionsStatus.ReleaseOrder2.First.CustomerNumber.First.Value;
                    if (TransactionsStatus.ReleaseOrder2.First.CustomerLocationNumber.Exists)
                     objTransactionStatus.CustomerLocationNumber = TransactionsStatus.ReleaseOrder2.First.CustomerLocationNumber.First.Value;
                    if (TransactionsStatus.ReleaseOrder2.First.CustomerLocationName.Exists)
                     objTransactionStatus.CustomerLocationName = TransactionsStatus.ReleaseOrder2.First.CustomerLocationName.First.Value;   

                    // Only the first event of the release supplies the event date range and the
                    // confirmation and authorization values.
                    if(TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.Exists)
                    {
                        if (TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.EventDateIni.Exists)
                        {
                          string date = TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.EventDateIni.First.Value.ToString();
                          objTransactionStatus.EventDateIni = DateTime.Parse(date);
                        }
                        if (TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.EventDateEnd.Exists)
                        {
                          string date = TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.EventDateEnd.First.Value.ToString();
                          objTransactionStatus.EventDateEnd = DateTime.Parse(date);
                        }
                        if (TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.OrderConfirmation.Exists)
                         objTransactionStatus.OrderConfirmation = TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.OrderConfirmation.First.Value;
                        if (TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.OrderAuthorization.Exists)
                         objTransactionStatus.OrderAuthorization = TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.OrderAuthorization.First.Value;
                        if (TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.ShipmentConfirmation.Exists)
                         objTransactionStatus.ShipmentConfirmation = TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.ShipmentConfirmation.First.Value;
                        if (TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.ShipmentAuthorization.Exists)
                         objTransactionStatus.ShipmentAuthorization = TransactionsStatus.ReleaseOrder2.First.ReleaseOrderEvent2.First.ShipmentAuthorization.First.Value;
                    }
                }
                // Copies the invoice fields. The invoice's first item overwrites part data taken
                // from the order or the release, so with all three present the invoice wins.
                if(TransactionsStatus.PurchaseInvoice2.Exists)
                {
                    if (TransactionsStatus.PurchaseInvoice2.First.PurchaseInvoiceNumber.Exists)
                     objTransactionStatus.PurchaseInvoiceNumber = TransactionsStatus.PurchaseInvoice2.First.PurchaseInvoiceNumber.First.Value;
                    if (TransactionsStatus.PurchaseInvoice2.First.SerieNumber.Exists)
                     objTransactionStatus.SerieNumber = TransactionsStatus.PurchaseInvoice2.First.SerieNumber.First.Value;
                    if (TransactionsStatus.PurchaseInvoice2.First.InvoiceDateIni.Exists)
                    {
                      string date = TransactionsStatus.PurchaseInvoice2.First.InvoiceDateIni.First.Value.ToString();
                      objTransactionStatus.InvoiceDateIni = DateTime.Parse(date);
                    }
                    if (TransactionsStatus.PurchaseInvoice2.First.InvoiceDateEnd.Exists)
                    {
                      string date = TransactionsStatus.PurchaseInvoice2.First.InvoiceDateEnd.First.Value.ToString();
                      objTransactionStatus.InvoiceDateEnd = DateTime.Parse(date);
                    }
                    if (TransactionsStatus.PurchaseInvoice2.First.Buyer.Exists)
                     objTransactionStatus.BuyerInvoice = TransactionsStatus.PurchaseInvoice2.First.Buyer.First.Value;
                    if (TransactionsStatus.PurchaseInvoice2.First.INCOTERM2.Exists)
                     objTransactionStatus.IncotermInvoice = TransactionsStatus.PurchaseInvoice2.First.INCOTERM2.First.Value;
                    if (TransactionsStatus.PurchaseInvoice2.First.PaymentTerm.Exists)
                     objTransactionStatus.PaymentTermInvoice = TransactionsStatus.PurchaseInvoice2.First.PaymentTerm.First.Value;
                    if (supplierN != string.Empty)
                    {
                        objTransactionStatus.SupplierNumber = supplierN;
                    }
                    else
                    {
                        if (TransactionsStatus.PurchaseInvoice2.First.SupplierNumber.Exists)
                            objTransactionStatus.SupplierNumber = TransactionsStatus.PurchaseInvoice2.First.SupplierNumber.First.Value;
                    }
                    if (TransactionsStatus.PurchaseInvoice2.First.SupplierName.Exists)
                     objTransactionStatus.SupplierName = TransactionsStatus.PurchaseInvoice2.First.SupplierName.First.Value;
                    if (TransactionsStatus.PurchaseInvoice2.First.CustomerLocationNumber.Exists)
                     objTransactionStatus.CustomerLocationNumber = TransactionsStatus.PurchaseInvoice2.First.CustomerLocationNumber.First.Value;
                    if (TransactionsStatus.PurchaseInvoice2.First.CustomerLocationName.Exists)
                     objTransactionStatus.CustomerLocationName = TransactionsStatus.PurchaseInvoice2.First.CustomerLocationName.First.Value;
                    if (TransactionsStatus.PurchaseInvoice2.First.Active.Exists)
                     objTransactionStatus.ActiveInvoice = TransactionsStatus.PurchaseInvoice2.First.Active.First.Value;
                    if (TransactionsStatus.PurchaseInvoice2.First.Authorized.Exists)
                     objTransactionStatus.AuthorizedInvoice = TransactionsStatus.PurchaseInvoice2.First.Authorized.First.Value;

                    if(TransactionsStatus.PurchaseInvoice2.First.PurchaseInvoiceItem2.Exists)
                    {
                        if (TransactionsStatus.PurchaseInvoice2.First.PurchaseInvoiceItem2.First.PartNumber.Exists)
                         objTransactionStatus.PartNumber = TransactionsStatus.PurchaseInvoice2.First.PurchaseInvoiceItem2.First.PartNumber.First.Value;
                        if (TransactionsStatus.PurchaseInvoice2.First.PurchaseInvoiceItem2.First.SupplierPartNumber.Exists)
                         objTransactionStatus.SupplierPartNumber = TransactionsStatus.PurchaseInvoice2.First.PurchaseInvoiceItem2.First.SupplierPartNumber.First.Value;
                        if (TransactionsStatus.PurchaseInvoice2.First.PurchaseInvoiceItem2.First.PartDescription.Exists)
                         objTransactionStatus.PartDescription = TransactionsStatus.PurchaseInvoice2.First.PurchaseInvoiceItem2.First.PartDescription.First.Value;
                    }
                }
                // Transport document fields go into the filter only. Nothing later in the loop
                // overwrites them.
                if(TransactionsStatus.TransportDocument2.Exists)
                {
                    if (TransactionsStatus.TransportDocument2.First.TypeOfTransport.Exists)
                     objTransactionStatus.TypeTransport = TransactionsStatus.TransportDocument2.First.TypeOfTransport.First.Value;

                    if (TransactionsStatus.TransportDocument2.First.TypeOperation.Exists)
                     objTransactionStatus.TypeOperation = TransactionsStatus.TransportDocument2.First.TypeOperation.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.ShipperNumber.Exists)
                     objTransactionStatus.ShipperNumber = TransactionsStatus.TransportDocument2.First.ShipperNumber.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.ShipperName.Exists)
                     objTransactionStatus.ShipperName = TransactionsStatus.TransportDocument2.First.ShipperName.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.BLHouse.Exists)
                     objTransactionStatus.BLHouse = TransactionsStatus.TransportDocument2.First.BLHouse.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.BLMaster.Exists)
                     objTransactionStatus.BLMaster = TransactionsStatus.TransportDocument2.First.BLMaster.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.CarrierNumber.Exists)
                     objTransactionStatus.CarrierNumber = TransactionsStatus.TransportDocument2.First.CarrierNumber.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.CarrierName.Exists)
                     objTransactionStatus.CarrierName = TransactionsStatus.TransportDocument2.First.CarrierName.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.LOCODEOrigin.Exists)
                     objTransactionStatus.LOCODEOrigin = TransactionsStatus.TransportDocument2.First.LOCODEOrigin.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.LOCODEDestination.Exists)
                     objTransactionStatus.LOCODEDestination = TransactionsStatus.TransportDocument2.First.LOCODEDestination.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.CityOrigin.Exists)
                     objTransactionStatus.CityOrigin = TransactionsStatus.TransportDocument2.First.CityOrigin.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.CityDestination.Exists)
                     objTransactionStatus.CityDestination = TransactionsStatus.TransportDocument2.First.CityDestination.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.CountryOrigin.Exists)
                     objTransactionStatus.CountryOrigin = TransactionsStatus.TransportDocument2.First.CountryOrigin.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.CountryDestination.Exists)
                     objTransactionStatus.CountryDestination = TransactionsStatus.TransportDocument2.First.CountryDestination.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.ContainerType.Exists)
                     objTransactionStatus.ContainerType = TransactionsStatus.TransportDocument2.First.ContainerType.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.DestinationNumber.Exists)
                     objTransactionStatus.DestinationNumber = TransactionsStatus.TransportDocument2.First.DestinationNumber.First.Value;
                    if (TransactionsStatus.TransportDocument2.First.DestinationLocationNumber.Exists)
                     objTransactionStatus.DestinationLocationNumber = TransactionsStatus.TransportDocument2.First.DestinationLocationNumber.First.Value;
                }

                // Status is sent to the DAL and is also used by the StatusFilter pass at the end.
                // MilestoneCode is not sent to the DAL and is only used by MilestoneCodeFilter
                // afterwards. Each keeps the value from the last query transaction that carries
                // it.
                if (TransactionsStatus.Status.Exists)
                    objTransactionStatus.Status = TransactionsStatus.Status.First.Value;
                if (TransactionsStatus.MilestoneCode.Exists)
                    code = TransactionsStatus.MilestoneCode.First.Value;
                if (TransactionsStatus.Status.Exists)
                    status = TransactionsStatus.Status.First.Value;
            }

            // TOP passes the row limit to the DAL, and the list is also cut below in case more
            // rows come back. For example, with a maximum of 100 and 130 rows returned, only the
            // first 100 are kept.
            objTransactionStatus.TOP = ApplicationSettings.MaximumTransactions.ToString();

            lstTransactionStatus = objTransactionStatusDAL.SelectTransactionStatus(objTransactionStatus);

            if (lstTransactionStatus.Count > ApplicationSettings.MaximumTransactions)
            {
                List<TransactionStatus> lstTransactions = new List<TransactionStatus>();
                for (int i = 0; i < ApplicationSettings.MaximumTransactions; i++)
                {
                    lstTransactions.Add(lstTransactionStatus[i]);
                }
                lstTransactionStatus = lstTransactions;
            }

            // For each row, the document reference is ensured from its purchase order, release
            // detail, invoice and transport document ids, and the milestone history of that
            // reference is read. Rows with no milestones add nothing to the output.
            foreach (TransactionStatus trans in lstTransactionStatus)
            {
                DocumentReferenceBLL reference = new DocumentReferenceBLL(li);                
                DocumentIdentifier id = new DocumentIdentifier();
                objTransactionStatus2.Login = login;
                id.IdPurchaseInvoice = trans.IdPurchaseInvoice;
                id.IdPurchaseOrder = trans.IdPurchaseOrder;
                id.IdReleaseDetail = trans.IdReleaseDetail;
                id.IdTransportDocument = trans.IdTransportDocument;
                DocumentReference docref = reference.EnsureReference(id);
                objTransactionStatus2.IdDocumentReference = docref.IdDocumentReference;
                lstTransactionStatusMilestones = objTransactionStatusDAL.SelectMilestonesTransaction(objTransactionStatus2);

                if (lstTransactionStatusMilestones.Count > 0)
                {
                    // The output Status is taken from the last milestone in the order the DAL
                    // returns them, so that order decides which status the transaction reports.
                    string lastCode = LastMilestoneCode(lstTransactionStatusMilestones);
                    // The output transaction is appended only at this point, after milestones were
                    // found, so tran never holds a transaction without an EventMilestone from this
                    // method.
                    Transaction2 transa = tran.Transaction4.Append();
                    if(trans.GUIDItem!=null) transa.GUIDItem.Append().Value = trans.GUIDItem;
                    transa.Status.Append().Value = lastCode;
                    // A Company element is always appended, and it is filled only with the row's
                    // non-null number and tax id.
                    Company Comp = transa.Company2.Append();
                    if(trans.CompanyNumber!=null) Comp.CompanyNumber.Append().Value = trans.CompanyNumber;
                    if(trans.TAXID!=null) Comp.TAXID.Append().Value = trans.TAXID;
                    // A PurchaseOrder element is always appended, even when the row has no order
                    // data. Its detail line repeats the row's part fields.
                    PurchaseOrder Purchase = transa.PurchaseOrder2.Append();
                    if (trans.PurchaseOrderNumber != null) Purchase.PurchaseOrderNumber.Append().Value = trans.PurchaseOrderNumber;
                    if (trans.DateOrder!= null)
                    {
                        DateTime date = trans.DateOrder.Value;
                        // Dates pass through the sortable "s" pattern (year-month-day, then T and
                        // hour:minute:second) so the generated date type can parse them. The
                        // time-zone offset is not included.
                        Purchase.OrderDateIni.Append().Value = Altova.Types.DateTime.Parse(date.ToString("s"));
                    }
                    if (trans.IncotermOrder!= null) Purchase.INCOTERM2.Append().Value = trans.IncotermOrder;
                    if(trans.PaymentTermOrder!=null) Purchase.PaymentTerm.Append().Value = trans.PaymentTermOrder;
                    if (trans.BuyerOrder != null) Purchase.Buyer.Append().Value = trans.BuyerOrder;
                    if (trans.SupplierNumber != null) Purchase.SupplierNumber.Append().Value = trans.SupplierNumber;
                    if (trans.SupplierName != null) Purchase.SupplierName.Append().Value = trans.SupplierName;
                    PurchaseOrderItem Details = Purchase.PurchaseOrderDetail.Append();
                    if (trans.PartNumber != null) Details.PartNumber.Append().Value = trans.PartNumber;
                    if (trans.SupplierPartNumber != null) Details.SupplierPartNumber.Append().Value = trans.SupplierPartNumber;
                    if (trans.PartDescription != null) Details.PartDescription.Append().Value = trans.PartDescription;
                    // The Release element is always appended but is filled only when the row has a
                    // ReleaseNumber. The release event exists only in that case.
                    ReleaseOrder Release = transa.ReleaseOrder2.Append();
                    if (trans.ReleaseNumber != null)
                    {
                        Release.ReleaseNumber.Append().Value = trans.ReleaseNumber;
                        if (trans.PartNumber != null) Release.PartNumber.Append().Value = trans.PartNumber;
                        if (trans.SupplierPartNumber != null) Release.SupplierPartNumber.Append().Value = trans.SupplierPartNumber;
                        if (trans.PartDescription != null) Release.PartDescription.Append().Value = trans.PartDescription;
                        if (trans.ReleaseDate != null)
                        {
                            DateTime date = trans.ReleaseDate.Value;
                            Release.DateIni.Append().Value = Altova.Types.DateTime.Parse(date.ToString("s"));
                        }
                        if (trans.ERPTransmisionNumber != null) Release.ERPTransmisionNumber.Append().Value = trans.ERPTransmisionNumber;
                        if (trans.SupplierNumber != null) Release.SupplierNumber.Append().Value = trans.SupplierNumber;
                        if (trans.SupplierName != null) Release.SupplierName.Append().Value = trans.SupplierName;
                        if (trans.CustomerNumber != null) Release.CustomerNumber.Append().Value = trans.CustomerNumber;
                        if (trans.CustomerLocationNumber != null) Release.CustomerLocationNumber.Append().Value = trans.CustomerLocationNumber;
                        if (trans.CustomerLocationName != null) Release.CustomerLocationName.Append().Value = trans.CustomerLocationName;
                        ReleaseOrderEvent Event = Release.ReleaseOrderEvent2.Append();
                        if (trans.OrderConfirmation!=null) Event.OrderConfirmation.Append().Value = trans.OrderConfirmation.Value;
                        if (trans.OrderAuthorization != null) Event.OrderAuthorization.Append().Value = trans.OrderAuthorization.Value;
                        if (trans.ShipmentConfirmation != null) Event.ShipmentConfirmation.Append().Value = trans.ShipmentConfirmation.Value;
                        if (trans.ShipmentAuthorization != null) Event.ShipmentAuthorization.Append().Value = trans.ShipmentAuthorization.Value;
                    }
                    // Invoices follow the same rule: the element is present in every output
                    // transaction but is filled only when the row has a PurchaseInvoiceNumber.
                    PurchaseInvoice Invoice = transa.PurchaseInvoice2.Append();
                    if (trans.PurchaseInvoiceNumber != null)
                    {
                        Invoice.PurchaseInvoiceNumber.Append().Value = trans.PurchaseInvoiceNumber;
                        if (trans.SerieNumber != null) Invoice.SerieNumber.Append().Value = trans.SerieNumber;
                        if (trans.BuyerInvoice != null) Invoice.Buyer.Append().Value = trans.BuyerInvoice;
                        if (trans.IncotermInvoice != null) Invoice.INCOTERM2.Append().Value = trans.IncotermInvoice;
                        if (trans.PaymentTermInvoice != null) Invoice.PaymentTerm.Append().Value = trans.PaymentTermInvoice;
                        if (trans.SupplierNumber != null) Invoice.SupplierNumber.Append().Value = trans.SupplierNumber;
                        if (trans.SupplierName != null) Invoice.SupplierName.Append().Value = trans.SupplierName;
                        if (trans.CustomerLocationNumber != null) Invoice.CustomerLocationNumber.Append().Value = trans.CustomerLocationNumber;
                        if (trans.CustomerLocationName != null) Invoice.CustomerLocationName.Append().Value = trans.CustomerLocationName;
                        if (trans.ActiveInvoice != null) Invoice.Active.Append().Value = trans.ActiveInvoice.Value;
                        if (trans.AuthorizedInvoice != null) Invoice.Authorized.Append().Value = trans.AuthorizedInvoice.Value;
                        PurchaseInvoiceItem Items = Invoice.PurchaseInvoiceItem2.Append();
                        if (trans.PartNumber != null) Items.PartNumber.Append().Value = trans.PartNumber;
                        if (trans.SupplierPartNumber != null) Items.SupplierPartNumber.Append().Value = trans.SupplierPartNumber;
                        if (trans.PartDescription != null) Items.PartDescription.Append().Value = trans.PartDescription;
                    }                    
                    // Transport data is copied for every row, whichever document types the row
                    // has.
                    TransportDocument Transport = transa.TransportDocument2.Append();
                    if (trans.TypeTransport != null) Transport.TypeOfTransport.Append().Value = trans.TypeTransport;
                    if (trans.TypeOperation != null) Transport.TypeOperation.Append().Value = trans.TypeOperation;
                    if (trans.ShipperNumber != null) Transport.ShipperNumber.Append().Value = trans.ShipperNumber;
                    if (trans.ShipperName != null) Transport.ShipperName.Append().Value = trans.ShipperName;
                    if (trans.BLHouse != null) Transport.BLHouse.Append().Value = trans.BLHouse;
                    if (trans.BLMaster != null) Transport.BLMaster.Append().Value = trans.BLMaster;
                    if (trans.CarrierNumber != null) Transport.CarrierNumber.Append().Value = trans.CarrierNumber;
                    if (trans.CarrierName != null) Transport.CarrierName.Append().Value = trans.CarrierName;
                    if (trans.LOCODEOrigin != null) Transport.LOCODEOrigin.Append().Value = trans.LOCODEOrigin;
                    if (trans.LOCODEDestination != null) Transport.LOCODEDestination.Append().Value = trans.LOCODEDestination;
                    if (trans.CityOrigin != null) Transport.CityOrigin.Append().Value = trans.CityOrigin;
                    if (trans.CityDestination != null) Transport.CityDestination.Append().Value = trans.CityDestination;
                    if (trans.CountryOrigin != null) Transport.CountryOrigin.Append().Value = trans.CountryOrigin;
                    if (trans.CountryDestination != null) Transport.CountryDestination.Append().Value = trans.CountryDestination;
                    if (trans.ContainerType != null) Transport.ContainerType.Append().Value = trans.ContainerType;
                    if (trans.DestinationNumber != null) Transport.DestinationNumber.Append().Value = trans.DestinationNumber;
                    if (trans.DestinationLocationNumber != null) Transport.DestinationLocationNumber.Append().Value = trans.DestinationLocationNumber;

                    // One EventMilestone receives one document per milestone, in DAL order.
                    // maxConsecutive keeps the highest Consecutive among the milestones'
                    // configurations and feeds the progress figure.
                    EventMilestone Document = transa.EventMilestone2.Append();
                    int maxConsecutive = 0;
                    foreach (TransactionStatus transsta in lstTransactionStatusMilestones)
                    {
                        string url = string.Empty;

                        // The link targets the first document kind with a positive id, checked in
                        // the order purchase order, release, invoice, transport document; with
                        // none, Link stays empty. The query's company id is used when it was
                        // resolved, and the milestone's own company id is used otherwise.
                        if (transsta.IdPurchaseOrder > 0)
                        {
                            if (idCompania != -1)
                                url = SupplyTrack.Tools.Urls.Brimelor_ViewOrder(transsta.IdPurchaseOrder, idCompania);
                            else
                                url = SupplyTrack.Tools.Urls.Brimelor_ViewOrder(transsta.IdPurchaseOrder, transsta.IdCompany);
                        }
                        else if (transsta.IdRelease > 0)
                        {
                            if (idCompania != -1)
                                url = SupplyTrack.Tools.Urls.Brimelor_ViewRelease(transsta.IdRelease, idCompania);
                            else
                                url = SupplyTrack.Tools.Urls.Brimelor_ViewRelease(transsta.IdRelease, transsta.IdCompany);
                        }
                        else if (transsta.IdPurchaseInvoice > 0)
                        {
                            if (idCompania != -1)
                                url = SupplyTrack.Tools.Urls.Brimelor_ViewInvoice(transsta.IdPurchaseInvoice, idCompania);
                            else
                                url = SupplyTrack.Tools.Urls.Brimelor_ViewInvoice(transsta.IdPurchaseInvoice, transsta.IdCompany);
                        }
                        else if (transsta.IdTransportDocument > 0)
                        {
                            if (idCompania != -1)
                                url = SupplyTrack.Tools.Urls.Brimelor_ViewTransportDocument(transsta.IdTransportDocument, idCompania);
                            else
                                url = SupplyTrack.Tools.Urls.Brimelor_ViewTransportDocument(transsta.IdTransportDocument, transsta.IdCompany);
                        }

                        DocumentType2 Milestones = Document.Document.Append();
                        Milestones.Link.Value = url;
                        if (transsta.TransportType != null) Milestones.Type2.Value = transsta.TransportType;
                        Milestones.State.Value = transsta.State;
                        Milestones.City.Value = transsta.City;
                        Milestones.Number.Value = transsta.Number;
                        Milestones.Company2.Value = transsta.Company;
                        Milestones.Country.Value = transsta.Country;
                        string date = transsta.CreationDate.ToString("s");
                        Milestones.CreationDate.Value = Altova.Types.DateTime.Parse(date);
                        Milestones.TypeDocument.Value = transsta.DocumentTypeMilestone.ToString();
                        Milestones.Description.Value = transsta.Description;
                        Milestones.eMail.Value = transsta.Email;
                        Milestones.Status.Value = transsta.Status;
                        Milestones.Exception.Value = transsta.Exception;
                        Milestones.MilestoneCode.Value = transsta.MilestoneCode;
                        Milestones.GeoLocationLatitude.Value=float.Parse(transsta.GeoLocationLatitude.ToString());
                        Milestones.GeoLocationLongitude.Value=float.Parse(transsta.GeoLocationLongitude.ToString());
                        Milestones.LocationType2.Value = transsta.LocationType;
                        bool? showonlyactive = true;
                        // Looks up the active configuration of this milestone for the user's
                        // culture. Only its Consecutive is used here.
                        MilestoneConfig milestone = objMilestoneConfigBLL.SelectMilestoneConfigActive(transsta.IdMilestoneConfig, null, li.Culture, showonlyactive);
                      
                        if (maxConsecutive < milestone.Consecutive)
                        {
                            maxConsecutive = milestone.Consecutive;
                        }
                    }
                    // Progress is 100 times the highest Consecutive reached, divided by the total
                    // milestone count for the company and supplier. The division is integer
                    // arithmetic done before the decimal cast, so 3 of 8 gives 300 / 8 = 37, not
                    // 37.5. A total of zero gives 0 instead of a division by zero.
                    int totalMilestones = 0;
                    int maximumMilestones = maxConsecutive;
                    if (idCompania != -1)
                        totalMilestones = objTransactionStatusDAL.SelectTotalMilestonesTransaction(idCompania, trans.IdSupplier);
                    else
                        totalMilestones = objTransactionStatusDAL.SelectTotalMilestonesTransaction(trans.IdCompany, trans.IdSupplier);

                    if (totalMilestones > 0)
                        Document.AdvancedPercentage.Value = (decimal)(100 * maximumMilestones / totalMilestones);
                    else
                        Document.AdvancedPercentage.Value = 0;
                }
            }
            // Both post-filters work on the whole of tran. They can therefore also remove
            // transactions appended by earlier company iterations of LoadTransactionXML.
            if (code != string.Empty)
            MilestoneCodeFilter(tran, code);
            if (status != string.Empty)
            StatusFilter(tran, status);
            return null;
        }

        /// <summary>
        /// Locate search. It fetches up to MaximumTransactions rows for the filters and replaces
        /// each row's Status, Description and MilestoneCode with those of its document reference's
        /// last status milestone. It then applies the milestone-code and status filters in memory,
        /// on those replaced values. Rows without such a milestone keep the values the DAL
        /// returned.
        /// </summary>
        private IList<TransactionLocate> searchAllTransactions(FiltersLocate objTransactionStatus)
        {
            string code = string.Empty;
            string status = objTransactionStatus.Status;

            string time = DateTime.Now.Year.ToString()
                + DateTime.Now.Month.ToString()
                + DateTime.Now.Day.ToString()
                + "_" + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString();
            string path = ConfigurationSettings.AppSettings["ReportPath"] + "TransactionsXML" + time + ".xml";
            string contenido = string.Empty;

            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            TransactionStatus objTransactionStatus2 = new TransactionStatus();

            MilestoneConfigBLL objMilestoneConfigBLL = new MilestoneConfigBLL(li);
            MilestoneBLL objMilestoneBLL = new MilestoneBLL(li);
            Milestone objMilestone = new Milestone();
            Milestone objMilestoneFinder = new Milestone();

            IList<TransactionLocate> lstTransactionLocate = new List<TransactionLocate>();

            // The limit goes to the DAL as TOP, and the returned list is cut to the same maximum
            // below.
            objTransactionStatus.TOP = SupplyTrack.Tools.ApplicationSettings.MaximumTransactions.ToString();

            lstTransactionLocate = objTransactionStatusDAL.SelectTransactionStatusByFiltersLocate(objTransactionStatus);
            int maximumTransactions = SupplyTrack.Tools.ApplicationSettings.MaximumTransactions;
            if (lstTransactionLocate.Count > maximumTransactions)
            {
                List<TransactionLocate> lstTransactions = new List<TransactionLocate>();
                for (int i = 0; i < maximumTransactions; i++)
                {
                    lstTransactions.Add(lstTransactionLocate[i]);
                }
                lstTransactionLocate = lstTransactions;
            }

            foreach (TransactionLocate TransactionLocate in lstTransactionLocate)
            {
                TransactionLocate objTL = TransactionLocate;
                DocumentReferenceBLL reference = new DocumentReferenceBLL(li);
                DocumentIdentifier id = new DocumentIdentifier();
                id.IdPurchaseInvoice = objTL.IdPurchaseInvoice;
                id.IdPurchaseOrder = objTL.IdPurchaseOrder;
                id.IdReleaseDetail = objTL.IdReleaseDetail;
                id.IdTransportDocument = objTL.IdTransportDocument;
                // The document reference is ensured from the row's four document ids. Its
                // IdDocumentReference then selects the last status milestone.
                DocumentReference docref = reference.EnsureReference(id);
                objTransactionStatus2.IdDocumentReference = docref.IdDocumentReference;

                objMilestoneFinder.IdDocumentReference = docref.IdDocumentReference;
                
                objMilestone = objMilestoneBLL.SelectLastStatusMilestoneTransaction(objMilestoneFinder);

                // Only a milestone that was found overwrites the row. Otherwise the DAL's own
                // status and code stay and still take part in the filters below.
                if (objMilestone!=null)
                {
                    objTL.Status=objMilestone.Status;
                    objTL.Description = objMilestone.Description;
                    objTL.MilestoneCode=objMilestone.MilestoneCode;
                }
            }
            //Filtro por el codigo de milestone
            if (!string.IsNullOrEmpty(objTransactionStatus.Milestone))
            {
                // Builds a new list with the rows whose MilestoneCode equals the requested one
                // exactly. This step is skipped when the filter's Milestone is null or empty.
                IList<TransactionLocate> lstTransactions = new List<TransactionLocate>();
                foreach (TransactionLocate TL in lstTransactionLocate)
                {
                    TransactionLocate objTL = TL;
                    if(objTL.MilestoneCode==objTransactionStatus.Milestone)
                    {
                        lstTransactions.Add(objTL);
                    }
                }
                lstTransactionLocate = lstTransactions;
            }

            //Filtro para el status
            if (!string.IsNullOrEmpty(status))
            {
                // The status filter runs after the milestone filter, on the rows that remain.
                // StatusFilter removes non-matching rows in place and returns the same list.
                lstTransactionLocate= StatusFilter(lstTransactionLocate, status);
            }
            return lstTransactionLocate;
        }

          /// <summary>
          /// Returns the Status of the last entry, not its milestone code. The list must not be
          /// empty; searchTransactions guarantees this by checking Count before calling.
          /// </summary>
          private string LastMilestoneCode(IList<TransactionStatus> lstMilestones)
        {
            int index = lstMilestones.Count;
            string status = lstMilestones[index - 1].Status;
            return status;
        }

        #region Logistico

        /// <summary>
        /// Builds the map from a transaction XML reply. Data receives, in this order, the factories
        /// item, the four status items added by loadOrderCategories (pending, shipping, exceptions,
        /// delivered) and the contacts item. Code that picks items by position depends on that
        /// order.
        /// </summary>
        public TransactionMap GetEventMilestoneGraph(XmlDocument docTransaction)
        {
            TransactionMap transactionMap = new TransactionMap();
            
            // Wraps the given document in the generated model, and only the first Transactions
            // block is read.
            Transaction3 trans = new Transaction3(docTransaction);
            TransactionsType transactions = trans.Transactions.First;
            TransactionsType.MemberElement_Transaction4 objTransaction4 = transactions.Transaction4;            

            // El primer elemento de transactionmap.data es el de factories
            transactionMap.Data = new List<TransactionMapItem>();
            transactionMap.Data.Add(getFactories(objTransaction4));
            //Los elementos peding, transit/shipped, delivered, exceptions se agregan por reference in loadOrderCategories
            loadOrderCategories(transactionMap, objTransaction4);
            // El ultimo elemento de transactionmap.data es el de contactos
            transactionMap.Data.Add(getContacs(objTransaction4));

            return transactionMap;
        }

        /// <summary>
        /// Adds the four status items to map.Data and fills them from each transaction. A
        /// transaction's category comes from the Status of its last milestone document, and it
        /// becomes an exception when any document is flagged. Its located milestones become points
        /// joined by lines, and its purchase order documents feed the per-order counts at the end.
        /// </summary>
        private void loadOrderCategories(TransactionMap map, TransactionsType.MemberElement_Transaction4 objTransaction4)
        {
            TransactionMapItem PendingOrders = new TransactionMapItem { Category = TransactionCategory.pendingOrders.ToString()};
            TransactionMapItem TransitShippedOrders = new TransactionMapItem { Category = TransactionCategory.shippingOrders.ToString()};
            TransactionMapItem Exceptions = new TransactionMapItem { Category = TransactionCategory.exceptions.ToString()};
            TransactionMapItem DeliveredOrders = new TransactionMapItem { Category = TransactionCategory.deliveredOrders.ToString()};

            MapOrderManager OrderManager = new MapOrderManager();

            // The items are added before they are filled, which fixes the order in Data as
            // pending, shipping, exceptions, delivered.
            map.Data.Add(PendingOrders);
            map.Data.Add(TransitShippedOrders);
            map.Data.Add(Exceptions);
            map.Data.Add(DeliveredOrders);

            foreach (Transaction2 t in objTransaction4)
            {
                // warnings restarts for each transaction and is used only in the exception warning
                // text.
                int warnings = 0;  //El numero de elementos con warnings 
                EventMilestone eventMilestone = t.EventMilestone2.First;

                List<MapOrder> MapOrders = new List<MapOrder>();
                // The last document of the first EventMilestone decides the status of the whole
                // transaction.
                string sStatus = eventMilestone.Document.Last.Status.Value;
                TransactionMapItem category = null;
                string Color = null; string LineColor = null;
                // PENDING selects the pending item. The if/else that follows can reassign only for
                // the shipping statuses or DELIVERED, so the pending choice survives. Any other
                // status leaves category null, and the transaction is skipped entirely, including
                // its order counts.
                if (sStatus.Equals(PENDING)) { category = PendingOrders; Color = "#A9A9A9"; LineColor = "#FFF200"; } //yellow
                if (sStatus.Equals(SHIPMENT) || sStatus.Equals(BILLED) || sStatus.Equals(SHIPPED)) { 
                    category = TransitShippedOrders; Color = "#A9A9A9";  LineColor = "#89C8CF"; 
                }
                else if (sStatus.Equals(DELIVERED)) { category = DeliveredOrders; Color = "#A9A9A9"; LineColor = "#64A85B"; } //green
                bool isException = false;
                // One flagged document anywhere in the history turns the whole transaction into an
                // exception, whatever its last status.
                foreach (DocumentType2 m in eventMilestone.Document)
                {
                    if (m.Exception.Value)
                    {
                        isException = true;
                    }
                }
                if (isException)
                {
                    category = Exceptions; Color = "#A9A9A9"; LineColor = "#FF0000";
                }

                if (category != null)
                {
                    
                    TransportDocument.MemberElement_TypeOfTransport tipTransp = t.TransportDocument2.First.TypeOfTransport;

                    // Lines are aerial by default; only a TM transport type draws them as
                    // maritime.
                    SupplyTrack.Enums.MapDrawingType enumDrawingType = MapDrawingType.AERIAL;
                    if (tipTransp.Equals(TransportTypeType.EnumValues.TM))
                    {
                        enumDrawingType = MapDrawingType.MARITIME;
                    }

                    List<MapDrawingPoint> accum = new List<MapDrawingPoint>();

                    foreach (DocumentType2 m in eventMilestone.Document)
                    {
                        // Only documents of type POR register an order. They are keyed by number
                        // with an empty company and carry the transaction's status, not their own.
                        if (m.TypeDocument.Value.Equals("POR"))
                        {
                            MapOrder order = OrderManager.Ensure(string.Empty, m.Number.Value);
                            order.UpdateStatus(sStatus, isException);
                        }
                        double? knownLat = m.GeoLocationLatitude.Value;
                        double? knownLog = m.GeoLocationLongitude.Value;
                        // A stored coordinate of exactly 0 counts as missing, so such places are
                        // geocoded again.
                        if (knownLat.HasValue && knownLat.Value == 0.0) knownLat = null;
                        if (knownLog.HasValue && knownLog.Value == 0.0) knownLog = null;
                        if (knownLat==null || knownLog==null)
                        {
                            // A geocoding failure is logged and the document falls back to a
                            // warning, so one bad place does not stop the map.
                            try
                            {
                                GeoRequest gr = getGeoData(m);
                                knownLat = gr.Latitude;
                                knownLog = gr.Longitude;
                            }
                            catch (Exception Ex)
                            {
                                ErrorLog.Insert(Ex);
                            }
                        }
                        // Located documents are collected in history order in accum, so lines can
                        // be drawn between consecutive ones after the loop.
                        MapDrawingPoint acc = null;
                        if (knownLat!=null && knownLog != null)
                        {
                            acc = new MapDrawingPoint();
                            acc.Type = MapDrawingType.POINT.ToString();
                            acc.StrokeColor = "#ffffff";
                            acc.FillColor = Color;
                            acc.Latitude = knownLat.Value;
                            acc.Longitude = knownLog.Value;
                            accum.Add(acc);
                        }
                        else
                        {
                                                       
                            // Unlocated places are listed on the category as "-City,State,Country"
                            // followed by an HTML line break for display.
                            category.AddWarning("-" + m.City.Value + "," + m.State.Value + "," + m.Country.Value + "<br>");
                            warnings++;
                        }

                    }

                    // The exception text counts this transaction's unlocated documents. The other
                    // categories use the number of warning lines collected on the item so far,
                    // across all transactions.
                    if (warnings > 0)
                    {
                        if (isException)
                            category.WarningMessage = "The location for " + warnings + " exceptions could not be determined";
                        else
                            category.WarningMessage = "The location for " + category.warningdetails.Count + " " + sStatus + " could not be determined";
                    }

                    // Each point is added, followed by a line from the previous point. Unlocated
                    // documents never entered accum, so a line joins the nearest located
                    // neighbours: points A, B, C give A, B, line A-B, C, line B-C.
                    MapDrawingPoint last = null;
                    foreach (MapDrawingPoint drawing in accum)
                    {
                        category.AddDrawing(drawing);
                        if (last != null)
                        {
                            MapDrawingLine line = new MapDrawingLine();
                            line.Type = enumDrawingType.ToString();
                            line.StrokeColor = LineColor;
                            line.Latitude = last.Latitude;
                            line.Longitude = last.Longitude;
                            line.Latitude2 = drawing.Latitude;
                            line.Longitude2 = drawing.Longitude;
                            category.AddDrawing(line);
                        }
                        last = drawing;
                    }
                }
            }
            #region counting for each current status.
            // Each distinct order is counted once. It goes to exceptions if any sighting was an
            // exception, and otherwise under its highest-ranked status. An order whose Status
            // stayed null adds nothing to any count.
            foreach(MapOrder o in OrderManager.Orders)
            {
                if (o.Exception)
                {
                    Exceptions.Count++;
                }
                else if (o.Status != null)
                {
                    if (o.Status.Equals(PENDING)) { PendingOrders.Count++; } //yellow
                    else if (o.Status.Equals(SHIPMENT) || o.Status.Equals(BILLED) || o.Status.Equals(SHIPPED)) { TransitShippedOrders.Count++; }
                    else if (o.Status.Equals(DELIVERED)) { DeliveredOrders.Count++; } //green
                }
            }
            #endregion
        }

        /// <summary>
        /// Collects SUP and TCL locations from every milestone document as points, once per
        /// Country/State/City key. Count is the number of distinct such cities, whether or not they
        /// could be located.
        /// </summary>
        private TransactionMapItem getFactories(TransactionsType.MemberElement_Transaction4 objTransaction4)
        {
            int warnings = 0; //El numero de elementos con warnings
            TransactionMapItem Factories = new TransactionMapItem();
            Factories.Category = TransactionCategory.factories.ToString();
            List<string> FactoriesCities = new List<string>();
            foreach (Transaction2 t in objTransaction4)
            {
                EventMilestone eventMilestone = t.EventMilestone2.First;
                foreach (DocumentType2 m in eventMilestone.Document)
                {
                    //Supplier, Third Party Logistics
                                        
                    string codeLocationType = m.LocationType2.Value.ToString();
                    if (codeLocationType.Equals("SUP") || codeLocationType.Equals("TCL"))
                    {
                        // The key is compared exactly, so spelling or case variants of the same
                        // city count as separate factories.
                        string factoryCity = m.Country.Value + "/" + m.State.Value + "/" + m.City.Value;
                        //validacion para no repetir ciudades
                        if (!FactoriesCities.Contains(factoryCity))
                        {
                            FactoriesCities.Add(factoryCity);
                            Factories.Count++;
                            double? knownLat = m.GeoLocationLatitude.Value;
                            double? knownLog = m.GeoLocationLongitude.Value;
                            if (knownLat.HasValue && knownLat.Value == 0.0) knownLat = null;
                            if (knownLog.HasValue && knownLog.Value == 0.0) knownLog = null;
                            if (knownLat == null || knownLog == null)
                            {
                                try
                                {
                                    GeoRequest gr = getGeoData(m);
                                    knownLat = gr.Latitude;
                                    knownLog = gr.Longitude;
                                }
                                catch (Exception Ex)
                                {
                                    ErrorLog.Insert(Ex);
                                }
                            }

                            if (knownLat!=null && knownLog != null)
                            {
                                MapDrawingPoint acc = new MapDrawingPoint();
                                acc.Type = MapDrawingType.POINT.ToString();
                                acc.StrokeColor = "#ffffff";
                                acc.FillColor = "#74898A";
                                acc.Latitude = knownLat.Value;
                                acc.Longitude = knownLog.Value;
                                Factories.AddDrawing(acc);
                            }
                            else
                            {                                             
                                warnings++;
                            }
                            // The warning text is rewritten for each new city with the running
                            // count. After the loop it holds the total, and it is set even when
                            // that total is zero.
                            Factories.WarningMessage = "The location for " + warnings + " factories could not be determined";
                        }
                    }
                }
            }
            return Factories;
        }

        /// <summary>
        /// Gathers the distinct non-empty e-mails from all milestone documents and sets Count to
        /// how many there are. It then asks the user-info web service for their locations. Users
        /// with parseable latitude and longitude become image icons linking to their profile, and
        /// the others become warnings. Any failure in the call or the parsing is logged, leaving
        /// Count set and any drawings already added.
        /// </summary>
        private TransactionMapItem getContacs(TransactionsType.MemberElement_Transaction4 objTransaction4)
        {            
            TransactionMapItem Contacs = new TransactionMapItem();
            Contacs.Category = TransactionCategory.contacts.ToString();

            ArrayOfString contacs = new ArrayOfString();
            foreach (Transaction2 t in objTransaction4)
            {
                EventMilestone eventMilestone = t.EventMilestone2.First;
                foreach (DocumentType2 m in eventMilestone.Document)
                {
                    string mail = m.eMail.Value;
                    if (!string.IsNullOrEmpty(mail))
                        if (!contacs.Contains(m.eMail.Value))
                        {
                            contacs.Add(mail);                                                        
                        }
                }
            }
            
            Contacs.Count = contacs.Count;

            try
            {
                // The using block disposes the client when it ends, including when an exception is
                // thrown.
                using (WSBrimelorDSoapClient ws = WebServiceTool.CreateWSBrimelorD())
                {
                    int warnings = 0;
                    // A public key is generated from a configured value on every call and sent
                    // with the request.
                    string publicKey = SharedCryptography.GeneratePublicKey(ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
                    System.Xml.Linq.XElement users = ws.GetUserInfo(publicKey, contacs);
                    foreach (System.Xml.Linq.XElement user in users.Elements("UserInfo"))
                    {
                        System.Xml.Linq.XElement XLatitude = user.Element("Latitude");
                        System.Xml.Linq.XElement XLongitude = user.Element("Longitude");
                        System.Xml.Linq.XElement XImage = user.Element("AvatarURL");
                        System.Xml.Linq.XElement XURL = user.Element("ProfileURL");

                        double lat, log;
                        // Both values must parse with double.TryParse under the current culture to
                        // produce an icon; otherwise the user's DisplayName is listed as a
                        // warning.
                        if (double.TryParse(XLatitude.Value, out lat) && double.TryParse(XLongitude.Value, out log))
                        {
                            MapDrawingIcon point = new MapDrawingIcon();
                            point.Type = MapDrawingType.IMAGE.ToString();
                            point.Latitude = lat;
                            point.Longitude = log;
                            point.ImageURL = XImage.Value;
                            point.LinkURL = XURL.Value;
                            Contacs.AddDrawing(point);
                        }
                        else
                        {
                            Contacs.AddWarning(user.Element("DisplayName").Value + "<br>");
                            warnings++;
                        }
                        
                    }
                    // This text is set even when warnings is 0, unlike in the row-based version.
                    Contacs.WarningMessage = "The location for " + warnings + " contacts could not be determined";
                }
            }
            catch (Exception Ex)
            {                
                ErrorLog.Insert(Ex);
                
            }

            return Contacs;

        }

        /// <summary>
        /// Geocodes a milestone document by country, state and city using the configured key and
        /// URL, then stores the result so the saved coordinates of that place are filled. The save
        /// runs before the return. An exception from it therefore reaches the caller's catch, and
        /// the caller keeps no coordinates.
        /// </summary>
        private GeoRequest getGeoData(DocumentType2 objDocument)
        {
            string Pais=objDocument.Country.Value;
            string Estado=objDocument.State.Value;
            string Ciudad=objDocument.City.Value;
            GeoRequest GR = GeoRequest.PerformRequest(Pais, Estado, Ciudad, string.Empty, string.Empty, ConfigurationSettings.AppSettings["GoogleAPIKey"].ToString(), ConfigurationSettings.AppSettings["GoogleMapsAPIUrl"].ToString());
            SaveGeoLocation(Pais, Estado, Ciudad, GR.Latitude, GR.Longitude);
            return GR;
        }

        /// <summary>
        /// Finds the origin/destination record by trimmed city, state and country and updates its
        /// coordinates only when a record exists (id above 0); unknown places are not created.
        /// Coordinates are stored as strings in the current culture's number format.
        /// </summary>
        private void SaveGeoLocation(string country, string state, string city, double latitude, double longitude)
        {
            OriginDestination od = new OriginDestination();
            OriginDestinationsBLL odb = new OriginDestinationsBLL();
            od.IdCiudad = odb.GetIdOriginDestination(city.Trim(), state.Trim(), country.Trim());
            od.Latitude = latitude.ToString();
            od.Longitude = longitude.ToString();
            if (od.IdCiudad > 0)
            {
                odb.updateGeoLocation(od);
            }
        }

        /// <summary>
        /// Runs the same geocode-and-save steps for a MilestoneMap row.
        /// </summary>
        private GeoRequest getGeoData(MilestoneMap objDocument)
        {
            string Pais = objDocument.Country;
            string Estado = objDocument.State;
            string Ciudad = objDocument.City;
            GeoRequest GR = GeoRequest.PerformRequest(Pais, Estado, Ciudad, string.Empty, string.Empty, ConfigurationSettings.AppSettings["GoogleAPIKey"].ToString(), ConfigurationSettings.AppSettings["GoogleMapsAPIUrl"].ToString());
            SaveGeoLocation(Pais, Estado, Ciudad, GR.Latitude, GR.Longitude);
            return GR;
        }

        /// <summary>
        /// Runs the same geocode-and-save steps for a TransactionPoint.
        /// </summary>
        private GeoRequest getGeoData(TransactionPoint objDocument)
        {
            string Pais = objDocument.Country;
            string Estado = objDocument.State;
            string Ciudad = objDocument.City;
            GeoRequest GR = GeoRequest.PerformRequest(Pais, Estado, Ciudad, string.Empty, string.Empty, ConfigurationSettings.AppSettings["GoogleAPIKey"].ToString(), ConfigurationSettings.AppSettings["GoogleMapsAPIUrl"].ToString());
            SaveGeoLocation(Pais, Estado, Ciudad, GR.Latitude, GR.Longitude);
            return GR;
        }

        /// <summary>
        /// Row-based counterpart of the XML version. Rows are expected to be grouped by
        /// IdTransaction. A transaction's status is determined once, when its first row is reached,
        /// and applies to all its rows. Exceptions.Count starts from totalExceptions and is not
        /// incremented here.
        /// </summary>
        private void loadOrderCategories(TransactionMap map, IList<MilestoneMap> lstMilestonMap, int totalExceptions)
        {
            TransactionMapItem PendingOrders = new TransactionMapItem { Category = TransactionCategory.pendingOrders.ToString() };
            TransactionMapItem TransitShippedOrders = new TransactionMapItem { Category = TransactionCategory.shippingOrders.ToString() };
            TransactionMapItem Exceptions = new TransactionMapItem { Category = TransactionCategory.exceptions.ToString(), Count = totalExceptions };
            TransactionMapItem DeliveredOrders = new TransactionMapItem { Category = TransactionCategory.deliveredOrders.ToString() };

            MapOrderManager OrderManager = new MapOrderManager();

            // Data order is fixed here as pending, shipping, exceptions, delivered, matching the
            // XML version.
            map.Data.Add(PendingOrders);
            map.Data.Add(TransitShippedOrders);
            map.Data.Add(Exceptions);
            map.Data.Add(DeliveredOrders);

            // warnings counts unlocated rows across all transactions and only decides whether the
            // warning texts are written at the end.
            int warnings = 0;
            // Sort  orders and transaction
            if (lstMilestonMap.Count > 0)
            {
                // These variables persist across rows: the current transaction id, its status and
                // the last point drawn for it.
                int? idTransaction = null;
                string sStatus = null;;
                MapDrawingPoint last = null;

                for (int i = 0; i < lstMilestonMap.Count; i++)
                {
                    List<MapOrder> MapOrders = new List<MapOrder>();
                    // A new IdTransaction resets the line chain and the status, so rows of
                    // different transactions are never joined by a line.
                    if (idTransaction == null || idTransaction.Value != lstMilestonMap[i].IdTransaction)
                    {
                        last = null;
                        idTransaction = lstMilestonMap[i].IdTransaction;
                        sStatus = null;
                        int ped = lstMilestonMap[i].IdTransaction;
                        // Scans forward from i until IdTransaction changes or the last row is
                        // reached, and takes the Status of the row just before that stop. For rows
                        // A, A, B with i at 0, the scan stops at j = 2 and uses row 1. If no stop
                        // is hit, sStatus stays null and the group's rows are skipped.
                        for (int j = i; j < lstMilestonMap.Count; j++)
                        {
                            if (ped != lstMilestonMap[j].IdTransaction || (j != 0 && j == lstMilestonMap.Count - 1))
                            {
                                sStatus = lstMilestonMap[j - 1].Status;
                                break;
                            }
                        }
                    }

                    if(sStatus!=null)
                    {
                        TransactionMapItem category = null;
                        string Color = null; string LineColor = null;
                        if (sStatus.Equals(PENDING)) { category = PendingOrders; Color = "#A9A9A9"; LineColor = "#FFF200"; } //yellow
                        if (sStatus.Equals(SHIPMENT) || sStatus.Equals(BILLED) || sStatus.Equals(SHIPPED))
                        {
                            category = TransitShippedOrders; Color = "#A9A9A9"; LineColor = "#89C8CF";
                        }
                        else if (sStatus.Equals(DELIVERED)) { category = DeliveredOrders; Color = "#A9A9A9"; LineColor = "#64A85B"; } //green
                        bool isException = false;
                        // Unlike the XML version, the exception flag applies per row. Only flagged
                        // rows go to the exceptions item, while the transaction's other rows stay
                        // in their status category.
                        if (lstMilestonMap[i].Exception)
                        {
                            isException = true;
                        }
                        if (isException)
                        {
                            category = Exceptions; Color = "#A9A9A9"; LineColor = "#FF0000";
                        }

                        if (category != null)
                        {

                            TransportType? tipTransp = lstMilestonMap[i].TransportType;

                            SupplyTrack.Enums.MapDrawingType enumDrawingType = MapDrawingType.AERIAL;
                            // Maritime transport draws maritime lines; null or any other type
                            // stays aerial.
                            if (tipTransp != null && tipTransp.Equals(TransportType.Maritime))
                            {
                                enumDrawingType = MapDrawingType.MARITIME;
                            }

                            // Only rows of the purchase-order document type register an order.
                            // They are keyed by NumberOrder and carry the transaction's status.
                            if (lstMilestonMap[i].DocumentType != null && lstMilestonMap[i].DocumentType.Equals(Brimelor.Shared.Enums.DocumentGeneralType.PurchaseOrder.ToString()))
                            {
                                MapOrder order = OrderManager.Ensure(string.Empty, lstMilestonMap[i].NumberOrder);
                                order.UpdateStatus(sStatus, isException);
                            }

                                double? knownLat = lstMilestonMap[i].GeoLocationLatitude;
                                double? knownLog = lstMilestonMap[i].GeoLocationLongitude;
                                if (knownLat.HasValue && knownLat.Value == 0.0) knownLat = null;
                                if (knownLog.HasValue && knownLog.Value == 0.0) knownLog = null;
                                if (knownLat == null || knownLog == null)
                                {
                                    try
                                    {
                                        GeoRequest gr = getGeoData(lstMilestonMap[i]);
                                        knownLat = gr.Latitude;
                                        knownLog = gr.Longitude;
                                    }
                                    catch (Exception Ex)
                                    {
                                        ErrorLog.Insert(Ex);
                                    }
                                }

                                // acc stays null for an unlocated row, and last is set to it
                                // below. This breaks the chain, so the next located row starts a
                                // new line instead of joining across the gap.
                                MapDrawingPoint acc = null;
                                if (knownLat != null && knownLog != null)
                                {
                                    acc = new MapDrawingPoint();
                                    acc.Type = MapDrawingType.POINT.ToString();
                                    acc.StrokeColor = "#ffffff";
                                    acc.FillColor = Color;
                                    acc.Latitude = knownLat.Value;
                                    acc.Longitude = knownLog.Value;                                    
                                    category.AddDrawing(acc);
                                }
                                else
                                {
                                    category.AddWarning("-" + lstMilestonMap[i].City + "," + lstMilestonMap[i].State + "," + lstMilestonMap[i].Country + "<br>");
                                    warnings++;
                                }
                                if (last != null && acc != null)
                                {
                                    MapDrawingLine line = new MapDrawingLine();
                                    line.Type = enumDrawingType.ToString();
                                    line.StrokeColor = LineColor;
                                    line.Latitude = last.Latitude;
                                    line.Longitude = last.Longitude;
                                    line.Latitude2 = acc.Latitude;
                                    line.Longitude2 = acc.Longitude;
                                    category.AddDrawing(line);
                                }
                                last = acc;
                        }
                    }
                }

            }
                #region counting for each current status.
                foreach (MapOrder o in OrderManager.Orders)
                {
                    if (o.Exception)
                    {
                        //skip. the 'cuenting by status' could count exceptions double.  
                    }
                    else if (o.Status != null)
                    {
                        if (o.Status.Equals(PENDING)) { PendingOrders.Count++; } //yellow
                        else if (o.Status.Equals(SHIPMENT) || o.Status.Equals(BILLED) || o.Status.Equals(SHIPPED)) { TransitShippedOrders.Count++; }
                        else if (o.Status.Equals(DELIVERED)) { DeliveredOrders.Count++; } //green
                    }
                }
                // The warning texts are set only when some row could not be located, each from the
                // number of warning lines collected on its own item.
                if (warnings > 0)
                {
                    if (Exceptions.warningdetails != null && Exceptions.warningdetails.Count > 0)
                        Exceptions.WarningMessage = "The location for" + Exceptions.warningdetails.Count + "  exceptions could not be determined";
                    if (PendingOrders.warningdetails != null && PendingOrders.warningdetails.Count > 0)
                        PendingOrders.WarningMessage = "The location for " + PendingOrders.warningdetails.Count + "  orders could not be determined";
                    if (TransitShippedOrders.warningdetails != null && TransitShippedOrders.warningdetails.Count > 0)
                        TransitShippedOrders.WarningMessage = "The location for " + TransitShippedOrders.warningdetails.Count + "  shipments could not be determined";
                    if (DeliveredOrders.warningdetails != null && DeliveredOrders.warningdetails.Count > 0)
                        DeliveredOrders.WarningMessage = "The location for " + DeliveredOrders.warningdetails.Count + "  orders could not be determined";
                }
                #endregion
            
        }

        /// <summary>
        /// Performs the same contact lookup over the distinct non-empty e-mails of the rows. The
        /// warning text is set only when at least one user could not be placed.
        /// </summary>
        private TransactionMapItem getContacs(IList<MilestoneMap> lstMilestonMap)
        {
            TransactionMapItem Contacs = new TransactionMapItem();
            Contacs.Category = TransactionCategory.contacts.ToString();

            ArrayOfString contacs = new ArrayOfString();

            foreach (MilestoneMap m in lstMilestonMap)
            {
                    string mail = m.eMail;
                    if (!string.IsNullOrEmpty(mail))
                        if (!contacs.Contains(mail))
                        {
                            contacs.Add(mail);
                        }
            }

            Contacs.Count = contacs.Count;

            try
            {
                using (WSBrimelorDSoapClient ws = WebServiceTool.CreateWSBrimelorD())
                {
                    int warnings = 0;
                    string publicKey = SharedCryptography.GeneratePublicKey(ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);
                    System.Xml.Linq.XElement users = ws.GetUserInfo(publicKey, contacs);
                    foreach (System.Xml.Linq.XElement user in users.Elements("UserInfo"))
                    {
                        System.Xml.Linq.XElement XLatitude = user.Element("Latitude");
                        System.Xml.Linq.XElement XLongitude = user.Element("Longitude");
                        System.Xml.Linq.XElement XImage = user.Element("AvatarURL");
                        System.Xml.Linq.XElement XURL = user.Element("ProfileURL");

                        double lat, log;
                        if (double.TryParse(XLatitude.Value, out lat) && double.TryParse(XLongitude.Value, out log))
                        {
                            MapDrawingIcon point = new MapDrawingIcon();
                            point.Type = MapDrawingType.IMAGE.ToString();
                            point.Latitude = lat;
                            point.Longitude = log;
                            point.ImageURL = XImage.Value;
                            point.LinkURL = XURL.Value;
                            Contacs.AddDrawing(point);
                        }
                        else
                        {
                            Contacs.AddWarning(user.Element("DisplayName").Value + "<br>");
                            warnings++;
                        }

                    }
                    if (warnings>0) Contacs.WarningMessage = "The location for " + warnings + " contacts could not be determined";
                }
            }
            catch (Exception Ex)
            {
                ErrorLog.Insert(Ex);

            }

            return Contacs;
        }
        #region Milestone map
        
        
        /// <summary>
        /// Builds the map from database rows for the given companies and suppliers within a date
        /// range. Data receives factories, the four status items and then contacts, in the same
        /// order as the XML version. The total of unresolved exceptions comes from a separate query
        /// and becomes the exceptions count.
        /// </summary>
        public TransactionMap GetEventMilestoneGraph(List<int> lstCompanies, List<int> lstsupplier, DateTime dateIni, DateTime dateEnd)
        {
            TransactionMap transactionMap = new TransactionMap();
            transactionMap.Data = new List<TransactionMapItem>();
            MilestoneMapParameter PARAM = new MilestoneMapParameter();
            PARAM.LstIdCompany = lstCompanies;
            PARAM.LstIdSupplier = lstsupplier;
            PARAM.DateIni = dateIni;
            // The end bound is moved one day later, so a day d is sent as d plus one day.
            PARAM.DateEnd = dateEnd.AddDays(1);
            IList<MilestoneMap> lstMilestones = this.SelectMilestonesTransactionOPTIMIZED(PARAM);
            int totalExceptions = GetUnresolveExceptionsByCompanyOrSupplier(PARAM);
            
            // El primer elemento de transactionmap.data es el de factories
            transactionMap.Data.Add(getFactories(lstMilestones));
            //Los elementos peding, transit/shipped, delivered, exceptions se agregan por reference in loadOrderCategories
            loadOrderCategories(transactionMap, lstMilestones, totalExceptions);
            // El ultimo elemento de transactionmap.data es el de contactos
            transactionMap.Data.Add(getContacs(lstMilestones));
            
            return transactionMap;
        }       

        /// <summary>
        /// Returns the DAL's count of unresolved exceptions for the parameters. On failure, the
        /// error is recorded together with the login info, and the exception is thrown again to the
        /// caller.
        /// </summary>
        public int GetUnresolveExceptionsByCompanyOrSupplier(MilestoneMapParameter milestoneMapParam)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            try
            {
                return objTransactionStatusDAL.getUnresolveExceptionsByCompanyOrSupplier(milestoneMapParam);
            }
            catch (Exception Ex)
            {
                ErrorLogBLL.InsertErrorLog(Ex, li);
                throw (Ex as SupplyTrack.Exceptions.SupplyTrackUnhandledException);
            }
        }
                        

        /// <summary>
        /// Row-based version of the factory collection. Each distinct Country/State/City among SUP
        /// and TCL rows counts once and is drawn when located. The warning text appears only after
        /// the first failed location and then tracks the running count.
        /// </summary>
        private TransactionMapItem getFactories(IList<MilestoneMap> lstMilestonMap)
        {
            int warnings = 0; //El numero de elementos con warnings
            TransactionMapItem Factories = new TransactionMapItem();
            Factories.Category = TransactionCategory.factories.ToString();
            List<string> FactoriesCities = new List<string>();

            foreach (MilestoneMap m in lstMilestonMap)
            {
                //Supplier, Third Party Logistics

                string codeLocationType = m.LocationType;
                // LocationType must not be null, because Equals is called on it directly.
                if (codeLocationType.Equals("SUP") || codeLocationType.Equals("TCL"))
                {
                    string factoryCity = m.Country + "/" + m.State + "/" + m.City;
                    //validacion para no repetir ciudades
                    if (!FactoriesCities.Contains(factoryCity))
                    {
                        FactoriesCities.Add(factoryCity);
                        Factories.Count++;
                        double? knownLat = m.GeoLocationLatitude;
                        double? knownLog = m.GeoLocationLongitude;
                        if (knownLat.HasValue && knownLat.Value == 0.0) knownLat = null;
                        if (knownLog.HasValue && knownLog.Value == 0.0) knownLog = null;
                        if (knownLat == null || knownLog == null)
                        {
                            try
                            {
                                GeoRequest gr = getGeoData(m);
                                knownLat = gr.Latitude;
                                knownLog = gr.Longitude;
                            }
                            catch (Exception Ex)
                            {
                                ErrorLog.Insert(Ex);
                            }
                        }

                        if (knownLat != null && knownLog != null)
                        {
                            MapDrawingPoint acc = new MapDrawingPoint();
                            acc.Type = MapDrawingType.POINT.ToString();
                            acc.StrokeColor = "#ffffff";
                            acc.FillColor = "#74898A";
                            acc.Latitude = knownLat.Value;
                            acc.Longitude = knownLog.Value;
                            Factories.AddDrawing(acc);
                        }
                        else
                        {
                            warnings++;
                        }
                        if (warnings > 0) Factories.WarningMessage = "The location for " + warnings + " factories could not be determined";
                    }
                }
            }

            return Factories;
        }
       
        /// <summary>
        /// Passes the map parameters straight to the DAL; GetEventMilestoneGraph uses it to get its
        /// rows.
        /// </summary>
        public IList<MilestoneMap> SelectMilestonesTransactionOPTIMIZED(MilestoneMapParameter PARAM)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            return objTransactionStatusDAL.SelectMilestonesTransactionOPTIMIZED(PARAM);            
        }

        public IList<TransactionLocateItem> SelectMilestonesByTransaction(TransactionStatus param)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            return objTransactionStatusDAL.SelectMilestonesByTransaction(param);            
        }

        public int SelectMilestoneConfigMaxConsecutive(int idCompany, int idsupplier)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            return objTransactionStatusDAL.SelectMilestoneConfigMaxConsecutive(idCompany, idsupplier);
        }

        #endregion
              
        /// <summary>
        /// Fetches shipment-level rows for the filters as given. Each row gets a transport document
        /// link built for the logged-in company.
        /// </summary>
        public IList<LocateTransactionShipmentLevel> SearchShipmentLevel(FiltersLocate filters)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            IList<LocateTransactionShipmentLevel> lstShipmentLevel = objTransactionStatusDAL.SelectSearchShipmentLevel(filters);

            foreach(LocateTransactionShipmentLevel item in lstShipmentLevel)
            {
                item.TransportDocumentURL = Urls.Brimelor_ViewTransportDocument(item.IdTransportDocument, li.IdCompany);
            }
            return lstShipmentLevel;
        }

        /// <summary>
        /// VNE variant. It first resolves filters.IdCompany from the company number and tax id (-1
        /// when unknown), writing it into the caller's filters, and then runs the query. The links
        /// still use the logged-in company's id, not the resolved one.
        /// </summary>
        public IList<LocateTransactionShipmentLevel> SearchShipmentLevelVNE(FiltersLocate filters)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            filters.IdCompany = IdCompany(filters.CompanyNumber, filters.CompanyTaxId);
            IList<LocateTransactionShipmentLevel> lstShipmentLevel = objTransactionStatusDAL.SelectSearchShipmentLevelVNE(filters);

            foreach (LocateTransactionShipmentLevel item in lstShipmentLevel)
            {
                item.TransportDocumentURL = Urls.Brimelor_ViewTransportDocument(item.IdTransportDocument, li.IdCompany);
            }
            return lstShipmentLevel;
        }

        public IList<LocateTransactionShipmentDetail> ShipmentLevelDetails(int idTransportDocument, string culture)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();            
            IList<LocateTransactionShipmentDetail> lstShipmentDetails = objTransactionStatusDAL.SelectShipmentLevelDetails(idTransportDocument, culture);
            return lstShipmentDetails;
        }

        /// <summary>
        /// Each order of the packing list gets an order link for the logged-in company.
        /// </summary>
        public IList<LocateTransactionShipmentOrder> ShipmentLevelDetailOrders(int idPackingList, string culture)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            IList<LocateTransactionShipmentOrder> lstOrders = objTransactionStatusDAL.SelectShipmentLevelDetailOrders(idPackingList, culture);
            foreach (LocateTransactionShipmentOrder item in lstOrders)
            {
                item.OrderURL = Urls.Brimelor_ViewOrder(item.IdOrder, li.IdCompany);
            }
            return lstOrders;
        }

        /// <summary>
        /// Resolves the company id into filters, modifying the caller's object, before running the
        /// order-level query.
        /// </summary>
        public IList<LocateTransactionOrderLevel> SearchOrderLevel(FiltersLocate filters)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            filters.IdCompany = IdCompany(filters.CompanyNumber, filters.CompanyTaxId);
            IList<LocateTransactionOrderLevel> lstOrder = objTransactionStatusDAL.SelectSearchOrderLevel(filters);            
            return lstOrder;
        }

        /// <summary>
        /// Same as SearchOrderLevel, run against the VNE query.
        /// </summary>
        public IList<LocateTransactionOrderLevel> SearchOrderLevelVNE(FiltersLocate filters)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            filters.IdCompany = IdCompany(filters.CompanyNumber, filters.CompanyTaxId);
            IList<LocateTransactionOrderLevel> lstOrder = objTransactionStatusDAL.SelectSearchOrderLevelVNE(filters);
            return lstOrder;
        }

        public IList<LocateTransactionOrderDetail> OrderLevelDetails(int idOrder, string culture)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            IList<LocateTransactionOrderDetail> lstOrderDetails = objTransactionStatusDAL.SelectOrderLevelDetails(idOrder, culture);
            return lstOrderDetails;
        }

        public IList<LocateTransactionReleaseDetail> ReleaseLevelDetails(int idOrderDetail, string culture)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            IList<LocateTransactionReleaseDetail> lstReleaseDetails = objTransactionStatusDAL.SelectReleaseLevelDetails(idOrderDetail, culture);
            return lstReleaseDetails;
        }

        public IList<LocateTransactionOrderLevel> SelectOrdersForTransportDocument(int IdDocumentTransport, string culure)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            IList<LocateTransactionOrderLevel> lstOrder = objTransactionStatusDAL.SelectOrdersForTransportDocument(IdDocumentTransport, culure);
            return lstOrder;
        }

        public IList<string> EmailsForTransaction(TransactionStatusFinder finder)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            return objTransactionStatusDAL.EmailsForTransaction(finder);
        }

        /// <summary>
        /// Builds a single-route map from the order's transaction points through
        /// CreateTransactionMap.
        /// </summary>
        public TransactionMap GetTransactionMapOrderLevel(int IdOrder, string Culture)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            IList<TransactionPoint> lstPoints = objTransactionStatusDAL.SelectTransactionPointsOrderLevel(IdOrder, Culture);
            return CreateTransactionMap(lstPoints);
        }

        /// <summary>
        /// Builds a single-route map from the transport document's points through
        /// CreateTransactionMap.
        /// </summary>
        public TransactionMap GetTransactionMapShipmentLevel(int IdTransportDocument, string Culture)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            IList<TransactionPoint> lstPoints = objTransactionStatusDAL.SelectTransactionPointsShipmentLevel(IdTransportDocument, Culture);
            return CreateTransactionMap(lstPoints);
        }

        /// <summary>
        /// Draws one route from the points into a single item, which is the only element of Data
        /// and has no category set. The last point's Status sets the colours for every point. A
        /// point flagged as an exception switches the line that reaches it to the exception colour.
        /// When that last status is null, nothing is drawn.
        /// </summary>
        public TransactionMap CreateTransactionMap(IList<TransactionPoint> points)
        {
            TransactionMap transactionMap = new TransactionMap();
            TransactionMapItem PendingOrders = new TransactionMapItem();
            MapOrderManager OrderManager = new MapOrderManager();

            transactionMap.Data = new List<TransactionMapItem>();
            transactionMap.Data.Add(PendingOrders);

            string status = null;
            bool isException = false;
            MapDrawingPoint last = null;
            // An empty list leaves the single item with no drawings or warnings.
            if (points.Count > 0)
            {
                status = points[points.Count - 1].Status;
                foreach(TransactionPoint item in points)
                {
                    if (status != null)
                    {
                        string Color = null; string LineColor = null;
                        // An unrecognized status leaves both colours null, and the points and
                        // lines are still added with null colours.
                        if (status.Equals(PENDING)) { Color = "#A9A9A9"; LineColor = "#FFF200"; } //yellow
                        if (status.Equals(SHIPMENT) || status.Equals(BILLED) || status.Equals(SHIPPED))
                        {
                             Color = "#A9A9A9"; LineColor = "#89C8CF";
                        }
                        else if (status.Equals(DELIVERED)) { Color = "#A9A9A9"; LineColor = "#64A85B"; } //green
                        isException = item.Exception;
                        if (isException)
                        {
                             Color = "#A9A9A9"; LineColor = "#FF0000";
                        }
                        
                        SupplyTrack.Enums.MapDrawingType enumDrawingType = MapDrawingType.AERIAL;
                        if (item.TransportType!= null && item.TransportType.Equals(TransportType.Maritime))
                        {
                                enumDrawingType = MapDrawingType.MARITIME;
                        }

                        double? knownLat = (double?)item.Latitude;
                        double? knownLog = (double?)item.Longitude;
                        // A coordinate of exactly 0 counts as missing and triggers geocoding, as
                        // in the other map builders.
                        if (knownLat.HasValue && knownLat.Value == 0.0) knownLat = null;
                        if (knownLog.HasValue && knownLog.Value == 0.0) knownLog = null;
                        if (knownLat == null || knownLog == null)
                        {
                            try
                            {
                                GeoRequest gr = getGeoData(item);
                                knownLat = gr.Latitude;
                                knownLog = gr.Longitude;
                            }
                            catch (Exception Ex)
                            {
                                ErrorLog.Insert(Ex);
                            }
                        }

                        MapDrawingPoint acc = null;
                        if (knownLat != null && knownLog != null)
                        {
                            acc = new MapDrawingPoint();
                            acc.Type = MapDrawingType.POINT.ToString();
                            acc.StrokeColor = "#ffffff";
                            acc.FillColor = Color;
                            acc.Latitude = knownLat.Value;
                            acc.Longitude = knownLog.Value;
                            PendingOrders.AddDrawing(acc);
                        }
                        else
                        {
                            // Unlocated points only add a warning line; no count or warning
                            // message is kept for this map.
                            PendingOrders.AddWarning("-" + item.City + "," + item.State + "," + item.Country + "<br>");                            
                        }
                        if (last != null && acc != null)
                        {
                            MapDrawingLine line = new MapDrawingLine();
                            line.Type = enumDrawingType.ToString();
                            line.StrokeColor = LineColor;
                            line.Latitude = last.Latitude;
                            line.Longitude = last.Longitude;
                            line.Latitude2 = acc.Latitude;
                            line.Longitude2 = acc.Longitude;
                            PendingOrders.AddDrawing(line);
                        }
                        // last becomes null after an unlocated point, so the route breaks there
                        // instead of joining the points on either side.
                        last = acc;
                    }
                }
            }

            return transactionMap;
        }

        /// <summary>
        /// Returns the transport documents of an order, each with a link for the logged-in company.
        /// </summary>
        public IList<LocateTransactionShipmentLevel> TransportDocumentsForOrder(int idOrder, string culture)
        {
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            IList<LocateTransactionShipmentLevel> lstTransportDocument = objTransactionStatusDAL.SelectTransportDocumentForOrder(idOrder, culture);
            foreach (LocateTransactionShipmentLevel item in lstTransportDocument)
            {
                item.TransportDocumentURL = Urls.Brimelor_ViewTransportDocument(item.IdTransportDocument, li.IdCompany);
            }
            return lstTransportDocument;
        }


        /// <summary>
        /// Loads the view items for one document and takes the total progress for the company and
        /// supplier of the first item (0 when there are none). It then fills each item's link. The
        /// cast requires the DAL to return a List&lt;TransactionViewItem&gt;; any other IList type
        /// throws InvalidCastException.
        /// </summary>
        public TransactionView SelectTransactionViewItemsDocumentLevel(int idDocument, DocumentGeneralType documentType, string culture)
        {
            TransactionView transactionView = new TransactionView();
            List<TransactionViewItem> lsttransactionView = new List<TransactionViewItem>();
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            lsttransactionView = (List<TransactionViewItem>)objTransactionStatusDAL.SelectTransactionViewItemsDocumentLevel(documentType.ToString(), idDocument, culture);
            int TotalProgress = 0;
            if (lsttransactionView.Count > 0)
            {
                int idCompany = lsttransactionView[0].IdCompany;
                int idSupplier = lsttransactionView[0].IdSupplier;
                // Only the first item's company and supplier are used for the total, whatever the
                // other items hold.
                TotalProgress = objTransactionStatusDAL.SelectTransactionTotalProgress(idCompany, idSupplier);
            }
            GetViewDocument(lsttransactionView);
            transactionView.TotalProgress = TotalProgress;
            transactionView.Items = lsttransactionView;
            return transactionView;            
        }

        /// <summary>
        /// Shipment-level version of SelectTransactionViewItemsDocumentLevel, with the same
        /// progress and link steps.
        /// </summary>
        public TransactionView GetTransactionViewShipmentLevel(int idTransportDocument, string culture)
        {
            TransactionView transactionView = new TransactionView();
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            List<TransactionViewItem> lsttransactionView = (List<TransactionViewItem>)objTransactionStatusDAL.SelectTransactionViewItemsShipmentLevel(idTransportDocument, culture);
            int TotalProgress = 0;
            if (lsttransactionView.Count > 0)
            {
                int idCompany = lsttransactionView[0].IdCompany;
                int idSupplier = lsttransactionView[0].IdSupplier;
                TotalProgress = objTransactionStatusDAL.SelectTransactionTotalProgress(idCompany, idSupplier);
            }
            GetViewDocument(lsttransactionView);
            transactionView.TotalProgress = TotalProgress;
            transactionView.Items = lsttransactionView;
            return transactionView;
        }

        /// <summary>
        /// Order-level version of SelectTransactionViewItemsDocumentLevel, with the same progress
        /// and link steps.
        /// </summary>
        public TransactionView GetTransactionViewOrderLevel(int idOrder, string culture)
        {
            TransactionView transactionView = new TransactionView();
            TransactionStatusDAL objTransactionStatusDAL = new TransactionStatusDAL();
            List<TransactionViewItem> lsttransactionView = (List<TransactionViewItem>)objTransactionStatusDAL.SelectTransactionViewItemsOrderLevel(idOrder, culture);
            int TotalProgress = 0;
            if (lsttransactionView.Count > 0)
            {
                int idCompany = lsttransactionView[0].IdCompany;
                int idSupplier = lsttransactionView[0].IdSupplier;
                TotalProgress = objTransactionStatusDAL.SelectTransactionTotalProgress(idCompany, idSupplier);
            }
            GetViewDocument(lsttransactionView);
            transactionView.TotalProgress = TotalProgress;
            transactionView.Items = lsttransactionView;
            return transactionView;
        }

        /// <summary>
        /// Sets DocumentURL in place on each item, based on its DocumentType string as parsed by
        /// Document.GetEnum, always for the logged-in company. Types not listed in the switch leave
        /// the URL as it was.
        /// </summary>
        public void GetViewDocument(List<TransactionViewItem> lstTransactionViewItem)
        {
            foreach (TransactionViewItem item in lstTransactionViewItem)
            {
                switch (Document.GetEnum(item.DocumentType))
                {
                    case DocumentGeneralType.PurchaseOrder:
                        item.DocumentURL = Urls.Brimelor_ViewOrder(item.IdDocument, li.IdCompany);
                        break;
                    case DocumentGeneralType.TransportDocument:
                        item.DocumentURL = Urls.Brimelor_ViewTransportDocument(item.IdDocument, li.IdCompany);
                        break;
                    case DocumentGeneralType.ReleaseDetail:
                    // Release details and receptions link to their parent release, found by
                    // querying releases by IdReleaseDetail. With no match the URL stays unset, and
                    // with several the first is used. This costs one query per such item.
                    case DocumentGeneralType.Reception:
                        ReleaseBLL objReleaseBLL=new ReleaseBLL(li);
                        IList<Release> lstReleae=objReleaseBLL.Select(new ReleaseFinder { IdReleaseDetail = item.IdDocument});
                        if (lstReleae.Count >= 1)
                        {
                            item.DocumentURL = Urls.Brimelor_ViewRelease(lstReleae[0].IdRelease, li.IdCompany);
                        }
                        break;
                    case DocumentGeneralType.Release:
                    case DocumentGeneralType.ReleaseChild:
                        item.DocumentURL = Urls.Brimelor_ViewRelease(item.IdDocument, li.IdCompany);
                        break;
                    case DocumentGeneralType.PurchaseQuotation:
                        item.DocumentURL = Urls.Brimelor__ViewPurchaseQuotation(item.IdDocument, li.IdCompany);
                        break;
                    case DocumentGeneralType.LogisticPurchaseOrder:
                        item.DocumentURL = Urls.Brimelor__ViewLogisticPurchaseOrder(item.IdDocument, li.IdCompany);
                        break;
                    case DocumentGeneralType.MaxMin:
                        item.DocumentURL = Urls.Brimelor_ViewMaxMinEvent(item.IdDocument, li.IdCompany);
                        break;
                    // Purchase, freight and service invoices all open the same invoice view.
                    case DocumentGeneralType.PurchaseInvoice:
                        item.DocumentURL = Urls.Brimelor_ViewInvoice(item.IdDocument, li.IdCompany);
                        break;
                    case DocumentGeneralType.CargoRelease:
                        item.DocumentURL = Urls.Brimelor_ViewCargoRelease(item.IdDocument, li.IdCompany);
                        break;
                    case DocumentGeneralType.YardManagementSystemReception:
                        item.DocumentURL = Urls.Brimelor_ViewYMSReception(item.IdDocument, li.IdCompany);
                        break;
                    case DocumentGeneralType.WarehouseManagementSystemReception:
                        item.DocumentURL = Urls.Brimelor_ViewWMSReception(item.IdDocument, li.IdCompany);
                        break;
                    case DocumentGeneralType.FreightInvoice:
                        item.DocumentURL = Urls.Brimelor_ViewInvoice(item.IdDocument, li.IdCompany);
                        break;
                    case DocumentGeneralType.ImportExportForm:
                        item.DocumentURL = Urls.Brimelor_ViewImportExportForm(item.IdDocument, li.IdCompany);
                        break;
                    // Packing list screens open the order view with the item's document id.
                    case DocumentGeneralType.PackingListScreen:
                        item.DocumentURL = Urls.Brimelor_ViewOrder(item.IdDocument, li.IdCompany);
                        break;                    
                    case DocumentGeneralType.ServiceInvoice:
                        item.DocumentURL = Urls.Brimelor_ViewInvoice(item.IdDocument, li.IdCompany);
                        break;
                    case DocumentGeneralType.ShippingNotice:
                        item.DocumentURL = Urls.Brimelor__ViewShippingNotice(item.IdDocument, li.IdCompany);
                        break;
                }
            }
        }
        #endregion
    }
}
