// Written for the build: a load layout (a workbook template whose sheets and tables LayoutDetail describes), as LayoutDAL
// (src/SupplyTrack/DAL/LayoutDAL.cs) reads it with SelectLayouts and fills its details, and LayoutBLL.LoadValues uses it
// (its id, its description as the layout name, its details grouped by sheet). No first-commit file holds it.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Layout : Generic
    {
        public int IdLayout { get; set; } = -1;
        public string Description { get; set; }
        /// <summary>Virtual path of the layout's workbook template (Pag_GenericLayout downloads it with Server.MapPath).</summary>
        public string PathFileLayout { get; set; }
        public IList<LayoutDetail> LayoutDetails { get; set; } = new List<LayoutDetail>();
    }
}
