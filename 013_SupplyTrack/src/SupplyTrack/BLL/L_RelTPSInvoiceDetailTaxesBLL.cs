/*
 * Business logic for the tax relations of a TPS invoice detail. Besides the operations it gets
 * from GenericBLL, it can change or remove one tax relation and keep the detail's Impuesto total
 * in step. Both methods find relations with a finder set to the detail id and tax id, and they act
 * only on the first match. They then load the detail by id, rewrite its Impuesto and save it
 * through TPSInvoiceDetailDAL. Each returns false when no relation matches or the detail cannot be
 * loaded.
 */
using System;
using System.Web.SessionState;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using Brimelor.Shared;

namespace SupplyTrack.BLL {
    public class RelTPSInvoiceDetailTaxesBLL:
        GenericBLL<RelTPSInvoiceDetailTaxes, RelTPSInvoiceDetailTaxesDAL, int, RelTPSInvoiceDetailTaxesFinder> {
    
        #region Constructors
        public RelTPSInvoiceDetailTaxesBLL(LoginInfo info)
            :base(info)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Recomputes the relation's Importe as a percentage of the detail's Total, then moves the
        /// detail's Impuesto by the difference between the old and new amounts; newRate is a
        /// percent, so 16 means 16%.
        /// </summary>
        public Boolean UpdateImporte(decimal newRate, int idTPSDetail, int idTax) 
        {
            RelTPSInvoiceDetailTaxesDAL lObjDAL = new RelTPSInvoiceDetailTaxesDAL();
            RelTPSInvoiceDetailTaxesFinder lObjFinder = new RelTPSInvoiceDetailTaxesFinder();
            lObjFinder.IdTPSInvoiceDetail = idTPSDetail;
            lObjFinder.IdTax = idTax;
            IList<RelTPSInvoiceDetailTaxes> lLstTPSInvoiceDetailTaxes = lObjDAL.Select(lObjFinder);

            // A null or empty result means this detail has no relation for this tax, so nothing is
            // written and false is returned.
            if ((lLstTPSInvoiceDetailTaxes != null) && (lLstTPSInvoiceDetailTaxes.Count > 0))
            {
                TPSInvoiceDetailDAL lObjDALDetail = new TPSInvoiceDetailDAL();
                TPSInvoiceDetail objTPSInvoiceDetail = lObjDALDetail.Select(idTPSDetail);
                if (objTPSInvoiceDetail == null)
                {
                    return false;
                }
                else
                {
                    //Actulizar monto calculado (importe) de la relacion, con el nuevo rate y sumarlo al detalle del CFD
                    decimal lNuevoImporte = objTPSInvoiceDetail.Total * newRate * 0.01M;
                    // The old amount must be read before it is overwritten, because the detail's
                    // Impuesto is adjusted by the difference between the old and new amounts.
                    decimal lViejoImporte = lLstTPSInvoiceDetailTaxes[0].Importe;
                    lLstTPSInvoiceDetailTaxes[0].Importe = lNuevoImporte;                
                    lObjDAL.Update(lLstTPSInvoiceDetailTaxes[0]);
                    //Recalcular usando impuestos en el detalle
                    objTPSInvoiceDetail.Impuesto = objTPSInvoiceDetail.Impuesto - lViejoImporte + lNuevoImporte;
                    // Example: a Total of 1000 and a newRate of 16 give a new Importe of 160; with
                    // an old Importe of 150 and an Impuesto of 300, Impuesto becomes 300 - 150 +
                    // 160 = 310.
                    lObjDALDetail.Update(objTPSInvoiceDetail);
                    return true;
                }
            }
            else 
            {
                return false;
            
            }
        }

        /// <summary>
        /// Deletes the first relation that matches the detail and tax, also deletes the Tax row by
        /// idTax, and then subtracts that relation's Importe from the detail's Impuesto.
        /// </summary>
        public Boolean DeleteRelTPSInvoiceTax(int idTPSDetail, int idTax)
        {
            RelTPSInvoiceDetailTaxesDAL lObjDAL = new RelTPSInvoiceDetailTaxesDAL();
            RelTPSInvoiceDetailTaxesFinder lObjFinder = new RelTPSInvoiceDetailTaxesFinder();
            lObjFinder.IdTPSInvoiceDetail = idTPSDetail;
            lObjFinder.IdTax = idTax;
            IList<RelTPSInvoiceDetailTaxes> lLstTPSInvoiceDetailTaxes = lObjDAL.Select(lObjFinder);

            if ((lLstTPSInvoiceDetailTaxes != null) && (lLstTPSInvoiceDetailTaxes.Count > 0))
            {
                lObjDAL.PhysicalDelete(lLstTPSInvoiceDetailTaxes[0].IdRelTPSInvoiceDetailTax);
                TaxDAL lObjTax = new TaxDAL();
                lObjTax.PhysicalDelete(idTax);
                   
                TPSInvoiceDetailDAL lObjDALDetail = new TPSInvoiceDetailDAL();
                TPSInvoiceDetail objTPSInvoiceDetail = lObjDALDetail.Select(idTPSDetail);
                // The relation and tax rows have already been deleted at this point, so a false
                // result here does not mean that nothing was removed.
                if (objTPSInvoiceDetail == null)
                {
                    return false;
                }
                else
                {
                    //Recalcular usando impuestos
                    objTPSInvoiceDetail.Impuesto = objTPSInvoiceDetail.Impuesto - lLstTPSInvoiceDetailTaxes[0].Importe;
                    // The Importe comes from the relation object that was loaded before the
                    // delete, so it is still available; an Impuesto of 310 with an Importe of 160
                    // becomes 150.
                    lObjDALDetail.Update(objTPSInvoiceDetail);
                    return true;
                }
            }
            else
            {
                return false;
            
            }
        }
        #endregion
    }
}
