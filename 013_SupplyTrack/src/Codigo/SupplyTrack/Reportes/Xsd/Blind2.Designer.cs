#pragma warning disable 1591

namespace SupplyTrack.Reportes.Xsd {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ManifestacionValorSAT")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class ManifestacionValorSAT : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class Group1DataTable : global::System.Data.TypedTableBase<Group1Row> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnVendedor_Id = new global::System.Data.DataColumn("Vendedor_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_Id);
                this.columnVendedor_RazonSocial = new global::System.Data.DataColumn("Vendedor_RazonSocial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_RazonSocial);
                this.columnVendedor_Domicilio = new global::System.Data.DataColumn("Vendedor_Domicilio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_Domicilio);
                this.columnVendedor_CodigoPostal = new global::System.Data.DataColumn("Vendedor_CodigoPostal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_CodigoPostal);
                this.columnVendedor_Email = new global::System.Data.DataColumn("Vendedor_Email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_Email);
                this.columnVendedor_Telefono = new global::System.Data.DataColumn("Vendedor_Telefono", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_Telefono);
                this.columnVendedor_Ciudad = new global::System.Data.DataColumn("Vendedor_Ciudad", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_Ciudad);
                this.columnVendedor_Estado = new global::System.Data.DataColumn("Vendedor_Estado", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_Estado);
                this.columnVendedor_Pais = new global::System.Data.DataColumn("Vendedor_Pais", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_Pais);
                this.columnImportador_RazonSocial = new global::System.Data.DataColumn("Importador_RazonSocial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_RazonSocial);
                this.columnImportador_RFC = new global::System.Data.DataColumn("Importador_RFC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_RFC);
                this.columnImportador_Domicilio = new global::System.Data.DataColumn("Importador_Domicilio", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_Domicilio);
                this.columnImportador_CodigoPostal = new global::System.Data.DataColumn("Importador_CodigoPostal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_CodigoPostal);
                this.columnImportador_Telefono = new global::System.Data.DataColumn("Importador_Telefono", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_Telefono);
                this.columnImportador_Email = new global::System.Data.DataColumn("Importador_Email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_Email);
                this.columnImportador_Ciudad = new global::System.Data.DataColumn("Importador_Ciudad", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_Ciudad);
                this.columnImportador_Estado = new global::System.Data.DataColumn("Importador_Estado", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_Estado);
                this.columnAgente_Nombre = new global::System.Data.DataColumn("Agente_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAgente_Nombre);
                this.columnAgente_Numero = new global::System.Data.DataColumn("Agente_Numero", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAgente_Numero);
                this.columnAgente_RFC = new global::System.Data.DataColumn("Agente_RFC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAgente_RFC);
                this.columnFechaPago = new global::System.Data.DataColumn("FechaPago", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFechaPago);
                this.columnVinculacion_Existe = new global::System.Data.DataColumn("Vinculacion_Existe", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVinculacion_Existe);
                this.columnVinculacion_Influye = new global::System.Data.DataColumn("Vinculacion_Influye", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVinculacion_Influye);
                this.columnMercancia_PrecioPagado = new global::System.Data.DataColumn("Mercancia_PrecioPagado", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMercancia_PrecioPagado);
                this.columnMercancia_EnLetra = new global::System.Data.DataColumn("Mercancia_EnLetra", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMercancia_EnLetra);
                this.columnReporte_Fecha = new global::System.Data.DataColumn("Reporte_Fecha", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReporte_Fecha);
                this.columnMetodo_Cantidad = new global::System.Data.DataColumn("Metodo_Cantidad", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Cantidad);
                this.columnMetodo_Aplica1 = new global::System.Data.DataColumn("Metodo_Aplica1", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Aplica1);
                this.columnMetodo_Descripcion1 = new global::System.Data.DataColumn("Metodo_Descripcion1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Descripcion1);
                this.columnMetodo_Aplica2 = new global::System.Data.DataColumn("Metodo_Aplica2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Aplica2);
                this.columnMetodo_Descripcion2 = new global::System.Data.DataColumn("Metodo_Descripcion2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Descripcion2);
                this.columnMetodo_Aplica3 = new global::System.Data.DataColumn("Metodo_Aplica3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Aplica3);
                this.columnMetodo_Descripcion3 = new global::System.Data.DataColumn("Metodo_Descripcion3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Descripcion3);
                this.columnMetodo_Aplica4 = new global::System.Data.DataColumn("Metodo_Aplica4", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Aplica4);
                this.columnMetodo_Descripcion4 = new global::System.Data.DataColumn("Metodo_Descripcion4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Descripcion4);
                this.columnMetodo_Aplica5 = new global::System.Data.DataColumn("Metodo_Aplica5", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Aplica5);
                this.columnMetodo_Descripcion5 = new global::System.Data.DataColumn("Metodo_Descripcion5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Descripcion5);
                this.columnMetodo_Aplica6 = new global::System.Data.DataColumn("Metodo_Aplica6", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Aplica6);
                this.columnMetodo_Descripcion6 = new global::System.Data.DataColumn("Metodo_Descripcion6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Descripcion6);
                this.columnTipo_moneda = new global::System.Data.DataColumn("Tipo_moneda", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipo_moneda);
                this.columnConIncrementales = new global::System.Data.DataColumn("ConIncrementales", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConIncrementales);
                this.columnRFC_RepLegal = new global::System.Data.DataColumn("RFC_RepLegal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRFC_RepLegal);
                this.columnclaveTemp = new global::System.Data.DataColumn("claveTemp", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnclaveTemp);
                this.columnImportacionProvisional = new global::System.Data.DataColumn("ImportacionProvisional", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportacionProvisional);
                this.columnMetodo_Aplica7 = new global::System.Data.DataColumn("Metodo_Aplica7", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMetodo_Aplica7);
                this.columnAnexaDocumentacion = new global::System.Data.DataColumn("AnexaDocumentacion", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnexaDocumentacion);
                this.columnPedimento = new global::System.Data.DataColumn("Pedimento", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPedimento);
                this.columnFechaPedimento = new global::System.Data.DataColumn("FechaPedimento", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFechaPedimento);
                this.columnTrafico = new global::System.Data.DataColumn("Trafico", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrafico);
                this.columnNombreRepLegal = new global::System.Data.DataColumn("NombreRepLegal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNombreRepLegal);
                this.columnNumeroHojasAnexas = new global::System.Data.DataColumn("NumeroHojasAnexas", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumeroHojasAnexas);
                this.columnPrecioPrevistoFactura = new global::System.Data.DataColumn("PrecioPrevistoFactura", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecioPrevistoFactura);
                this.columnPrecioOtrosDocumentos = new global::System.Data.DataColumn("PrecioOtrosDocumentos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecioOtrosDocumentos);
                this.columnExistenConceptosArt66 = new global::System.Data.DataColumn("ExistenConceptosArt66", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExistenConceptosArt66);
                this.columnConceptosArticulo66FacturaComercial = new global::System.Data.DataColumn("ConceptosArticulo66FacturaComercial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConceptosArticulo66FacturaComercial);
                this.columnNumerarAnexosYRelacionarlos1Art66 = new global::System.Data.DataColumn("NumerarAnexosYRelacionarlos1Art66", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumerarAnexosYRelacionarlos1Art66);
                this.columnConceptosPrevistosArticulo66_1 = new global::System.Data.DataColumn("ConceptosPrevistosArticulo66_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConceptosPrevistosArticulo66_1);
                this.columnNumerarAnexosYRelacionarlos2Art66 = new global::System.Data.DataColumn("NumerarAnexosYRelacionarlos2Art66", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumerarAnexosYRelacionarlos2Art66);
                this.columnConceptosPrevistosArticulo66_2 = new global::System.Data.DataColumn("ConceptosPrevistosArticulo66_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConceptosPrevistosArticulo66_2);
                this.columnNumerarAnexosYRelacionarlos3Art66 = new global::System.Data.DataColumn("NumerarAnexosYRelacionarlos3Art66", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumerarAnexosYRelacionarlos3Art66);
                this.columnConceptosPrevistosArticulo66_3 = new global::System.Data.DataColumn("ConceptosPrevistosArticulo66_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConceptosPrevistosArticulo66_3);
                this.columnNoAnexarDocumentacionArt66 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66);
                this.columnNoAnexarDocumentacionArt66No1 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66No1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66No1);
                this.columnNoAnexarDocumentacionArt66Mercancia1 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66Mercancia1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66Mercancia1);
                this.columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales1 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66FacturaDocumentosComerciales1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales1);
                this.columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion1 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66ImporteMonedaFacturacion1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion1);
                this.columnNoAnexarDocumentacionArt66ConceptoCargo1 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66ConceptoCargo1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66ConceptoCargo1);
                this.columnNoAnexarDocumentacionArt66No2 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66No2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66No2);
                this.columnNoAnexarDocumentacionArt66Mercancia2 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66Mercancia2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66Mercancia2);
                this.columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales2 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66FacturaDocumentosComerciales2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales2);
                this.columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion2 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66ImporteMonedaFacturacion2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion2);
                this.columnNoAnexarDocumentacionArt66ConceptoCargo2 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66ConceptoCargo2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66ConceptoCargo2);
                this.columnNoAnexarDocumentacionArt66No3 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66No3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66No3);
                this.columnNoAnexarDocumentacionArt66Mercancia3 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66Mercancia3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66Mercancia3);
                this.columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales3 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66FacturaDocumentosComerciales3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales3);
                this.columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion3 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66ImporteMonedaFacturacion3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion3);
                this.columnNoAnexarDocumentacionArt66ConceptoCargo3 = new global::System.Data.DataColumn("NoAnexarDocumentacionArt66ConceptoCargo3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexarDocumentacionArt66ConceptoCargo3);
                this.columnPrecioPagadoComprendeImporteConceptosArt65 = new global::System.Data.DataColumn("PrecioPagadoComprendeImporteConceptosArt65", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrecioPagadoComprendeImporteConceptosArt65);
                this.columnAcompanarFacturasOtrosDocumentosManifestacionValor = new global::System.Data.DataColumn("AcompanarFacturasOtrosDocumentosManifestacionValor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAcompanarFacturasOtrosDocumentosManifestacionValor);
                this.columnSiAnexaDocumentacionArt65 = new global::System.Data.DataColumn("SiAnexaDocumentacionArt65", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiAnexaDocumentacionArt65);
                this.columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1 = new global::System.Data.DataColumn("SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1);
                this.columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_1 = new global::System.Data.DataColumn("SiAnexaDocumentacionArt65ConceptosPrevistosArt65_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_1);
                this.columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2 = new global::System.Data.DataColumn("SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2);
                this.columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_2 = new global::System.Data.DataColumn("SiAnexaDocumentacionArt65ConceptosPrevistosArt65_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_2);
                this.columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3 = new global::System.Data.DataColumn("SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3);
                this.columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_3 = new global::System.Data.DataColumn("SiAnexaDocumentacionArt65ConceptosPrevistosArt65_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_3);
                this.columnNoAnexaDocumentacionArt65 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65);
                this.columnNoAnexaDocumentacionArt65No1 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65No1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65No1);
                this.columnNoAnexaDocumentacionArt65Mercancia1 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65Mercancia1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65Mercancia1);
                this.columnNoAnexaDocumentacionArt65Factura1 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65Factura1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65Factura1);
                this.columnNoAnexaDocumentacionArt65ImporteMoneda1 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65ImporteMoneda1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65ImporteMoneda1);
                this.columnNoAnexaDocumentacionArt65ConceptoCargo1 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65ConceptoCargo1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65ConceptoCargo1);
                this.columnNoAnexaDocumentacionArt65No2 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65No2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65No2);
                this.columnNoAnexaDocumentacionArt65Mercancia2 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65Mercancia2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65Mercancia2);
                this.columnNoAnexaDocumentacionArt65Factura2 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65Factura2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65Factura2);
                this.columnNoAnexaDocumentacionArt65ImporteMoneda2 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65ImporteMoneda2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65ImporteMoneda2);
                this.columnNoAnexaDocumentacionArt65ConceptoCargo2 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65ConceptoCargo2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65ConceptoCargo2);
                this.columnNoAnexaDocumentacionArt65No3 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65No3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65No3);
                this.columnNoAnexaDocumentacionArt65Mercancia3 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65Mercancia3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65Mercancia3);
                this.columnNoAnexaDocumentacionArt65Factura3 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65Factura3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65Factura3);
                this.columnNoAnexaDocumentacionArt65ImporteMoneda3 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65ImporteMoneda3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65ImporteMoneda3);
                this.columnNoAnexaDocumentacionArt65ConceptoCargo3 = new global::System.Data.DataColumn("NoAnexaDocumentacionArt65ConceptoCargo3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionArt65ConceptoCargo3);
                this.columnValorDeterminadoProvisional = new global::System.Data.DataColumn("ValorDeterminadoProvisional", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValorDeterminadoProvisional);
                this.columnAnexaDocumentacionConstaValorMercancia = new global::System.Data.DataColumn("AnexaDocumentacionConstaValorMercancia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnexaDocumentacionConstaValorMercancia);
                this.columnTipoMercancia1 = new global::System.Data.DataColumn("TipoMercancia1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipoMercancia1);
                this.columnValorProvisional1 = new global::System.Data.DataColumn("ValorProvisional1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValorProvisional1);
                this.columnTipoMercancia2 = new global::System.Data.DataColumn("TipoMercancia2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipoMercancia2);
                this.columnValorProvisional2 = new global::System.Data.DataColumn("ValorProvisional2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValorProvisional2);
                this.columnTipoMercancia3 = new global::System.Data.DataColumn("TipoMercancia3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTipoMercancia3);
                this.columnValorProvisional3 = new global::System.Data.DataColumn("ValorProvisional3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValorProvisional3);
                this.columnPorOperacion = new global::System.Data.DataColumn("PorOperacion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPorOperacion);
                this.columnPorPeriodoSeisMeses = new global::System.Data.DataColumn("PorPeriodoSeisMeses", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPorPeriodoSeisMeses);
                this.columnNoInfluyoValorTransaccion = new global::System.Data.DataColumn("NoInfluyoValorTransaccion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoInfluyoValorTransaccion);
                this.columnNoPrecioPagadoComprendeImporteConceptosArt65 = new global::System.Data.DataColumn("NoPrecioPagadoComprendeImporteConceptosArt65", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoPrecioPagadoComprendeImporteConceptosArt65);
                this.columnNoAcompanarFacturasOtrosDocumentosManifestacionValor = new global::System.Data.DataColumn("NoAcompanarFacturasOtrosDocumentosManifestacionValor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAcompanarFacturasOtrosDocumentosManifestacionValor);
                this.columnNoBaseGravableCompraventaExportacionTerritorioNacional = new global::System.Data.DataColumn("NoBaseGravableCompraventaExportacionTerritorioNacional", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoBaseGravableCompraventaExportacionTerritorioNacional);
                this.columnNoDocumentosValorAduana = new global::System.Data.DataColumn("NoDocumentosValorAduana", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoDocumentosValorAduana);
                this.columnNoValorDeterminadoProvisional = new global::System.Data.DataColumn("NoValorDeterminadoProvisional", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoValorDeterminadoProvisional);
                this.columnNoAnexaDocumentacionConstaValorMercancia = new global::System.Data.DataColumn("NoAnexaDocumentacionConstaValorMercancia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoAnexaDocumentacionConstaValorMercancia);
                this.columnDocumentosValorAduana = new global::System.Data.DataColumn("DocumentosValorAduana", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocumentosValorAduana);
                this.columnUnMetodoValoracion = new global::System.Data.DataColumn("UnMetodoValoracion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnMetodoValoracion);
                this.columnMasDeUnMetodoValoracion = new global::System.Data.DataColumn("MasDeUnMetodoValoracion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMasDeUnMetodoValoracion);
                this.columnVendedor_NumExt = new global::System.Data.DataColumn("Vendedor_NumExt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_NumExt);
                this.columnVendedor_NumInt = new global::System.Data.DataColumn("Vendedor_NumInt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendedor_NumInt);
                this.columnImportador_Nombre = new global::System.Data.DataColumn("Importador_Nombre", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_Nombre);
                this.columnImportador_NumExt = new global::System.Data.DataColumn("Importador_NumExt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_NumExt);
                this.columnImportador_NumInt = new global::System.Data.DataColumn("Importador_NumInt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_NumInt);
                this.columnImportador_ApellidoPaterno = new global::System.Data.DataColumn("Importador_ApellidoPaterno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_ApellidoPaterno);
                this.columnImportador_ApellidoMaterno = new global::System.Data.DataColumn("Importador_ApellidoMaterno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_ApellidoMaterno);
                this.columnAgente_ApellidoPaterno = new global::System.Data.DataColumn("Agente_ApellidoPaterno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAgente_ApellidoPaterno);
                this.columnAgente_ApellidoMaterno = new global::System.Data.DataColumn("Agente_ApellidoMaterno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAgente_ApellidoMaterno);
                this.columnImportador_Colonia = new global::System.Data.DataColumn("Importador_Colonia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportador_Colonia);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PK_Encabezado", new global::System.Data.DataColumn[] {
                                this.columnVendedor_Id}, false));
                this.columnVendedor_Id.Unique = true;
                this.columnTipo_moneda.AllowDBNull = false;
                this.columnRFC_RepLegal.AllowDBNull = false;
            }
        }
    }
}

#pragma warning restore 1591
