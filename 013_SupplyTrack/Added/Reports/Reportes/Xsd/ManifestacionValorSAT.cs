// Written for the build: the parts of the typed DataSet ManifestacionValorSAT (Reportes/Xsd, the data source of the
// ManifestacionValorSAT.rpt report) that its two first-commit fragments (Blind2.Designer.cs: InitClass;
// ManifestacionValorSAT.Designer.cs: AddGroup1Row, Clone, InitVars) use and neither holds: the column fields, the table's
// constructor, its typed row and the row event delegate.
namespace SupplyTrack.Reportes.Xsd {
    public partial class ManifestacionValorSAT {
        public partial class Group1DataTable {
            /// <summary>
            /// Each field holds one DataColumn of the Group1 table, from the seller, importer and
            /// customs broker columns to the method and annex flags. A field stays null until it is
            /// assigned, so any member reading one before the table is set up gets null rather than
            /// a column.
            /// </summary>
            private global::System.Data.DataColumn columnVendedor_Id, columnVendedor_RazonSocial,
                columnVendedor_Domicilio, columnVendedor_CodigoPostal, columnVendedor_Email,
                columnVendedor_Telefono, columnVendedor_Ciudad, columnVendedor_Estado, columnVendedor_Pais,
                columnImportador_RazonSocial, columnImportador_RFC, columnImportador_Domicilio,
                columnImportador_CodigoPostal, columnImportador_Telefono, columnImportador_Email,
                columnImportador_Ciudad, columnImportador_Estado, columnAgente_Nombre, columnAgente_Numero,
                columnAgente_RFC, columnFechaPago, columnVinculacion_Existe, columnVinculacion_Influye,
                columnMercancia_PrecioPagado, columnMercancia_EnLetra, columnReporte_Fecha, columnMetodo_Cantidad,
                columnMetodo_Aplica1, columnMetodo_Descripcion1, columnMetodo_Aplica2, columnMetodo_Descripcion2,
                columnMetodo_Aplica3, columnMetodo_Descripcion3, columnMetodo_Aplica4, columnMetodo_Descripcion4,
                columnMetodo_Aplica5, columnMetodo_Descripcion5, columnMetodo_Aplica6, columnMetodo_Descripcion6,
                columnTipo_moneda, columnConIncrementales, columnRFC_RepLegal, columnclaveTemp,
                columnImportacionProvisional, columnMetodo_Aplica7, columnAnexaDocumentacion, columnPedimento,
                columnFechaPedimento, columnTrafico, columnNombreRepLegal, columnNumeroHojasAnexas,
                columnPrecioPrevistoFactura, columnPrecioOtrosDocumentos, columnExistenConceptosArt66,
                columnConceptosArticulo66FacturaComercial, columnNumerarAnexosYRelacionarlos1Art66,
                columnConceptosPrevistosArticulo66_1, columnNumerarAnexosYRelacionarlos2Art66,
                columnConceptosPrevistosArticulo66_2, columnNumerarAnexosYRelacionarlos3Art66,
                columnConceptosPrevistosArticulo66_3, columnNoAnexarDocumentacionArt66,
                columnNoAnexarDocumentacionArt66No1, columnNoAnexarDocumentacionArt66Mercancia1,
                columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales1,
                columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion1,
                columnNoAnexarDocumentacionArt66ConceptoCargo1, columnNoAnexarDocumentacionArt66No2,
                columnNoAnexarDocumentacionArt66Mercancia2,
                columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales2,
                columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion2,
                columnNoAnexarDocumentacionArt66ConceptoCargo2, columnNoAnexarDocumentacionArt66No3,
                columnNoAnexarDocumentacionArt66Mercancia3,
                columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales3,
                columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion3,
                columnNoAnexarDocumentacionArt66ConceptoCargo3, columnPrecioPagadoComprendeImporteConceptosArt65,
                columnAcompanarFacturasOtrosDocumentosManifestacionValor, columnSiAnexaDocumentacionArt65,
                columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1,
                columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_1,
                columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2,
                columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_2,
                columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3,
                columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_3, columnNoAnexaDocumentacionArt65,
                columnNoAnexaDocumentacionArt65No1, columnNoAnexaDocumentacionArt65Mercancia1,
                columnNoAnexaDocumentacionArt65Factura1, columnNoAnexaDocumentacionArt65ImporteMoneda1,
                columnNoAnexaDocumentacionArt65ConceptoCargo1, columnNoAnexaDocumentacionArt65No2,
                columnNoAnexaDocumentacionArt65Mercancia2, columnNoAnexaDocumentacionArt65Factura2,
                columnNoAnexaDocumentacionArt65ImporteMoneda2, columnNoAnexaDocumentacionArt65ConceptoCargo2,
                columnNoAnexaDocumentacionArt65No3, columnNoAnexaDocumentacionArt65Mercancia3,
                columnNoAnexaDocumentacionArt65Factura3, columnNoAnexaDocumentacionArt65ImporteMoneda3,
                columnNoAnexaDocumentacionArt65ConceptoCargo3, columnValorDeterminadoProvisional,
                columnAnexaDocumentacionConstaValorMercancia, columnTipoMercancia1, columnValorProvisional1,
                columnTipoMercancia2, columnValorProvisional2, columnTipoMercancia3, columnValorProvisional3,
                columnPorOperacion, columnPorPeriodoSeisMeses, columnNoInfluyoValorTransaccion,
                columnNoPrecioPagadoComprendeImporteConceptosArt65,
                columnNoAcompanarFacturasOtrosDocumentosManifestacionValor,
                columnNoBaseGravableCompraventaExportacionTerritorioNacional, columnNoDocumentosValorAduana,
                columnNoValorDeterminadoProvisional, columnNoAnexaDocumentacionConstaValorMercancia,
                columnDocumentosValorAduana, columnUnMetodoValoracion, columnMasDeUnMetodoValoracion,
                columnVendedor_NumExt, columnVendedor_NumInt, columnImportador_Nombre, columnImportador_NumExt,
                columnImportador_NumInt, columnImportador_ApellidoPaterno, columnImportador_ApellidoMaterno,
                columnAgente_ApellidoPaterno, columnAgente_ApellidoMaterno, columnImportador_Colonia;

