// Written for the build: the search of the grid of material Spanish descriptions in Pag_DataMassLoading
// (src/DataMultiSystemFTPSoluction/Web/Forms, fillUpdateMaterialDescriptionSpanish) calls Contains(search) on
// DataMassLoading_UpdateMaterialDescriptionSpanish.MaterialType, which is a char (UpdateMaterialDescriptionSpanishProcessFile
// reads and writes it as one). No first-commit file holds such a member.
namespace SupplyTrack.WEB.Forms
{
    internal static class CharSearchExtensions
    {
        /// <summary>Whether the text of the character contains the search (ordinal, as string.Contains).</summary>
        public static bool Contains(this char value, string search)
        {
            return search != null && value.ToString().Contains(search);
        }
    }
}
