/*
 * Search parameters for layout details: layout detail, layout and series ids, plus sheet, table
 * and field names.
 */
using System.Web;

namespace SupplyTrack.Objects
{
    public class LayoutDetailFinder
    {
        /// <summary>
        /// Ids start at -1 and strings start empty, so a new finder has no null members.
        /// </summary>
        protected int idLayoutDetail = -1;

        public int IdLayoutDetail
        {
            get { return idLayoutDetail; }
            set { idLayoutDetail = value; }
        }

        protected int idLayout = -1;

        public int IdLayout
        {
            get { return idLayout; }
            set { idLayout = value; }
        }

        protected int idSerie = -1;

        public int IdSerie
        {
            get { return idSerie; }
            set { idSerie = value; }
        }
        
        protected string sheetName = string.Empty;

        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }
        
        protected string table = string.Empty;

        public string Table
        {
            get { return table; }
            set { table = value; }
        }
        
        protected string field = string.Empty;

        public string Field
        {
            get { return field; }
            set { field = value; }
        }
    }
}
