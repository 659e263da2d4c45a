// Written for the build: no first-commit file holds SupplyTrack.Objects.DataObject. Its only caller, the grid tabs of
// Pag_DataMassLoading (src/pag_datamassloading.aspx.cs), reads the staging rows of the mass loadings as DataObject
// (Manager.GetDataMassLoading_*) and casts them back to their DataMassLoading_* class; the filter objects it passes
// carry the internal ids of the rows to fetch (FillAll = 3, "llenar por medio de coma").
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Base of the staging rows the Pag_DataMassLoading tabs page through. A row used as filter holds the internal ids
    /// (Internalid) of the rows to fetch: AddInternalIds adds them, InternalIds gives them comma-separated to the map.
    /// </summary>
    [Serializable]
    public abstract class DataObject
    {
        private readonly List<int> internalIds = new List<int>();

        /// <summary>Adds the internal ids of the rows the query must return (ignores ids already added).</summary>
        public void AddInternalIds(params int[] ids)
        {
            if (ids == null) return;
            foreach (int id in ids)
                if (!internalIds.Contains(id)) internalIds.Add(id);
        }

        /// <summary>The internal ids added, comma-separated ("" when none).</summary>
        public string InternalIds
        {
            get { return string.Join(",", internalIds); }
        }
    }

    // The staging rows the tabs of Pag_DataMassLoading read through Manager.
    public partial class DataMassLoading_UnitsOfMeasure : DataObject { }
    public partial class DataMassLoading_PrepedimentoHeader : DataObject { }
    public partial class DataMassLoading_UOMConversions : DataObject { }
    public partial class DataMassLoading_TransferProof : DataObject { }
    public partial class DataMassLoading_Partidas : DataObject { }
    public partial class DataMassLoading_TransferProofDetail : DataObject { }
    public partial class DataMassLoading_Entities : DataObject { }
    public partial class DataMassLoading_Locations : DataObject { }
    public partial class DataMassLoading_TransferProofSettling : DataObject { }
    public partial class DataMassLoading_ComentariosXPartida : DataObject { }
    public partial class DataMassLoading_InfoLayoutSAAIM3FTP : DataObject { }
    public partial class DataMassLoading_InvoiceXImportExportForm : DataObject { }
    public partial class DataMassLoading_FacturaPedimentoA24 : DataObject { }
    public partial class DataMassLoading_NumeroPedimento : DataObject { }
}
