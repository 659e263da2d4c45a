// Written for the build: the members of ReleaseDetail that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class ReleaseDetail
    {
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdOrderDetail { get; set; } = -1;
        public int IdPrePackingListDetail { get; set; } = -1;
        public string PartNumber { get; set; }

        public ReleaseDetail() { }

        /// <summary>A copy of the detail given (the values of its properties).</summary>
        public ReleaseDetail(ReleaseDetail source)
        {
            foreach (System.Reflection.PropertyInfo p in typeof(ReleaseDetail).GetProperties())
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    p.SetValue(this, p.GetValue(source, null), null);
        }
    }
}
