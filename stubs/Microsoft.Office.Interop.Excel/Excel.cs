// Microsoft.Office.Interop.Excel: a plain stand-in for the Excel COM interop, written from what SupplyTrack (013)
// calls. Workbooks and sheets keep the cells and file name they are given; Excel itself is not rebuilt,
// so SaveAs writes no file.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlExcel7 = 39 }
    public enum XlSaveAsAccessMode { xlExclusive = 3 }

    public class Font { public object Size { get; set; } public object Bold { get; set; } }
    public class Range { public Font Font { get; } = new Font(); }

    public class Cells
    {
        private readonly Dictionary<(int, int), object> values = new Dictionary<(int, int), object>();
        public object this[int row, int column] { get => values.TryGetValue((row, column), out object v) ? v : null; set => values[(row, column)] = value; }
    }

    public class Worksheet
    {
        public string Name { get; set; }
        public Cells Cells { get; } = new Cells();
        /// <summary>
        /// Each call gives a fresh Range tied to no cells, so font settings made through it format
        /// nothing, unlike Excel's.
        /// </summary>
        public Range get_Range(object cell1, object cell2) => new Range();
    }

    public class Workbook
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        public string FileName { get; private set; }
        public Worksheet GetOrCreateWorksheet(string name)
        {
            Worksheet sheet = sheets.Find(s => s.Name == name);
            if (sheet == null) sheets.Add(sheet = new Worksheet { Name = name });
            return sheet;
        }
        public void SaveAs(object fileName, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local) => FileName = fileName as string;
        /// <summary>
        /// Does nothing here, whereas Excel closes the workbook, saving it first when saveChanges
        /// is true.
        /// </summary>
        public void Close(object saveChanges, object fileName, object routeWorkbook) { }
    }

    public class Workbooks : List<Workbook>
    {
        public Workbook Add(object template) { var w = new Workbook(); base.Add(w); return w; }
        public void Close() => Clear();
    }

    public class _Application
    {
        public Application Application => (Application)this;
    }

    public class Application : _Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }
}
