// Written for the build: members of FacturaVentaBLL that its fragments call but no fragment defines
// (model and service details of a sales invoice, and the sums of their totals, taxes and taxes over taxes,
// which CalculateInvoice turns into the invoice amounts; releases by finder, one service detail, company settings).
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaVentaBLL
    {
        /// <summary>Model (part) details of a sales invoice.</summary>
        public IList<FacturaDetalleVenta> SelectModelDetails(int idInvoice)
        {
            FacturaDetalleVentaDAL detailDAL = new FacturaDetalleVentaDAL();
            detailDAL.Map = this.mapper;
            FacturaDetalleFinder finder = new FacturaDetalleFinder();
            finder.IdFactura = idInvoice;
            finder.Culture = this.culture;
            try
            {
                return detailDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaDetalleVentaDAL; Method:Select;\n" + ex.Message, ex);
            }
        }

        public IList<FacturaDetalleVenta> SelectModelsDetails(int idInvoice)
        {
            IList<FacturaDetalleVenta> details = SelectModelDetails(idInvoice);
            foreach (FacturaDetalleVenta detail in details) detail.DetallesOrdenes = SelectRelationsSaleOrdersDetails(detail.IdDetalleFactura, -1);
            return details;
        }

        /// <summary>A sale invoice read by its id comes with its model lines and its retentions, as the original map's nested
        /// lists gave them.</summary>
        public override FacturaVenta Select(int id)
        {
            FacturaVenta invoice = base.Select(id);
            if (invoice != null) invoice.Detalles = SelectModelsDetails(id);
            if (invoice != null) invoice.LstRetentions = SelectRelRetentionInvoiceDAL(new RelFinder { SecondaryId = id });
            return invoice;
        }

        /// <summary>Service details of a sales invoice.</summary>
        public IList<FacturaDetalleServicio> SelectServiceDetails(int idInvoice)
        {
            FacturaDetalleServicioDAL detailDAL = new FacturaDetalleServicioDAL();
            detailDAL.Map = this.mapper;
            FacturaDetalleFinder finder = new FacturaDetalleFinder();
            finder.IdFactura = idInvoice;
            finder.Culture = this.culture;
            try
            {
                return detailDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + ex.Message, ex);
            }
        }

        /// <summary>Sum of the totals of the model lines.</summary>
        private decimal CalculateModelDetails(IList<FacturaDetalleVenta> details)
        {
            decimal total = 0;
            if (details != null) foreach (FacturaDetalleVenta detail in details) total += detail.Total;
            return total;
        }

        /// <summary>Sum of the totals of the service lines.</summary>
        private decimal CalculateServicesDetails(IList<FacturaDetalleServicio> details)
        {
            decimal total = 0;
            if (details != null) foreach (FacturaDetalleServicio detail in details) total += detail.Total;
            return total;
        }

        /// <summary>Sum of the taxes of the given model and service lines.</summary>
        private decimal CalculateTaxs(IList<FacturaDetalleVenta> models, IList<FacturaDetalleServicio> services)
        {
            decimal total = 0;
            if (models != null) foreach (FacturaDetalleVenta detail in models) total += detail.Impuesto;
            if (services != null) foreach (FacturaDetalleServicio detail in services) total += detail.Impuesto;
            return total;
        }

        /// <summary>Sum of the taxes over taxes of the given model and service lines.</summary>
        private decimal CalculateTaxsOverTaxs(IList<FacturaDetalleVenta> models, IList<FacturaDetalleServicio> services)
        {
            decimal total = 0;
            if (models != null) foreach (FacturaDetalleVenta detail in models) total += detail.ImpuestoSobreImpuesto;
            if (services != null) foreach (FacturaDetalleServicio detail in services) total += detail.ImpuestoSobreImpuesto;
            return total;
        }

        /// <summary>Releases matching the finder.</summary>
        private IList<Release> SelectRelease(ReleaseFinder finder)
        {
            ReleaseDAL releaseDAL = new ReleaseDAL();
            releaseDAL.Map = mapper;
            try
            {
                return releaseDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            }
        }

        /// <summary>One service detail of a sales invoice, null when not found.</summary>
        private FacturaDetalleServicio SelectServiceDetail(int idDetalleFacturaServicio)
        {
            FacturaDetalleServicioDAL detailDAL = new FacturaDetalleServicioDAL();
            detailDAL.Map = mapper;
            FacturaDetalleFinder finder = new FacturaDetalleFinder();
            finder.IdDetalle = idDetalleFacturaServicio;
            finder.Culture = culture;
            IList<FacturaDetalleServicio> details;
            try
            {
                details = detailDAL.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaVentaBLL.cs; Class:FacturaDetalleServicioDAL; Method:Select;\n" + ex.Message);
            }
            return details != null && details.Count == 1 ? details[0] : null;
        }

        /// <summary>Settings of the current company, null when it has none.</summary>
        private Settings getSettingsObject()
        {
            SettingsBLL settingsBLL = new SettingsBLL(li);
            Settings requiredVariable = new Settings();
            requiredVariable.IdCompany = li.IdCompany;
            IList<Settings> settingsList = settingsBLL.Select(requiredVariable);
            return settingsList != null && settingsList.Count > 0 ? settingsList[0] : null;
        }
    }
}
