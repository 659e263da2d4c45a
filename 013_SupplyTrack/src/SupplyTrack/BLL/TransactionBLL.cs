/*
 * Gives business-layer access to transaction records, routing every call through one
 * TransactionDAL created with the class. The search methods return DAL results directly. The
 * Ensure methods fetch transaction data for a purchase order or a transport document and pass each
 * item through EnsureTransactions, which writes it and returns built Transaction objects. Every
 * public method is marked obsolete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using IBatisNet.Common.Utilities;
using Brimelor.Shared;

namespace SupplyTrack.BLL
{
    public class TransactionBLL : GenericBLL<Transaction, TransactionDAL, Int32, TransactionData>
    {
        /// <summary>
        /// Created once in the constructor and shared by every method; no mapper is assigned to it
        /// in this class.
        /// </summary>
        private readonly TransactionDAL dal;

        public TransactionBLL(LoginInfo li)
            : base(li)
        {
            dal = new TransactionDAL();
        }

        [Obsolete("This method is obsolete; don't used in new schema of milestones")]
        public IList<Transaction> SearchAllTransactions(TransactionData finder)
        {
            return dal.TransactionSelectOR(finder);
        }

        [Obsolete("This method is obsolete; don't used in new schema of milestones")]
        public IList<Transaction> SearchMatchingTransaction(TransactionData finder)
        {
            return dal.TransactionSelectAND(finder);
        }

        [Obsolete("This method is obsolete; don't used in new schema of milestones")]
        public IList<Transaction> EnsurePurchaseOrderTransactions(int idPurchaseOrder)
        {
            return EnsureTransactions(dal.SelectPurchaseOrderTransactions(idPurchaseOrder));
        }

        [Obsolete("This method is obsolete; don't used in new schema of milestones")]
        public IList<Transaction> EnsureTransportDocumentTransactions(int idTransportDocument)
        {
            return EnsureTransactions(dal.SelectTransportDocumentTransactions(idTransportDocument));
        }

        [Obsolete("This method is obsolete; don't used in new schema of milestones")]
        public IList<Transaction> EnsureTransactions(IList<TransactionData> lstData)
        {
            // An empty input list yields an empty result.
            List<Transaction> lstTransaction = new List<Transaction>();
            Transaction transaction;

            foreach (TransactionData finder in lstData)
            {
                // Each Transaction is built from its data item and then given the id the DAL
                // returns from its update-or-insert.
                transaction = new Transaction(finder);

                //El DAL evalua si debe actualizar o insertar.
                transaction.IdTransaction = dal.TransactionUpdateInsert(finder);
                // ModifiedDate is set from the local clock after the write, and only on the
                // returned object. The data item passed to the DAL does not carry it.
                transaction.ModifiedDate = DateTime.Now;

                lstTransaction.Add(transaction);
            }
            return lstTransaction;
        }
    }
}
