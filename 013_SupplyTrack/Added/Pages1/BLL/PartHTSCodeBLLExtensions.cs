// Written for the build: Pag_Pedimentos (src/Forms/Pag_Pedimentos.aspx.cs) replicates a part's HTS code to a related part
// by passing the filled PartHTSCodeFinder (part, HTS code, country) to PartHTSCodeBLL.Insert; PartHTSCodeBLL
// (src/BLL/WarehouseSupplyTrack/PartHTSCodeBLL.cs) only inserts a PartHTSCode, so the finder's keys are copied into one.
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public static class PartHTSCodeBLLExtensions
    {
        /// <summary>Inserts the part/HTS code/country relationship the finder names (InsertPartHTSCode).</summary>
        public static int Insert(this PartHTSCodeBLL bll, PartHTSCodeFinder finder)
        {
            PartHTSCode partHTSCode = new PartHTSCode
            {
                IdParte = finder.IdParte,
                IdHTSCode = finder.IdHTSCode,
                IdCountry = finder.IdCountry
            };
            return bll.Insert(partHTSCode);
        }
    }
}
