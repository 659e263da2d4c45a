/*
 * Carries a material variance's ids, part number, work order, used flag and object GUID and
 * version as plain get/set pairs over private fields, with no validation or derived values; unset
 * members read as 0, null or false.
 */
namespace SupplyTrack.Objects
{
    public class MaterialVariancesFinder
    {
        private int idMaterialVariance;
        private int idCompany;
        private int idPart;
        private string partNumber;
        private string workOrder;
        private bool used;
        private string objectGUID;
        private string objectVersion;
        
        public int IdMaterialVariance { get => idMaterialVariance; set => idMaterialVariance = value; }
        public int IdCompany { get => idCompany; set => idCompany = value; }
        public int IdPart { get => idPart; set => idPart = value; }
        public string PartNumber { get => partNumber; set => partNumber = value; }
        public string WorkOrder { get => workOrder; set => workOrder = value; }
        public bool Used { get => used; set => used = value; }
        public string ObjectGUID { get => objectGUID; set => objectGUID = value; }
        public string ObjectVersion { get => objectVersion; set => objectVersion = value; }
    }
}