            /// <summary>
            /// Building the table names it and sets it up in one step, so a new Group1DataTable is
            /// ready to take rows without further calls.
            /// </summary>
            public Group1DataTable() {
                // The name is set before InitClass runs, so anything InitClass does already sees
                // the table as "Group1". A DataSet or report that looks the table up by name would
                // not find it under any other name.
                this.TableName = "Group1";
                this.InitClass();
            }

            /// <summary>
            /// DataTable calls this for each row it builds, whether from NewRow or while loading
            /// data. Each row of this table is therefore a Group1Row, which is what the casts in
            /// OnRowDeleted and the typed event rely on.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // The builder comes from the table itself, since user code cannot create a
                // DataRowBuilder. A Group1Row can only come into being through this table.
                return new Group1Row(builder);
            }

            /// <summary>
            /// This must name the same type that NewRowFromBuilder creates. DataTable uses it where
            /// it needs the row type, such as typed row arrays, so a mismatch there would fail at
            /// runtime.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(Group1Row);
            }

            /// <summary>
            /// The typed Group1RowDeleted event fires after the base DataTable has handled the
            /// deletion, with the same row and action the base event carried.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                // The base call comes first so that handlers of the untyped RowDeleted event run
                // before the typed one. Without it, DataTable's own RowDeleted event would never
                // fire.
                base.OnRowDeleted(e);
                // With no subscriber the event is null, and raising it then would throw a
                // NullReferenceException. The check skips raising it in that case.
                if (this.Group1RowDeleted != null) {
                    // The cast always holds because NewRowFromBuilder makes every row of this
                    // table a Group1Row. For a deleted row, e.Action is DataRowAction.Delete, and
                    // the handler receives that value unchanged.
                    this.Group1RowDeleted(this, new Group1RowChangeEvent((Group1Row)e.Row, e.Action));
                }
            }
        }

        public partial class Group1Row : global::System.Data.DataRow {
            /// <summary>
            /// The constructor is internal and passes the builder straight to DataRow. Code outside
            /// the assembly therefore gets rows only through the table.
            /// </summary>
            internal Group1Row(global::System.Data.DataRowBuilder rb) : base(rb) {
            }
        }

        /// <summary>
        /// This is the handler signature for the table's typed row events, so subscribers receive
        /// the Group1Row directly instead of casting e.Row themselves.
        /// </summary>
        public delegate void Group1RowChangeEventHandler(object sender, Group1RowChangeEvent e);

        /// <summary>
        /// The event data pairs the typed row with the DataRowAction that changed it.
        /// </summary>
        public class Group1RowChangeEvent : global::System.EventArgs {
            public Group1RowChangeEvent(Group1Row row, global::System.Data.DataRowAction action) {
                this.Row = row;
                this.Action = action;
            }

            /// <summary>
            /// The private setter leaves the row fixed after construction. Every handler of one
            /// event therefore sees the same row.
            /// </summary>
            public Group1Row Row { get; private set; }

            /// <summary>
            /// The action is copied from DataRowChangeEventArgs, so it tells handlers which change
            /// the table reported.
            /// </summary>
            public global::System.Data.DataRowAction Action { get; private set; }
        }
    }
}
