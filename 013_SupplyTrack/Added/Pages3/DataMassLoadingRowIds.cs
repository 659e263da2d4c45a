// Written for the build: the ids of the staging rows that Pag_DataMassLoading.DeleteProcessingFile
// (src/WebParchis/Forms) deletes one by one and that the grids of the page name as DataKeyNames. No first-commit file
// holds these classes; the other members are in Added/Objects.
namespace SupplyTrack.Objects
{
    public partial class DataMassLoading_ActualBOM
    {
        public int IdDataMassLoading_ActualBOM { get; set; } = -1;
    }

    public partial class DataMassLoading_MaterialVariances
    {
        public int IdDataMassLoading_MaterialVariances { get; set; } = -1;
    }

    public partial class DataMassLoading_PartsByProductionLine
    {
        public int IdDataMassLoading_PartsByProductionLines { get; set; } = -1;
    }

    public partial class DataMassLoading_MaterialTargetQuantities
    {
        public int IdDataMassLoading_MaterialTargetQuantities { get; set; } = -1;
    }

    public partial class DataMassLoading_PartsGroup
    {
        public int IdPartsGroup { get; set; } = -1;
    }

    public partial class DataMassLoading_MaterialGroup
    {
        public int IdDataMassLoading_MaterialGroup { get; set; } = -1;
    }

    public partial class DataMassLoading_ActualBOMConsumptionsByInvoice
    {
        public int IdDataMassLoading_ActualBOMConsumptionsByInvoice { get; set; } = -1;
    }

    public partial class DataMassLoading_PermisosXMaterial
    {
        public int IdDataMassLoading_PermisosXMaterial { get; set; } = -1;
    }

    public partial class DataMassLoading_IdentificadoresXMaterial
    {
        public int IdDataMassLoading_IdentificadoresXMaterial { get; set; } = -1;
    }

    public partial class DataMassLoading_IdentificadoresXFraccion
    {
        public int IdDataMassLoading_IdentificadoresXFraccion { get; set; } = -1;
    }
}
