using System;

namespace InventoryEngine.Shared.Reconciliation
{
    public class EngineMaterial
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A line of a bill of materials (or a substitute of one): the quantity of IdMaterial, in IdUnit,
    /// that one unit of IdParentMaterial takes. APScrap and APWaste are the scrap and waste percentages.
    /// </summary>
    public class EngineMaterialStructure
    {
        public int IdMaterialStructure { get; set; }
        public int IdCompany { get; set; }
        public int IdParentMaterial { get; set; }
        public int IdMaterial { get; set; }
        public int IdUnit { get; set; }
        public double RequiredQuantity { get; set; }
        public double ScrapQuantity { get; set; }
        public double WasteQuantity { get; set; }
        public double APScrap { get; set; }
        public double APWaste { get; set; }
    }

    /// <summary>
    /// A structure line as applied to one output: multiplying an EngineQuantity by it gives the component's quantity.
    /// </summary>
    public class EngineMaterialStructureValidation
    {
        public int IdMaterialStructure { get; set; }
        public int IdCompany { get; set; }
        public int IdMaterial { get; set; }
        public int IdUnit { get; set; }
        public double RequiredQuantity { get; set; }
        public double ScrapQuantity { get; set; }
        public double WasteQuantity { get; set; }
        public int? IdInvoiceDetail { get; set; }
        public int? IdPedimentoDetail { get; set; }
        public char DischargeMode { get; set; }

        public double Total
        {
            get { return RequiredQuantity + ScrapQuantity + WasteQuantity; }
        }
    }

    public class EngineMeasureUnit
    {
        public string Code { get; set; }
        /// <summary>Code of the unit in the customs annex; units with the same annex code need no conversion.</summary>
        public string AnnexCode { get; set; }
    }

    /// <summary>
    /// Factor that turns a quantity of a material from one unit into another.
    /// </summary>
    public class EngineMeasureUnitConversion
    {
        public int IdMeasureUnitConversion { get; set; }
        public double Factor { get; set; }
    }

    public class EngineImportExportForm
    {
        public string Number { get; set; }
    }

    public class EngineImportExportFormDetail
    {
        public int IdImportExportForm { get; set; }
        public int Item { get; set; }
        public double PlantQuantity { get; set; }
        public double? AvailableQuantity { get; set; }
        public DateTime? ExpirationDate { get; set; }
    }

    public class EngineInvoice
    {
        public string Number { get; set; }
    }

    public class EngineInvoiceDetail
    {
        public int IdInvoice { get; set; }
        public int Item { get; set; }
        public double PlantQuantity { get; set; }
        public double? AvailableQuantity { get; set; }
    }

    /// <summary>
    /// Material consumed as scrap by a scrap ("SC") invoice line; discharged once.
    /// </summary>
    public class EngineScrapByInvoice
    {
        public int IdScrapByInvoice { get; set; }
        public int IdMaterial { get; set; }
        public int IdMeasureUnit { get; set; }
        public double RequiredQty { get; set; }
        public double ScrapQty { get; set; }
        public bool Discharged { get; set; }
    }

    /// <summary>
    /// An error that stops a reconciliation or rollback run.
    /// </summary>
    public class EngineError : Exception
    {
        public EngineError(string message) : base(message)
        {
        }
    }
}
