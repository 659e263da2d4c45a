/*
 * Builds audit entries for a shipping notice detail by comparing an incoming version with the one
 * currently stored, and exposes two history queries backed by ShippingNoticeHistoryDAL. BuildFrom
 * loads the stored detail through ShippingNoticeDetailBLL and compares it field by field. For each
 * difference it composes one localized line from resource strings, shaped as label, change, from,
 * old value, to, new value. Several fields are resolved through other BLLs (orders, order lines,
 * entities, part models, catalog entries) so the lines show numbers and names rather than ids.
 * Each line becomes a ShippingNoticeHistory stamped with the current login and time; nothing is
 * saved here, and the caller receives the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Resources;


namespace SupplyTrack.BLL
{
    /// <summary>
    /// Keeps no state of its own; every method uses the login info li inherited from the generic
    /// base and creates fresh BLL or DAL objects per call.
    /// </summary>
    public class ShippingNoticeHistoryBLL : GenericBLL<ShippingNoticeHistory, ShippingNoticeHistoryDAL, int, ShippingNoticeHistory>
    {

        public ShippingNoticeHistoryBLL(LoginInfo info) : base(info) { }

        /// <summary>
        /// Returns one history entry per detected field change, a single "created" entry when no
        /// stored detail exists for the id, or an empty list when a stored detail exists but
        /// nothing differs.
        /// </summary>
        public IList<ShippingNoticeHistory> BuildFrom(ShippingNoticeDetail newShippingNoticeDetail)
        {

            IList<ShippingNoticeHistory> l_shippingNoticeHistory = new List<ShippingNoticeHistory>();
            // The stored version is fetched by the incoming detail's id, so the incoming object
            // must already carry its IdShippingNoticeDetail; a new detail whose id matches nothing
            // yields null here.
            ShippingNoticeDetail oldShippingNoticeDetail = new ShippingNoticeDetailBLL(li).Select(newShippingNoticeDetail.IdShippingNoticeDetail);


            // Change lines are collected first and turned into history objects only after all
            // comparisons, so every entry of one call shares the same login and detail id.
            List<string> l_descripciones = new List<string>();
            string l_detalle = string.Empty;

            // Comparison runs only against a real stored row: a null result or one with an id of 0
            // or less skips every region below, leaving the list of lines empty.
            if (oldShippingNoticeDetail != null && oldShippingNoticeDetail.IdShippingNoticeDetail > 0)
            {
                // Each region below compares one property of the incoming detail with the stored
                // one and appends at most one line when they differ; regions run in a fixed order,
                // which is the order of the returned entries.
                if (newShippingNoticeDetail.IdShippingNoticeDetail == oldShippingNoticeDetail.IdShippingNoticeDetail)
                {
                    #region Project
                    // Example: Project changes from A to B, giving the line Name Of Project Change
                    // From A To B followed by a newline, with each word taken from the current
                    // resource culture.
                    if (oldShippingNoticeDetail.Project != newShippingNoticeDetail.Project)
                    {
                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.Name + " " +
                            Resources.SupplyTrack.Of + " " +
                            Resources.SupplyTrack.Project + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldShippingNoticeDetail.Project + " " +
                            Resources.SupplyTrack.To + " " +
                            newShippingNoticeDetail.Project + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region CustomerPO
                    // The comparison uses the raw values, while the text replaces null or empty
                    // with the NULL resource string, so both of those cases read the same in the
                    // line.
                    if (newShippingNoticeDetail.CustomerPO != oldShippingNoticeDetail.CustomerPO)
                    {
                        String newCustomerPo = String.Empty;
                        String oldCustomerPo = String.Empty;
                        if (!String.IsNullOrEmpty(newShippingNoticeDetail.CustomerPO))
                            newCustomerPo = newShippingNoticeDetail.CustomerPO;
                        else
                            newCustomerPo = Resources.SupplyTrack.NULL;
                        if (!String.IsNullOrEmpty(oldShippingNoticeDetail.CustomerPO))
                            oldCustomerPo = oldShippingNoticeDetail.CustomerPO;
                        else
                            oldCustomerPo = Resources.SupplyTrack.NULL;

                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.Customer + " " +
                            Resources.SupplyTrack.PurchaseOrder + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldCustomerPo + " " +
                            Resources.SupplyTrack.To + " " +
                            newCustomerPo + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region CustomerInvoice
                    // Same null or empty handling as the customer PO; the label is built from the
                    // Customer, Invoice and PurchaseOrder resource strings.
                    if (newShippingNoticeDetail.CustomerInvoice != oldShippingNoticeDetail.CustomerInvoice)
                    {
                        String newCustomerInvoice = String.Empty;
                        String oldCustomerInvoice = String.Empty;
                        if (!String.IsNullOrEmpty(newShippingNoticeDetail.CustomerInvoice))
                            newCustomerInvoice = newShippingNoticeDetail.CustomerInvoice;
                        else
                            newCustomerInvoice = Resources.SupplyTrack.NULL;
                        if (!String.IsNullOrEmpty(oldShippingNoticeDetail.CustomerInvoice))
                            oldCustomerInvoice = oldShippingNoticeDetail.CustomerInvoice;
                        else
                            oldCustomerInvoice = Resources.SupplyTrack.NULL;

                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.Customer + " " +
                            Resources.SupplyTrack.Invoice + " " +
                            Resources.SupplyTrack.PurchaseOrder + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldCustomerInvoice + " " +
                            Resources.SupplyTrack.To + " " +
                            newCustomerInvoice + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region IdSalesOrderDetail
                    // A changed sales order detail id is reported first at order level: both ids
                    // are passed to OrdenCompraBLL.Select and the order numbers are shown.
                    if (newShippingNoticeDetail.IdSalesOrderDetail != oldShippingNoticeDetail.IdSalesOrderDetail)
                    {
                        OrdenCompra newOrdenCompra = new OrdenCompraBLL(li).Select(newShippingNoticeDetail.IdSalesOrderDetail);
                        OrdenCompra oldOrdenCompra = new OrdenCompraBLL(li).Select(oldShippingNoticeDetail.IdSalesOrderDetail);

                        // A lookup that returns null is shown as the NULL resource text instead of
                        // an order number.
                        String newOrden = (newOrdenCompra != null) ? newOrdenCompra.NumeroOrden : Resources.SupplyTrack.NULL;
                        String oldOrden = (oldOrdenCompra != null) ? oldOrdenCompra.NumeroOrden : Resources.SupplyTrack.NULL;

                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.SalesOrder + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldOrden + " " +
                            Resources.SupplyTrack.To + " " +
                            newOrden + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region IdSalesOrderDetail
                    // Second pass on the same id change: the new order line is loaded and its line
                    // number, quantity, customer and part are compared with the values stored on
                    // the old shipping detail, each producing its own line.
                    if (newShippingNoticeDetail.IdSalesOrderDetail != oldShippingNoticeDetail.IdSalesOrderDetail)
                    {
                        OrdenDetalle newOrdenDetalle = new OrdenDetalleBLL(li).Select(newShippingNoticeDetail.IdSalesOrderDetail);

                        // Both sides are turned into strings so the order line's Item can be
                        // compared with the stored LineNumber; when the new line is missing the
                        // NULL text is compared instead, which differs from any number.
                        string l_modelDetail = (newOrdenDetalle != null) ? newOrdenDetalle.Item.ToString() : Resources.SupplyTrack.NULL;
                        string l_shippingDetail = oldShippingNoticeDetail.LineNumber.ToString();

                        // CompareTo returns zero only for equal strings, so identical line numbers
                        // add no entry; example: Item 3 and LineNumber 3 give "3" and "3" and
                        // nothing is recorded.
                        if (l_modelDetail.CompareTo(l_shippingDetail) != 0)
                        {
                            l_detalle = string.Empty;
                            l_detalle = l_detalle + Resources.SupplyTrack.LineNumber + " " +
                                Resources.SupplyTrack.Change + " " +
                                Resources.SupplyTrack.From + " " +
                                l_shippingDetail + " " +
                                Resources.SupplyTrack.To + " " +
                                l_modelDetail + '\n';
                            l_descripciones.Add(l_detalle);
                        }


                        // Ordered quantity of the new order line is checked against the quantity
                        // requested on the stored detail.
                        if (newOrdenDetalle.CantidadOrden != oldShippingNoticeDetail.QuantityRequest)
                        {
                            String newCantidadOrden = (newOrdenDetalle != null) ? newOrdenDetalle.CantidadOrden.ToString() : Resources.SupplyTrack.NULL;
                            String oldCantidadOrden = oldShippingNoticeDetail.QuantityRequest.ToString();

                            l_detalle = string.Empty;
                            l_detalle = l_detalle + Resources.SupplyTrack.Quantity + " " +
                                Resources.SupplyTrack.Request + " " +
                                Resources.SupplyTrack.Change + " " +
                                Resources.SupplyTrack.From + " " +
                                oldCantidadOrden + " " +
                                Resources.SupplyTrack.To + " " +
                                newCantidadOrden + '\n';
                            l_descripciones.Add(l_detalle);
                        }


                        // The owning order of the new line is loaded to obtain its company id,
                        // which is then checked against the customer id stored on the detail.
                        OrdenCompra newOrden = new OrdenCompraBLL(li).Select(newOrdenDetalle.IdOrden);

                        // Ids are compared first; only when they differ are both entities loaded
                        // so the line can show their NumeroEntidad values.
                        if (newOrden.IdCompania != oldShippingNoticeDetail.IdCustomer)
                        {
                            Entidad newCostumerRAWDATA = new EntidadBLL(li).Select(newOrden.IdCompania);
                            Entidad oldCostumerRAWDATA = new EntidadBLL(li).Select(oldShippingNoticeDetail.IdCustomer);

                            String newCostumer = (newCostumerRAWDATA != null) ? newCostumerRAWDATA.NumeroEntidad : Resources.SupplyTrack.NULL;
                            String oldCostumer = (oldCostumerRAWDATA != null) ? oldCostumerRAWDATA.NumeroEntidad : Resources.SupplyTrack.NULL;

                            // A second check on the displayed numbers: two different ids whose
                            // entities carry the same NumeroEntidad add no entry.
                            if (oldCostumer.CompareTo(newCostumer) != 0)
                            {
                                l_detalle = string.Empty;
                                l_detalle = l_detalle + Resources.SupplyTrack.Costumer + " " +
                                    Resources.SupplyTrack.Change + " " +
                                    Resources.SupplyTrack.From + " " +
                                    oldCostumer + " " +
                                    Resources.SupplyTrack.To + " " +
                                    newCostumer + '\n';
                                l_descripciones.Add(l_detalle);
                            }
                        }

                        // The part of the new order line is checked against the model id on the
                        // stored detail; as with the customer, differing ids are loaded and only
                        // differing NumeroCompania values are written out.
                        if (newOrdenDetalle.IdParte != oldShippingNoticeDetail.IdModel)
                        {
                            ParteModelo newPartModelRAWDATA = new ParteModeloBLL(li).Select(newOrdenDetalle.IdParte);
                            ParteModelo oldPartModelRAWDATA = new ParteModeloBLL(li).Select(oldShippingNoticeDetail.IdModel);

                            String newPartModel = (newPartModelRAWDATA != null) ? newPartModelRAWDATA.NumeroCompania : Resources.SupplyTrack.NULL;
                            String oldPartModel = (oldPartModelRAWDATA != null) ? oldPartModelRAWDATA.NumeroCompania : Resources.SupplyTrack.NULL;

                            // Example: ids 10 and 12 both resolving to NumeroCompania P-1 compare
                            // as equal, so no part line is added.
                            if (newPartModel.CompareTo(oldPartModel) != 0)
                            {
                                l_detalle = string.Empty;
                                l_detalle = l_detalle + Resources.SupplyTrack.Part + " " +
                                    Resources.SupplyTrack.Change + " " +
                                    Resources.SupplyTrack.From + " " +
                                    oldPartModel + " " +
                                    Resources.SupplyTrack.To + " " +
                                    newPartModel + '\n';
                                l_descripciones.Add(l_detalle);
                            }
                        }
                    }
                    #endregion

                    #region CarriersShippingInstructions
                    // Carrier instructions, tracking number, shipped quantity and the box counts
                    // below are written as their raw values, with no NULL substitution.
                    if (newShippingNoticeDetail.CarriersShippingInstructions != oldShippingNoticeDetail.CarriersShippingInstructions)
                    {
                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.CarrierInstructions + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                        oldShippingNoticeDetail.CarriersShippingInstructions + " " +
                            Resources.SupplyTrack.To + " " +
                            newShippingNoticeDetail.CarriersShippingInstructions + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region TrackingNumber
                    if (newShippingNoticeDetail.TrackingNumber != oldShippingNoticeDetail.TrackingNumber)
                    {
                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.TrackingNumber + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                        oldShippingNoticeDetail.TrackingNumber + " " +
                            Resources.SupplyTrack.To + " " +
                            newShippingNoticeDetail.TrackingNumber + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region QuantityShipped
                    // Non-string values are converted by string concatenation; a null value
                    // contributes nothing to the text.
                    if (newShippingNoticeDetail.QuantityShipped != oldShippingNoticeDetail.QuantityShipped)
                    {
                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.QuantityShipped + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                        oldShippingNoticeDetail.QuantityShipped + " " +
                            Resources.SupplyTrack.To + " " +
                            newShippingNoticeDetail.QuantityShipped + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region QuantityOfBundles
                    if (newShippingNoticeDetail.QuantityOfBundles != oldShippingNoticeDetail.QuantityOfBundles)
                    {
                        // A null bundle count is printed as the NULL resource text rather than an
                        // empty gap.
                        String newQuantityOfBundles = (newShippingNoticeDetail.QuantityOfBundles != null) ? newShippingNoticeDetail.QuantityOfBundles.ToString() : Resources.SupplyTrack.NULL;
                        String oldQuantityOfBundles = (oldShippingNoticeDetail.QuantityOfBundles != null) ? oldShippingNoticeDetail.QuantityOfBundles.ToString() : Resources.SupplyTrack.NULL;

                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.QtyBundles + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldQuantityOfBundles + " " +
                            Resources.SupplyTrack.To + " " +
                            newQuantityOfBundles + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region SKID
                    // The SKID values are printed as they are, with no substitution for missing
                    // values.
                    if (newShippingNoticeDetail.SKID != oldShippingNoticeDetail.SKID)
                    {
                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.BXSSKID + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldShippingNoticeDetail.SKID + " " +
                            Resources.SupplyTrack.To + " " +
                            newShippingNoticeDetail.SKID + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region SKIDNumber
                    if (newShippingNoticeDetail.SKIDNumber != oldShippingNoticeDetail.SKIDNumber)
                    {
                        // Only an empty string is replaced by the NULL text; a null SKID number
                        // passes the check and adds nothing to the concatenated line.
                        String newSKIDNumber = (newShippingNoticeDetail.SKIDNumber != string.Empty) ? newShippingNoticeDetail.SKIDNumber : Resources.SupplyTrack.NULL;
                        String oldSKIDNumber = (oldShippingNoticeDetail.SKIDNumber != string.Empty) ? oldShippingNoticeDetail.SKIDNumber : Resources.SupplyTrack.NULL;

                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.SKIDNumber + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldSKIDNumber + " " +
                            Resources.SupplyTrack.To + " " +
                            newSKIDNumber + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region PackingListNumber
                    // Packing list numbers are copied as they are; the label combines the
                    // PackingList and Details resource strings.
                    if (newShippingNoticeDetail.PackingListNumber != oldShippingNoticeDetail.PackingListNumber)
                    {
                        String newPackingListNumber = newShippingNoticeDetail.PackingListNumber;
                        String oldPackingListNumber = oldShippingNoticeDetail.PackingListNumber;

                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.PackingList + " " +
                           Resources.SupplyTrack.Details + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldPackingListNumber + " " +
                            Resources.SupplyTrack.To + " " +
                            newPackingListNumber + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region QuantityBoxesPerSKID
                    // Boxes per SKID and pieces per box follow the same pattern: compare, then
                    // print both raw values.
                    if (newShippingNoticeDetail.QuantityBoxesPerSKID != oldShippingNoticeDetail.QuantityBoxesPerSKID)
                    {
                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.QtyPerSKID + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                        oldShippingNoticeDetail.QuantityBoxesPerSKID + " " +
                            Resources.SupplyTrack.To + " " +
                            newShippingNoticeDetail.QuantityBoxesPerSKID + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region QuantityPiecesPerBox
                    if (newShippingNoticeDetail.QuantityPiecesPerBox != oldShippingNoticeDetail.QuantityPiecesPerBox)
                    {
                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.QtyPerBox + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                        oldShippingNoticeDetail.QuantityPiecesPerBox + " " +
                            Resources.SupplyTrack.To + " " +
                            newShippingNoticeDetail.QuantityPiecesPerBox + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region WeightPerBox
                    // Weight per box, total weight and delivery time replace null with the NULL
                    // text and otherwise use ToString of the value, so the format follows the
                    // current culture.
                    if (newShippingNoticeDetail.WeightPerBox != oldShippingNoticeDetail.WeightPerBox)
                    {
                        String newWeightPerBox = (newShippingNoticeDetail.WeightPerBox != null) ? newShippingNoticeDetail.WeightPerBox.ToString() : Resources.SupplyTrack.NULL;
                        String oldWeightPerBox = (oldShippingNoticeDetail.WeightPerBox != null) ? oldShippingNoticeDetail.WeightPerBox.ToString() : Resources.SupplyTrack.NULL;

                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.WeightPerBox + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldWeightPerBox + " " +
                            Resources.SupplyTrack.To + " " +
                            newWeightPerBox + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region TotalWeight
                    if (newShippingNoticeDetail.TotalWeight != oldShippingNoticeDetail.TotalWeight)
                    {
                        String newTotalWeight = (newShippingNoticeDetail.TotalWeight != null) ? newShippingNoticeDetail.TotalWeight.ToString() : Resources.SupplyTrack.NULL;
                        String oldTotalWeight = (oldShippingNoticeDetail.TotalWeight != null) ? oldShippingNoticeDetail.TotalWeight.ToString() : Resources.SupplyTrack.NULL;

                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.TotalWeight + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldTotalWeight + " " +
                            Resources.SupplyTrack.To + " " +
                            newTotalWeight + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region DeliveryTime
                    // Delivery time uses the same null handling as the weights.
                    if (newShippingNoticeDetail.DeliveryTime != oldShippingNoticeDetail.DeliveryTime)
                    {
                        String newDeliveryTime = (newShippingNoticeDetail.DeliveryTime != null) ? newShippingNoticeDetail.DeliveryTime.ToString() : Resources.SupplyTrack.NULL;
                        String oldDeliveryTime = (oldShippingNoticeDetail.DeliveryTime != null) ? oldShippingNoticeDetail.DeliveryTime.ToString() : Resources.SupplyTrack.NULL;

                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.DeliveryTime + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldDeliveryTime + " " +
                            Resources.SupplyTrack.To + " " +
                            newDeliveryTime + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region LastModification
                    // The modification timestamp is compared too, so any incoming detail whose
                    // LastModification differs from the stored one adds a line with both
                    // timestamps.
                    if (newShippingNoticeDetail.LastModification != oldShippingNoticeDetail.LastModification)
                    {
                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.LastModified + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldShippingNoticeDetail.LastModification + " " +
                            Resources.SupplyTrack.To + " " +
                            newShippingNoticeDetail.LastModification + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                    #region IdUnitOfMeasure
                    // Unit ids are resolved to catalog entries so the line shows unit names; a
                    // missing entry shows the NULL text.
                    if (newShippingNoticeDetail.IdUnitOfMeasure != oldShippingNoticeDetail.IdUnitOfMeasure)
                    {
                        Catalogo newUnitMeasureRAW = new CatalogoBLL(li).Select(newShippingNoticeDetail.IdUnitOfMeasure);
                        Catalogo oldUnitMeasureRAW = new CatalogoBLL(li).Select(oldShippingNoticeDetail.IdUnitOfMeasure);

                        String newUnitMeasure = String.Empty;
                        String oldUnitMeasure = String.Empty;

                        // The name column depends on the culture in the login info: "en-US"
                        // lowercases to "en-us", which contains "us", so Name is used; any culture
                        // without "us" uses Nombre.
                        if (li.Culture.ToLower().Contains("us"))
                        {
                            newUnitMeasure = (newUnitMeasureRAW != null) ? newUnitMeasureRAW.Name : Resources.SupplyTrack.NULL;
                            oldUnitMeasure = (oldUnitMeasureRAW != null) ? oldUnitMeasureRAW.Name : Resources.SupplyTrack.NULL;
                        }
                        else
                        {
                            newUnitMeasure = (newUnitMeasureRAW != null) ? newUnitMeasureRAW.Nombre : Resources.SupplyTrack.NULL;
                            oldUnitMeasure = (oldUnitMeasureRAW != null) ? oldUnitMeasureRAW.Nombre : Resources.SupplyTrack.NULL;
                        }


                        l_detalle = string.Empty;
                        l_detalle = l_detalle + Resources.SupplyTrack.UnitMeasure + " " +
                            Resources.SupplyTrack.Change + " " +
                            Resources.SupplyTrack.From + " " +
                            oldUnitMeasure + " " +
                            Resources.SupplyTrack.To + " " +
                            newUnitMeasure + '\n';
                        l_descripciones.Add(l_detalle);
                    }
                    #endregion

                }
            }

            // Each collected line becomes its own entry; DateTime.Now is read per entry in local
            // time, so timestamps within one call can differ slightly.
            foreach (string l_descripcion in l_descripciones)
            {
                ShippingNoticeHistory l_historial = new ShippingNoticeHistory()
                {
                    Login = li.Login,
                    Date = DateTime.Now,
                    IdShippingNoticeDetail = newShippingNoticeDetail.IdShippingNoticeDetail,
                    Description = l_descripcion
                };
                l_shippingNoticeHistory.Add(l_historial);
            }

            // Because comparisons are skipped when no stored detail was found, the list is always
            // empty in that case, so a missing stored detail always yields exactly one creation
            // entry.
            if ((oldShippingNoticeDetail == null) && (l_shippingNoticeHistory.Count == 0))
            {
                // The creation text joins the New, ShippingNotice, Details and Created resource
                // strings with spaces and, unlike the change lines, has no trailing newline.
                string l_description = Resources.SupplyTrack.New + " " + Resources.SupplyTrack.ShippingNotice + " " + Resources.SupplyTrack.Details + " " + Resources.SupplyTrack.Created;
                ShippingNoticeHistory l_history = new ShippingNoticeHistory()
                {
                    Login = li.Login,
                    Date = DateTime.Now,
                    IdShippingNoticeDetail = newShippingNoticeDetail.IdShippingNoticeDetail,
                    Description = l_description
                };
                l_shippingNoticeHistory.Add(l_history);
            }

            // The caller gets the list unsaved; an empty list means a stored detail existed and no
            // compared field differed.
            return l_shippingNoticeHistory;
        }

        /// <summary>
        /// Returns whatever the DAL gives for the detail id, which may be null when it finds
        /// nothing.
        /// </summary>
        public ShippingNoticeHistory getLastLoginModified(int p_IdShippingNoticeDetail)
        {
            ShippingNoticeHistory l_ShippingNoticeHistory = null;
            try
            {
                l_ShippingNoticeHistory = new ShippingNoticeHistoryDAL().getLastLoginModified(p_IdShippingNoticeDetail);
            }
            catch (Exception ex)
            {
                // Rethrowing as a plain Exception keeps only the message; the original exception
                // type, inner exception and stack trace do not reach the caller.
                throw new Exception(ex.Message);
            }

            return l_ShippingNoticeHistory;
        }

        /// <summary>
        /// Forwards the notice id to a new ShippingNoticeHistoryDAL on each call and returns its
        /// answer unchanged.
        /// </summary>
        public bool isModifiedAtClosing(int IdShippingNotice)
        {
            ShippingNoticeHistoryDAL history_DAL = new ShippingNoticeHistoryDAL();
            return history_DAL.isModifiedAtClosing(IdShippingNotice);
        }
    }
}
