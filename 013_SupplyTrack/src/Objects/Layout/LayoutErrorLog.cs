/*
 * Groups a list of LayoutDetailValue items with a layout id and a sheet name; the list starts
 * empty, the id at -1 and the name empty.
 */
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;

namespace SupplyTrack.Objects
{
    public class LayoutErrorLog
    {
        /// <summary>
        /// The setter accepts any list, including null, and replaces the empty one created here.
        /// </summary>
        protected IList<LayoutDetailValue> listError = new List<LayoutDetailValue>();
        public IList<LayoutDetailValue> ListError
        {
            get { return listError; }
            set { listError = value; }
        }

        protected int idLayout = -1;
        public int IdLayout
        {
            get { return idLayout; }
            set { idLayout = value; }
        }

        protected string sheetName = string.Empty;
        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }
        
        /// <summary>
        /// Protected field with no property, so only this class and derived classes can read or set
        /// it.
        /// </summary>
        protected string ErrorLog = string.Empty;

    }
}
