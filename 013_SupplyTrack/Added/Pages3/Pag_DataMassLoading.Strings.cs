// Written for the build: the grid tabs of Pag_DataMassLoading (src/pag_datamassloading.aspx.cs) read the texts of their
// match counters (lblMatchesUOM, lblMatchesPH, ...) through ResourceManager, which no fragment of the page declares.
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_DataMassLoading
    {
        /// <summary>The strings of the page: the application resources (Resources.SupplyTrack).</summary>
        protected global::System.Resources.ResourceManager ResourceManager
        {
            get { return global::Resources.SupplyTrack.ResourceManager; }
        }
    }
}
