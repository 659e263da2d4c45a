// Written for the build: no first-commit file holds LayoutDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LayoutDetail
    {
        public string Cell { get; set; }
        public string DefaultValue { get; set; }
        public string DescripcionError { get; set; }
        public string Field { get; set; }
        public int IdLayoutDetail { get; set; } = -1;
        public int IdLayoutForeignKey { get; set; } = -1;
        public int IdSerie { get; set; } = -1;
        public bool IsDataSerie { get; set; }
        public bool Optional { get; set; }
        public int OrderField { get; set; }
        public string SQLType { get; set; }
        public string SQLTypeFK { get; set; }
        /// <summary>The sheet of the workbook and the table the field is loaded from and into (LayoutBLL groups the fields by them).</summary>
        public string SheetName { get; set; }
        public string Table { get; set; }
        public bool ValidateUniqueSerieValue { get; set; }
    }
}
