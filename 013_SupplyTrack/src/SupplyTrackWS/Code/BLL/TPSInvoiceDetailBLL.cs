/*
 * Handles invoice detail rows: it numbers each row's Item before insert and lists the taxes tied
 * to a detail. Insert calls CalculateItem to fix the Item and then hands the row to the generic
 * insert.
 */
#region Usings
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

#endregion
namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business Logic Layer of TPSInvoiceDetail
    /// </summary>
    public class TPSInvoiceDetailBLL : GenericBLL<TPSInvoiceDetail, TPSInvoiceDetailDAL, Int32, TPSInvoiceDetailFinder>
    {
        #region Constructors
        /// <summary>
        /// Constructor Method
        /// </summary>
        /// <param name="info">Login</param>
        public TPSInvoiceDetailBLL(LoginInfo info)
            : base(info)
        {
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Reads all details of the invoice to find the highest Item. If a detail with the same
        /// IdTPSInvoiceDetail exists, the caller's item is kept as given. Otherwise a positive item
        /// is kept, and an item of 0 or less becomes the highest plus 10. With existing items 10,
        /// 20 and 30, a new row with item 0 gets 40; on an invoice with no details it gets 10.
        /// </summary>
        private Int32 CalculateItem(Int32 idTPSInvoice, Int32 item, Int32 idTPSInvoiceDetail)
        {
            Int32 oldItem = 0;
            Int32 modality = 0;//'0-> ADD, 1 -> BACK, 2 -> EDIT

            TPSInvoiceDetailDAL targetDAL = new TPSInvoiceDetailDAL();
            targetDAL.Map = mapper;

            TPSInvoiceDetailFinder finderDAL = new TPSInvoiceDetailFinder();
            finderDAL.IdTPSInvoice = idTPSInvoice;
            finderDAL.Culture = culture;

            IList<TPSInvoiceDetail> details = null;
            try
            {
                // The read runs in its own transaction, which is committed before the Item is
                // chosen; on failure it is rolled back and the error rewrapped.
                mapper.BeginTransaction();
                details = targetDAL.Select(finderDAL);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:TPSInvoiceDetailBLL.cs; Class:TPSInvoiceDetailDAL; Method:Select;\n" + ex.Message);
            }
            if (details != null && details.Count > 0)
            {
                foreach (TPSInvoiceDetail detail in details)
                {
                    if (oldItem < detail.Item)
                        oldItem = detail.Item;


                    if (item == detail.Item)
                    {
                        if (idTPSInvoiceDetail != detail.IdTPSInvoiceDetail)
                            modality = 0;//Record to add with that reference "item"       
                    }

                    if (idTPSInvoiceDetail == detail.IdTPSInvoiceDetail)
                        modality = 2;//Record to edit without that reference "item"                   
                }
            }

            switch (modality)
            {
                case 0://Add
                    oldItem = item <= 0 ? (oldItem + 10) : item;
                    break;
                case 1://back
                    oldItem = 0;
                    break;
                case 2://Edit
                    oldItem = item;
                    break;
            }
            return oldItem;
        }
        #endregion
        #region Public methods
        public override int Insert(TPSInvoiceDetail gen)
        {
            // The computed Item replaces the caller's value before the row is stored.
            gen.Item = CalculateItem(gen.IdTPSInvoice, gen.Item, gen.IdTPSInvoiceDetail);

            return base.Insert(gen);
        }

        /// <summary>
        /// Reads the relation rows for the detail id, then loads each Tax by its IdTax. The result
        /// follows relation order and holds one Tax per relation row, so repeated ids give repeated
        /// entries. Neither DAL is bound to the mapper.
        /// </summary>
        public IList<Tax> SelectTaxes(int DetailID)
        {
            List<Tax> Resultado = new List<Tax>();
            RelTPSInvoiceDetailTaxesDAL TAXD = new RelTPSInvoiceDetailTaxesDAL();
            RelTPSInvoiceDetailTaxesFinder RI = new RelTPSInvoiceDetailTaxesFinder();
            RI.IdTPSInvoiceDetail = DetailID;
            IList<RelTPSInvoiceDetailTaxes> icri = TAXD.Select(RI);
            TaxDAL TD = new TaxDAL();
            Tax T;
            foreach (RelTPSInvoiceDetailTaxes RITAX in icri)
            {
                T = TD.Select(RITAX.IdTax);
                Resultado.Add(T);
            }
            return Resultado;
        }
        #endregion
    }
}
