// Written for the build: the quotation surcharges the BL pages (Pag_UpdateBL, Pag_BLHouseMenu) show when the user picks
// another quotation (tabulador) for an equipment, and the totals of that equipment. The charges are worked out as
// RelateQuotationToEquipment does (freight "F" from the quotation costs, surcharges "Q" from its extra charges), but they
// are only returned (IdCargoExtraDocumento -1): UpdateTransportSupplier inserts them when the user saves the BL.
// Also SelectBLValidate, the BLL call of the DAL method of that name the transport-document page makes before saving.
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL
    {
        /// <summary>The freight and surcharges of quotation idTabulador for the equipment (packing list) idPackingList.</summary>
        public IList<CargoExtra> SelectCargoExtraPerTabulador(int idTabulador, int idPackingList)
        {
            // Returned empty, not as an error, when the equipment, the quotation or its cost rows
            // are missing.
            List<CargoExtra> charges = new List<CargoExtra>();
            PackingList packingList = SelectPackingList(idPackingList);
            Tabulador tabulador = SelectTabulador(idTabulador);
            if (packingList == null || tabulador == null)
                return charges;

            DocumentoTransporte documentoTransporte = SelectDocumentoTransporte(packingList.IdBL);
            // The quotation's route is used when its id is positive, otherwise the BL's route. Its
            // distance feeds "D" freight and "C" surcharges below.
            RutaLogistica lr = SelectRutaLogistica(tabulador.IdRutaLogistica > 0 ? tabulador.IdRutaLogistica : documentoTransporte.IdRutaLogistica);

            CostoTabuladorFinder costoTabuladorFinder = new CostoTabuladorFinder();
            costoTabuladorFinder.IdTabulador = tabulador.IdTabulador;
            // This first lookup is by quotation only. Its first row gives the cost for "D" and "O"
            // units and the service and annex of the freight charge.
            IList<CostoTabulador> lstCostoTabulador = SelectCostoTabulador(costoTabuladorFinder);
            if (lstCostoTabulador.Count == 0)
                return charges;

            CatMeasureUnit catMeasureUnit = SelectCatMeasureUnit(tabulador.IdUC);
            CatalogFinder catalogFinder = new CatalogFinder();
            decimal freight = 0;
            decimal quantity;

            // The unit type picks how freight is worked out. Any other type leaves freight at 0,
            // and the freight charge is still added.
            switch (catMeasureUnit.Type)
            {
                case "D":
                    // Example: cost 3, distance 500 and conversion factor 1 give freight 1500.
                    freight = lstCostoTabulador[0].Costo * lr.Distancia * ConversionFactor(lr.IdUMDistancia, (int)catMeasureUnit.IdCatalog);
                    break;
                case "O":
                    freight = lstCostoTabulador[0].Costo;
                    break;
                case "P":
                case "V":
                    // Weight is converted from the "KG" unit and volume from the "CCM" unit into
                    // the quotation's unit. Each source unit is found by name in the catalog.
                    catalogFinder.Nombre = catMeasureUnit.Type == "P" ? "KG" : "CCM";
                    CatMeasureUnit from = SelectCatMeasureUnit(catalogFinder)[0];
                    quantity = (catMeasureUnit.Type == "P" ? packingList.TotalWeight : packingList.TotalVolume)
                        * ConversionFactor((int)from.IdCatalog, (int)catMeasureUnit.IdCatalog);
                    // For range types "P" and "F" the cost rows are looked up again with the
                    // quantity, so the row of its range is taken. If no row matches, the list
                    // returns empty.
                    if (tabulador.TipoRango == "P" || tabulador.TipoRango == "F")
                    {
                        costoTabuladorFinder.Quantity = quantity;
                        lstCostoTabulador = SelectCostoTabulador(costoTabuladorFinder);
                        if (lstCostoTabulador.Count == 0)
                            return charges;
                    }
                    // Example: weight 1000, factor 1 and cost 2.5 give 2500 under range "P". Under
                    // "F" the range cost of 2.5 is itself the freight.
                    freight = tabulador.TipoRango == "F" ? lstCostoTabulador[0].Costo : lstCostoTabulador[0].Costo * quantity;
                    break;
            }

            // Converts from the quotation's currency to the BL's currency at the shipment date.
            // Monto keeps the quotation amount and Total the converted one.
            decimal rate = ExchangeRate(tabulador.IdMoneda, documentoTransporte.IdMoneda, documentoTransporte.FechaSalida);

            CargoExtra co = new CargoExtra();
            co.IdCargoExtraDocumento = -1;
            co.IdPackingList = packingList.IdPackingList;
            co.EquipmentNumber = packingList.EquipmentNumber;
            co.IdDocumentoTransporte = packingList.IdBL;
            co.IdMoneda = tabulador.IdMoneda;
            co.IdServicio = lstCostoTabulador[0].IdServicio;
            co.IdAnexo = lstCostoTabulador[0].IdAnexo;
            // UpdatePackingListTotals reads TipoPago "F" as the equipment's freight.
            co.TipoPago = "F";
            co.Tipo = "Q";
            co.ServiceType = GetServiceType(co.Tipo);
            co.Monto = freight;
            co.MontoOriginal = freight;
            co.EstimatedTotal = freight * rate;
            co.Total = freight * rate;
            charges.Add(co);

            CargoExtraFinder cargoExtraFinder = new CargoExtraFinder();
            cargoExtraFinder.IdTabulador = tabulador.IdTabulador;
            ServiceRateFinder serviceRateFinder = new ServiceRateFinder();

            foreach (CargoExtraTabulador extras in SelectCargoExtraTabulador(cargoExtraFinder))
            {
                // The finder is reused for every extra, so each field is set again. IdEquipment
                // needs this most, because the fallback below leaves it at 0.
                serviceRateFinder.IdService = extras.IdServicio;
                serviceRateFinder.IdCountry = extras.IdPais;
                serviceRateFinder.IdEquipment = packingList.IdEquipmentType;
                serviceRateFinder.CurrentDate = documentoTransporte.FechaSalida;
                IList<ServiceRate> lstServiceRate = SelectServiceRate(serviceRateFinder);
                // A rate for this equipment type is tried first, then one for equipment 0. If
                // neither exists, the quotation's own cost stays.
                if (lstServiceRate.Count == 0)
                {
                    serviceRateFinder.IdEquipment = 0;
                    lstServiceRate = SelectServiceRate(serviceRateFinder);
                }
                if (lstServiceRate.Count > 0)
                    extras.Costo = lstServiceRate[0].Cost;

                switch (extras.Tipo)
                {
                    // Example: freight 2500 and a "P" cost of 10 give 250. "C" costs multiply the
                    // route distance, and any other type is a flat amount.
                    case "P": extras.Total = freight * extras.Costo / 100; break;
                    case "C": extras.Total = lr.Distancia * extras.Costo; break;
                    default: extras.Total = extras.Costo; break;
                }

                co = new CargoExtra();
                co.IdCargoExtraDocumento = -1;
                co.IdPackingList = packingList.IdPackingList;
                co.EquipmentNumber = packingList.EquipmentNumber;
                co.IdDocumentoTransporte = packingList.IdBL;
                co.IdMoneda = tabulador.IdMoneda;
                co.IdServicio = extras.IdServicio;
                co.IdAnexo = extras.IdAnexo;
                co.IdPais = extras.IdPais;
                co.TipoPago = "Q";
                co.Tipo = extras.Tipo;
                co.ServiceType = GetServiceType(co.Tipo);
                // Monto keeps the unit cost (percentage, per distance or flat). MontoOriginal
                // holds the worked amount before the exchange rate.
                co.Monto = extras.Costo;
                co.MontoOriginal = extras.Total;
                co.EstimatedTotal = extras.Total * rate;
                co.Total = extras.Total * rate;
                charges.Add(co);
            }

            return charges;
        }

        /// <summary>Sets the freight and totals of the equipment from the quotation charges ("F" freight, "Q" surcharges)
        /// of the list that belong to it, as UpdateTransportSupplier stores them.</summary>
        public void UpdatePackingListTotals(PackingList packingList, IList<CargoExtra> surcharges)
        {
            decimal amountCargoExtra = 0;
            decimal freight = 0;

            foreach (CargoExtra c in surcharges)
            {
                // Charges of other equipments are skipped, so one list for the whole BL can be
                // passed for each equipment.
                if (c.IdPackingList != packingList.IdPackingList)
                    continue;
                // Surcharges are summed. For freight the last "F" charge wins, and with no "F"
                // charge freight is 0.
                if (c.TipoPago == "Q")
                    amountCargoExtra += c.Total;
                else if (c.TipoPago == "F")
                    freight = c.Total;
            }

            packingList.Freight = freight;
            // Example: freight 1250 and surcharges 200 and 50 give 1500 in both totals. Charges
            // with any other TipoPago count in neither.
            packingList.TotalAmountDeclared = (double)(amountCargoExtra + freight);
            packingList.TotalAmount = (double)(amountCargoExtra + freight);
        }
    }
}

namespace SupplyTrack.BLL
{
    public partial class DocumentoTransporteBLL
    {
        /// <summary>The BL with the system value that tells whether it already has operations (DAL SelectBLValidate, map
        /// statement SelectBLtoValidate); the transport-document page calls it before it saves a BL.</summary>
        public DocumentoTransporte SelectBLValidate(int idDocumentoTransporte)
        {
            DocumentoTransporteDAL dataAccessLayer = new DocumentoTransporteDAL();
            // The DAL gets this BLL's mapper before the query runs.
            dataAccessLayer.Map = this.mapper;
            try
            {
                return dataAccessLayer.SelectBLValidate(idDocumentoTransporte);
            }
            catch (System.Exception excepcion)
            {
                // A DAL failure is thrown again as a plain Exception whose message names the tier,
                // class and method, followed by the inner message.
                throw new System.Exception("Error - Tier:DAL; Location:DocumentoTransporteBLL.cs; Class:DocumentoTransporteDAL; Method:SelectBLValidate;\n" + excepcion.Message);
            }
        }
    }
}
