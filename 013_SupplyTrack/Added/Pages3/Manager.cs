// Written for the build: no first-commit file holds the Manager the grid tabs of Pag_DataMassLoading
// (src/pag_datamassloading.aspx.cs) read the mass-loading staging rows through. Each method runs the map statement
// named after it; the filter (FillAll, StartFillAll, LimitFillAll, InternalIds) selects the page of rows, no filter
// returns every row.
using System.Collections.Generic;
using System.Linq;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Reads the staging rows of the mass loadings (DataMassLoading_*) as DataObject for the Pag_DataMassLoading tabs.
    /// </summary>
    public static class Manager
    {
        /// <summary>
        /// The overloads without arguments hand null to Query as the parameter object of the same
        /// statement their filtered twin uses.
        /// </summary>
        public static IList<DataObject> GetDataMassLoading_UnitsOfMeasure()
        {
            return Query<DataMassLoading_UnitsOfMeasure>("GetDataMassLoading_UnitsOfMeasure", null);
        }

        /// <summary>
        /// Taking the concrete staging class keeps a filter of another type from reaching this
        /// statement; ids added with AddInternalIds arrive in InternalIds, so AddInternalIds(5, 7,
        /// 5) gives "5,7".
        /// </summary>
        public static IList<DataObject> GetDataMassLoading_UnitsOfMeasure(DataMassLoading_UnitsOfMeasure filter)
        {
            return Query<DataMassLoading_UnitsOfMeasure>("GetDataMassLoading_UnitsOfMeasure", filter);
        }

        /// <summary>
        /// The statement id is a plain string matched against the iBATIS map at run time, so a
        /// misspelled id is not caught when compiling and fails only when the method is called.
        /// </summary>
        public static IList<DataObject> GetDataMassLoading_PrepedimentoHeader()
        {
            return Query<DataMassLoading_PrepedimentoHeader>("GetDataMassLoading_PrepedimentoHeader", null);
        }

        /// <summary>
        /// Elements come back typed as DataObject; callers that need the header's own members cast
        /// each one back to DataMassLoading_PrepedimentoHeader.
        /// </summary>
        public static IList<DataObject> GetDataMassLoading_PrepedimentoHeader(DataMassLoading_PrepedimentoHeader filter)
        {
            return Query<DataMassLoading_PrepedimentoHeader>("GetDataMassLoading_PrepedimentoHeader", filter);
        }

        public static IList<DataObject> GetDataMassLoading_UOMConversions()
        {
            return Query<DataMassLoading_UOMConversions>("GetDataMassLoading_UOMConversions", null);
        }

        /// <summary>
        /// Exceptions from the mapper are not caught here and reach the caller unchanged.
        /// </summary>
        public static IList<DataObject> GetDataMassLoading_UOMConversions(DataMassLoading_UOMConversions filter)
        {
            return Query<DataMassLoading_UOMConversions>("GetDataMassLoading_UOMConversions", filter);
        }

        public static IList<DataObject> GetDataMassLoading_TransferProof()
        {
            return Query<DataMassLoading_TransferProof>("GetDataMassLoading_TransferProof", null);
        }

        /// <summary>
        /// Each call queries again and nothing is cached in this class, so two calls can return
        /// different rows if the staging table changes between them.
        /// </summary>
        public static IList<DataObject> GetDataMassLoading_TransferProof(DataMassLoading_TransferProof filter)
        {
            return Query<DataMassLoading_TransferProof>("GetDataMassLoading_TransferProof", filter);
        }

        public static IList<DataObject> GetDataMassLoading_Partidas()
        {
            return Query<DataMassLoading_Partidas>("GetDataMassLoading_Partidas", null);
        }

        /// <summary>
        /// When the mapper returns no rows, Cast and ToList still build a list, which is then
        /// empty.
        /// </summary>
        public static IList<DataObject> GetDataMassLoading_Partidas(DataMassLoading_Partidas filter)
        {
            return Query<DataMassLoading_Partidas>("GetDataMassLoading_Partidas", filter);
        }

        public static IList<DataObject> GetDataMassLoading_TransferProofDetail()
        {
            return Query<DataMassLoading_TransferProofDetail>("GetDataMassLoading_TransferProofDetail", null);
        }

        public static IList<DataObject> GetDataMassLoading_TransferProofDetail(DataMassLoading_TransferProofDetail filter)
        {
            return Query<DataMassLoading_TransferProofDetail>("GetDataMassLoading_TransferProofDetail", filter);
        }

        public static IList<DataObject> GetDataMassLoading_Entities()
        {
            return Query<DataMassLoading_Entities>("GetDataMassLoading_Entities", null);
        }

        public static IList<DataObject> GetDataMassLoading_Entities(DataMassLoading_Entities filter)
        {
            return Query<DataMassLoading_Entities>("GetDataMassLoading_Entities", filter);
        }

        public static IList<DataObject> GetDataMassLoading_Locations()
        {
            return Query<DataMassLoading_Locations>("GetDataMassLoading_Locations", null);
        }

        public static IList<DataObject> GetDataMassLoading_Locations(DataMassLoading_Locations filter)
        {
            return Query<DataMassLoading_Locations>("GetDataMassLoading_Locations", filter);
        }

        public static IList<DataObject> GetDataMassLoading_TransferProofSettling()
        {
            return Query<DataMassLoading_TransferProofSettling>("GetDataMassLoading_TransferProofSettling", null);
        }

        public static IList<DataObject> GetDataMassLoading_TransferProofSettling(DataMassLoading_TransferProofSettling filter)
        {
            return Query<DataMassLoading_TransferProofSettling>("GetDataMassLoading_TransferProofSettling", filter);
        }

        public static IList<DataObject> GetDataMassLoading_ComentariosXPartida()
        {
            return Query<DataMassLoading_ComentariosXPartida>("GetDataMassLoading_ComentariosXPartida", null);
        }

        /// <summary>
        /// Filtered and unfiltered calls return the same element type, so a tab can switch between
        /// them without changing how it casts.
        /// </summary>
        public static IList<DataObject> GetDataMassLoading_ComentariosXPartida(DataMassLoading_ComentariosXPartida filter)
        {
            return Query<DataMassLoading_ComentariosXPartida>("GetDataMassLoading_ComentariosXPartida", filter);
        }

        public static IList<DataObject> GetDataMassLoading_InfoLayoutSAAIM3FTP()
        {
            return Query<DataMassLoading_InfoLayoutSAAIM3FTP>("GetDataMassLoading_InfoLayoutSAAIM3FTP", null);
        }

        public static IList<DataObject> GetDataMassLoading_InfoLayoutSAAIM3FTP(DataMassLoading_InfoLayoutSAAIM3FTP filter)
        {
            return Query<DataMassLoading_InfoLayoutSAAIM3FTP>("GetDataMassLoading_InfoLayoutSAAIM3FTP", filter);
        }

        public static IList<DataObject> GetDataMassLoading_InvoiceXImportExportForm()
        {
            return Query<DataMassLoading_InvoiceXImportExportForm>("GetDataMassLoading_InvoiceXImportExportForm", null);
        }

        public static IList<DataObject> GetDataMassLoading_InvoiceXImportExportForm(DataMassLoading_InvoiceXImportExportForm filter)
        {
            return Query<DataMassLoading_InvoiceXImportExportForm>("GetDataMassLoading_InvoiceXImportExportForm", filter);
        }

        public static IList<DataObject> GetDataMassLoading_FacturaPedimentoA24()
        {
            return Query<DataMassLoading_FacturaPedimentoA24>("GetDataMassLoading_FacturaPedimentoA24", null);
        }

        public static IList<DataObject> GetDataMassLoading_FacturaPedimentoA24(DataMassLoading_FacturaPedimentoA24 filter)
        {
            return Query<DataMassLoading_FacturaPedimentoA24>("GetDataMassLoading_FacturaPedimentoA24", filter);
        }

        /// <summary>
        /// Adding a staging type here takes a DataMassLoading_* class deriving from DataObject, a
        /// statement of that name in the map, and a pair of overloads like these.
        /// </summary>
        public static IList<DataObject> GetDataMassLoading_NumeroPedimento()
        {
            return Query<DataMassLoading_NumeroPedimento>("GetDataMassLoading_NumeroPedimento", null);
        }

        public static IList<DataObject> GetDataMassLoading_NumeroPedimento(DataMassLoading_NumeroPedimento filter)
        {
            return Query<DataMassLoading_NumeroPedimento>("GetDataMassLoading_NumeroPedimento", filter);
        }

        /// <summary>
        /// Mapper.Instance() gives the shared, configured mapper, and QueryForList&lt;T&gt; builds
        /// T objects from the rows. Cast&lt;DataObject&gt; is an upcast that cannot fail because of
        /// the T : DataObject constraint. ToList copies the result into a new List, because callers
        /// need an IList&lt;DataObject&gt; and an IList&lt;T&gt; does not convert to it.
        /// </summary>
        private static IList<DataObject> Query<T>(string statementId, T filter) where T : DataObject
        {
            ISqlMapper mapper = Mapper.Instance();
            return mapper.QueryForList<T>(statementId, filter).Cast<DataObject>().ToList();
        }
    }
}
