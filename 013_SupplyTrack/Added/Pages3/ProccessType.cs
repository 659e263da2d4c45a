// Written for the build: no first-commit file holds SupplyTrack.Enumerations.ProccessType; its only caller
// (Pag_DataMassLoading.StartProcessingFile, src/WEB/Forms) compares it with ProcessingFiles.IdTableByProcessType.
namespace SupplyTrack.Enumerations
{
    /// <summary>
    /// Mass-loading processes by the id of their row in the tables-by-process-type catalog
    /// (ProcessingFiles.IdTableByProcessType). The catalog is not in the repository: the ids follow the order the
    /// processes are named in here and must match the rows of that catalog.
    /// </summary>
    public enum ProccessType
    {
        LocationBalance = 1,
        LocationMaintenance = 2,
        MaterialVariances = 3,
        DataDictionary = 4
    }
}
