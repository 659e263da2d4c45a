#pragma warning disable 1591

namespace SupplyTrack.Reportes.Xsd {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class ManifestacionValorSAT : global::System.Data.DataSet {
        
        public partial class Group1DataTable : global::System.Data.TypedTableBase<Group1Row> {
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event Group1RowChangeEventHandler Group1RowDeleted;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddGroup1Row(Group1Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Group1Row AddGroup1Row(int Vendedor_Id, string Vendedor_RazonSocial, string Vendedor_Domicilio, string Vendedor_CodigoPostal, string Vendedor_Email, string Vendedor_Telefono, string Vendedor_Ciudad, string Vendedor_Estado, string Vendedor_Pais, string Importador_RazonSocial, string Importador_RFC, string Importador_Domicilio, string Importador_CodigoPostal, string Importador_Telefono, string Importador_Email, string Importador_Ciudad, string Importador_Estado, string Agente_Nombre, string Agente_Numero, string Agente_RFC, System.DateTime FechaPago, int Vinculacion_Existe, bool Vinculacion_Influye, decimal Mercancia_PrecioPagado, string Mercancia_EnLetra, System.DateTime Reporte_Fecha, int Metodo_Cantidad, bool Metodo_Aplica1, string Metodo_Descripcion1, bool Metodo_Aplica2, string Metodo_Descripcion2, bool Metodo_Aplica3, string Metodo_Descripcion3, bool Metodo_Aplica4, string Metodo_Descripcion4, bool Metodo_Aplica5, string Metodo_Descripcion5, bool Metodo_Aplica6, string Metodo_Descripcion6, string Tipo_moneda, bool ConIncrementales, string RFC_RepLegal, int claveTemp, bool ImportacionProvisional, bool Metodo_Aplica7, bool AnexaDocumentacion, string Pedimento, System.DateTime FechaPedimento, string Trafico, string NombreRepLegal, string NumeroHojasAnexas, string PrecioPrevistoFactura, string PrecioOtrosDocumentos, string ExistenConceptosArt66, string ConceptosArticulo66FacturaComercial, string NumerarAnexosYRelacionarlos1Art66, string ConceptosPrevistosArticulo66_1, string NumerarAnexosYRelacionarlos2Art66, string ConceptosPrevistosArticulo66_2, string NumerarAnexosYRelacionarlos3Art66, string ConceptosPrevistosArticulo66_3, string NoAnexarDocumentacionArt66, string NoAnexarDocumentacionArt66No1, string NoAnexarDocumentacionArt66Mercancia1, string NoAnexarDocumentacionArt66FacturaDocumentosComerciales1, string NoAnexarDocumentacionArt66ImporteMonedaFacturacion1, string NoAnexarDocumentacionArt66ConceptoCargo1, string NoAnexarDocumentacionArt66No2, string NoAnexarDocumentacionArt66Mercancia2, string NoAnexarDocumentacionArt66FacturaDocumentosComerciales2, string NoAnexarDocumentacionArt66ImporteMonedaFacturacion2, string NoAnexarDocumentacionArt66ConceptoCargo2, string NoAnexarDocumentacionArt66No3, string NoAnexarDocumentacionArt66Mercancia3, string NoAnexarDocumentacionArt66FacturaDocumentosComerciales3, string NoAnexarDocumentacionArt66ImporteMonedaFacturacion3, string NoAnexarDocumentacionArt66ConceptoCargo3, string PrecioPagadoComprendeImporteConceptosArt65, string AcompanarFacturasOtrosDocumentosManifestacionValor, string SiAnexaDocumentacionArt65, string SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1, string SiAnexaDocumentacionArt65ConceptosPrevistosArt65_1, string SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2, string SiAnexaDocumentacionArt65ConceptosPrevistosArt65_2, string SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3, string SiAnexaDocumentacionArt65ConceptosPrevistosArt65_3, string NoAnexaDocumentacionArt65, string NoAnexaDocumentacionArt65No1, string NoAnexaDocumentacionArt65Mercancia1, string NoAnexaDocumentacionArt65Factura1, string NoAnexaDocumentacionArt65ImporteMoneda1, string NoAnexaDocumentacionArt65ConceptoCargo1, string NoAnexaDocumentacionArt65No2, string NoAnexaDocumentacionArt65Mercancia2, string NoAnexaDocumentacionArt65Factura2, string NoAnexaDocumentacionArt65ImporteMoneda2, string NoAnexaDocumentacionArt65ConceptoCargo2, string NoAnexaDocumentacionArt65No3, string NoAnexaDocumentacionArt65Mercancia3, string NoAnexaDocumentacionArt65Factura3, string NoAnexaDocumentacionArt65ImporteMoneda3, string NoAnexaDocumentacionArt65ConceptoCargo3, string ValorDeterminadoProvisional, string AnexaDocumentacionConstaValorMercancia, string TipoMercancia1, string ValorProvisional1, string TipoMercancia2, string ValorProvisional2, string TipoMercancia3, string ValorProvisional3, string PorOperacion, string PorPeriodoSeisMeses, string NoInfluyoValorTransaccion, string NoPrecioPagadoComprendeImporteConceptosArt65, string NoAcompanarFacturasOtrosDocumentosManifestacionValor, string NoBaseGravableCompraventaExportacionTerritorioNacional, string NoDocumentosValorAduana, string NoValorDeterminadoProvisional, string NoAnexaDocumentacionConstaValorMercancia, string DocumentosValorAduana, string UnMetodoValoracion, string MasDeUnMetodoValoracion, string Vendedor_NumExt, string Vendedor_NumInt, string Importador_Nombre, string Importador_NumExt, string Importador_NumInt, string Importador_ApellidoPaterno, string Importador_ApellidoMaterno, string Agente_ApellidoPaterno, string Agente_ApellidoMaterno, string Importador_Colonia) {
                Group1Row rowGroup1Row = ((Group1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Vendedor_Id,
                        Vendedor_RazonSocial,
                        Vendedor_Domicilio,
                        Vendedor_CodigoPostal,
                        Vendedor_Email,
                        Vendedor_Telefono,
                        Vendedor_Ciudad,
                        Vendedor_Estado,
                        Vendedor_Pais,
                        Importador_RazonSocial,
                        Importador_RFC,
                        Importador_Domicilio,
                        Importador_CodigoPostal,
                        Importador_Telefono,
                        Importador_Email,
                        Importador_Ciudad,
                        Importador_Estado,
                        Agente_Nombre,
                        Agente_Numero,
                        Agente_RFC,
                        FechaPago,
                        Vinculacion_Existe,
                        Vinculacion_Influye,
                        Mercancia_PrecioPagado,
                        Mercancia_EnLetra,
                        Reporte_Fecha,
                        Metodo_Cantidad,
                        Metodo_Aplica1,
                        Metodo_Descripcion1,
                        Metodo_Aplica2,
                        Metodo_Descripcion2,
                        Metodo_Aplica3,
                        Metodo_Descripcion3,
                        Metodo_Aplica4,
                        Metodo_Descripcion4,
                        Metodo_Aplica5,
                        Metodo_Descripcion5,
                        Metodo_Aplica6,
                        Metodo_Descripcion6,
                        Tipo_moneda,
                        ConIncrementales,
                        RFC_RepLegal,
                        claveTemp,
                        ImportacionProvisional,
                        Metodo_Aplica7,
                        AnexaDocumentacion,
                        Pedimento,
                        FechaPedimento,
                        Trafico,
                        NombreRepLegal,
                        NumeroHojasAnexas,
                        PrecioPrevistoFactura,
                        PrecioOtrosDocumentos,
                        ExistenConceptosArt66,
                        ConceptosArticulo66FacturaComercial,
                        NumerarAnexosYRelacionarlos1Art66,
                        ConceptosPrevistosArticulo66_1,
                        NumerarAnexosYRelacionarlos2Art66,
                        ConceptosPrevistosArticulo66_2,
                        NumerarAnexosYRelacionarlos3Art66,
                        ConceptosPrevistosArticulo66_3,
                        NoAnexarDocumentacionArt66,
                        NoAnexarDocumentacionArt66No1,
                        NoAnexarDocumentacionArt66Mercancia1,
                        NoAnexarDocumentacionArt66FacturaDocumentosComerciales1,
                        NoAnexarDocumentacionArt66ImporteMonedaFacturacion1,
                        NoAnexarDocumentacionArt66ConceptoCargo1,
                        NoAnexarDocumentacionArt66No2,
                        NoAnexarDocumentacionArt66Mercancia2,
                        NoAnexarDocumentacionArt66FacturaDocumentosComerciales2,
                        NoAnexarDocumentacionArt66ImporteMonedaFacturacion2,
                        NoAnexarDocumentacionArt66ConceptoCargo2,
                        NoAnexarDocumentacionArt66No3,
                        NoAnexarDocumentacionArt66Mercancia3,
                        NoAnexarDocumentacionArt66FacturaDocumentosComerciales3,
                        NoAnexarDocumentacionArt66ImporteMonedaFacturacion3,
                        NoAnexarDocumentacionArt66ConceptoCargo3,
                        PrecioPagadoComprendeImporteConceptosArt65,
                        AcompanarFacturasOtrosDocumentosManifestacionValor,
                        SiAnexaDocumentacionArt65,
                        SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1,
                        SiAnexaDocumentacionArt65ConceptosPrevistosArt65_1,
                        SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2,
                        SiAnexaDocumentacionArt65ConceptosPrevistosArt65_2,
                        SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3,
                        SiAnexaDocumentacionArt65ConceptosPrevistosArt65_3,
                        NoAnexaDocumentacionArt65,
                        NoAnexaDocumentacionArt65No1,
                        NoAnexaDocumentacionArt65Mercancia1,
                        NoAnexaDocumentacionArt65Factura1,
                        NoAnexaDocumentacionArt65ImporteMoneda1,
                        NoAnexaDocumentacionArt65ConceptoCargo1,
                        NoAnexaDocumentacionArt65No2,
                        NoAnexaDocumentacionArt65Mercancia2,
                        NoAnexaDocumentacionArt65Factura2,
                        NoAnexaDocumentacionArt65ImporteMoneda2,
                        NoAnexaDocumentacionArt65ConceptoCargo2,
                        NoAnexaDocumentacionArt65No3,
                        NoAnexaDocumentacionArt65Mercancia3,
                        NoAnexaDocumentacionArt65Factura3,
                        NoAnexaDocumentacionArt65ImporteMoneda3,
                        NoAnexaDocumentacionArt65ConceptoCargo3,
                        ValorDeterminadoProvisional,
                        AnexaDocumentacionConstaValorMercancia,
                        TipoMercancia1,
                        ValorProvisional1,
                        TipoMercancia2,
                        ValorProvisional2,
                        TipoMercancia3,
                        ValorProvisional3,
                        PorOperacion,
                        PorPeriodoSeisMeses,
                        NoInfluyoValorTransaccion,
                        NoPrecioPagadoComprendeImporteConceptosArt65,
                        NoAcompanarFacturasOtrosDocumentosManifestacionValor,
                        NoBaseGravableCompraventaExportacionTerritorioNacional,
                        NoDocumentosValorAduana,
                        NoValorDeterminadoProvisional,
                        NoAnexaDocumentacionConstaValorMercancia,
                        DocumentosValorAduana,
                        UnMetodoValoracion,
                        MasDeUnMetodoValoracion,
                        Vendedor_NumExt,
                        Vendedor_NumInt,
                        Importador_Nombre,
                        Importador_NumExt,
                        Importador_NumInt,
                        Importador_ApellidoPaterno,
                        Importador_ApellidoMaterno,
                        Agente_ApellidoPaterno,
                        Agente_ApellidoMaterno,
                        Importador_Colonia};
                rowGroup1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowGroup1Row);
                return rowGroup1Row;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                Group1DataTable cln = ((Group1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Group1DataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnVendedor_Id = base.Columns["Vendedor_Id"];
                this.columnVendedor_RazonSocial = base.Columns["Vendedor_RazonSocial"];
                this.columnVendedor_Domicilio = base.Columns["Vendedor_Domicilio"];
                this.columnVendedor_CodigoPostal = base.Columns["Vendedor_CodigoPostal"];
                this.columnVendedor_Email = base.Columns["Vendedor_Email"];
                this.columnVendedor_Telefono = base.Columns["Vendedor_Telefono"];
                this.columnVendedor_Ciudad = base.Columns["Vendedor_Ciudad"];
                this.columnVendedor_Estado = base.Columns["Vendedor_Estado"];
                this.columnVendedor_Pais = base.Columns["Vendedor_Pais"];
                this.columnImportador_RazonSocial = base.Columns["Importador_RazonSocial"];
                this.columnImportador_RFC = base.Columns["Importador_RFC"];
                this.columnImportador_Domicilio = base.Columns["Importador_Domicilio"];
                this.columnImportador_CodigoPostal = base.Columns["Importador_CodigoPostal"];
                this.columnImportador_Telefono = base.Columns["Importador_Telefono"];
                this.columnImportador_Email = base.Columns["Importador_Email"];
                this.columnImportador_Ciudad = base.Columns["Importador_Ciudad"];
                this.columnImportador_Estado = base.Columns["Importador_Estado"];
                this.columnAgente_Nombre = base.Columns["Agente_Nombre"];
                this.columnAgente_Numero = base.Columns["Agente_Numero"];
                this.columnAgente_RFC = base.Columns["Agente_RFC"];
                this.columnFechaPago = base.Columns["FechaPago"];
                this.columnVinculacion_Existe = base.Columns["Vinculacion_Existe"];
                this.columnVinculacion_Influye = base.Columns["Vinculacion_Influye"];
                this.columnMercancia_PrecioPagado = base.Columns["Mercancia_PrecioPagado"];
                this.columnMercancia_EnLetra = base.Columns["Mercancia_EnLetra"];
                this.columnReporte_Fecha = base.Columns["Reporte_Fecha"];
                this.columnMetodo_Cantidad = base.Columns["Metodo_Cantidad"];
                this.columnMetodo_Aplica1 = base.Columns["Metodo_Aplica1"];
                this.columnMetodo_Descripcion1 = base.Columns["Metodo_Descripcion1"];
                this.columnMetodo_Aplica2 = base.Columns["Metodo_Aplica2"];
                this.columnMetodo_Descripcion2 = base.Columns["Metodo_Descripcion2"];
                this.columnMetodo_Aplica3 = base.Columns["Metodo_Aplica3"];
                this.columnMetodo_Descripcion3 = base.Columns["Metodo_Descripcion3"];
                this.columnMetodo_Aplica4 = base.Columns["Metodo_Aplica4"];
                this.columnMetodo_Descripcion4 = base.Columns["Metodo_Descripcion4"];
                this.columnMetodo_Aplica5 = base.Columns["Metodo_Aplica5"];
                this.columnMetodo_Descripcion5 = base.Columns["Metodo_Descripcion5"];
                this.columnMetodo_Aplica6 = base.Columns["Metodo_Aplica6"];
                this.columnMetodo_Descripcion6 = base.Columns["Metodo_Descripcion6"];
                this.columnTipo_moneda = base.Columns["Tipo_moneda"];
                this.columnConIncrementales = base.Columns["ConIncrementales"];
                this.columnRFC_RepLegal = base.Columns["RFC_RepLegal"];
                this.columnclaveTemp = base.Columns["claveTemp"];
                this.columnImportacionProvisional = base.Columns["ImportacionProvisional"];
                this.columnMetodo_Aplica7 = base.Columns["Metodo_Aplica7"];
                this.columnAnexaDocumentacion = base.Columns["AnexaDocumentacion"];
                this.columnPedimento = base.Columns["Pedimento"];
                this.columnFechaPedimento = base.Columns["FechaPedimento"];
                this.columnTrafico = base.Columns["Trafico"];
                this.columnNombreRepLegal = base.Columns["NombreRepLegal"];
                this.columnNumeroHojasAnexas = base.Columns["NumeroHojasAnexas"];
                this.columnPrecioPrevistoFactura = base.Columns["PrecioPrevistoFactura"];
                this.columnPrecioOtrosDocumentos = base.Columns["PrecioOtrosDocumentos"];
                this.columnExistenConceptosArt66 = base.Columns["ExistenConceptosArt66"];
                this.columnConceptosArticulo66FacturaComercial = base.Columns["ConceptosArticulo66FacturaComercial"];
                this.columnNumerarAnexosYRelacionarlos1Art66 = base.Columns["NumerarAnexosYRelacionarlos1Art66"];
                this.columnConceptosPrevistosArticulo66_1 = base.Columns["ConceptosPrevistosArticulo66_1"];
                this.columnNumerarAnexosYRelacionarlos2Art66 = base.Columns["NumerarAnexosYRelacionarlos2Art66"];
                this.columnConceptosPrevistosArticulo66_2 = base.Columns["ConceptosPrevistosArticulo66_2"];
                this.columnNumerarAnexosYRelacionarlos3Art66 = base.Columns["NumerarAnexosYRelacionarlos3Art66"];
                this.columnConceptosPrevistosArticulo66_3 = base.Columns["ConceptosPrevistosArticulo66_3"];
                this.columnNoAnexarDocumentacionArt66 = base.Columns["NoAnexarDocumentacionArt66"];
                this.columnNoAnexarDocumentacionArt66No1 = base.Columns["NoAnexarDocumentacionArt66No1"];
                this.columnNoAnexarDocumentacionArt66Mercancia1 = base.Columns["NoAnexarDocumentacionArt66Mercancia1"];
                this.columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales1 = base.Columns["NoAnexarDocumentacionArt66FacturaDocumentosComerciales1"];
                this.columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion1 = base.Columns["NoAnexarDocumentacionArt66ImporteMonedaFacturacion1"];
                this.columnNoAnexarDocumentacionArt66ConceptoCargo1 = base.Columns["NoAnexarDocumentacionArt66ConceptoCargo1"];
                this.columnNoAnexarDocumentacionArt66No2 = base.Columns["NoAnexarDocumentacionArt66No2"];
                this.columnNoAnexarDocumentacionArt66Mercancia2 = base.Columns["NoAnexarDocumentacionArt66Mercancia2"];
                this.columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales2 = base.Columns["NoAnexarDocumentacionArt66FacturaDocumentosComerciales2"];
                this.columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion2 = base.Columns["NoAnexarDocumentacionArt66ImporteMonedaFacturacion2"];
                this.columnNoAnexarDocumentacionArt66ConceptoCargo2 = base.Columns["NoAnexarDocumentacionArt66ConceptoCargo2"];
                this.columnNoAnexarDocumentacionArt66No3 = base.Columns["NoAnexarDocumentacionArt66No3"];
                this.columnNoAnexarDocumentacionArt66Mercancia3 = base.Columns["NoAnexarDocumentacionArt66Mercancia3"];
                this.columnNoAnexarDocumentacionArt66FacturaDocumentosComerciales3 = base.Columns["NoAnexarDocumentacionArt66FacturaDocumentosComerciales3"];
                this.columnNoAnexarDocumentacionArt66ImporteMonedaFacturacion3 = base.Columns["NoAnexarDocumentacionArt66ImporteMonedaFacturacion3"];
                this.columnNoAnexarDocumentacionArt66ConceptoCargo3 = base.Columns["NoAnexarDocumentacionArt66ConceptoCargo3"];
                this.columnPrecioPagadoComprendeImporteConceptosArt65 = base.Columns["PrecioPagadoComprendeImporteConceptosArt65"];
                this.columnAcompanarFacturasOtrosDocumentosManifestacionValor = base.Columns["AcompanarFacturasOtrosDocumentosManifestacionValor"];
                this.columnSiAnexaDocumentacionArt65 = base.Columns["SiAnexaDocumentacionArt65"];
                this.columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1 = base.Columns["SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos1"];
                this.columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_1 = base.Columns["SiAnexaDocumentacionArt65ConceptosPrevistosArt65_1"];
                this.columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2 = base.Columns["SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos2"];
                this.columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_2 = base.Columns["SiAnexaDocumentacionArt65ConceptosPrevistosArt65_2"];
                this.columnSiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3 = base.Columns["SiAnexaDocumentacionArt65NumerarAnexosYRelacionarlos3"];
                this.columnSiAnexaDocumentacionArt65ConceptosPrevistosArt65_3 = base.Columns["SiAnexaDocumentacionArt65ConceptosPrevistosArt65_3"];
                this.columnNoAnexaDocumentacionArt65 = base.Columns["NoAnexaDocumentacionArt65"];
                this.columnNoAnexaDocumentacionArt65No1 = base.Columns["NoAnexaDocumentacionArt65No1"];
                this.columnNoAnexaDocumentacionArt65Mercancia1 = base.Columns["NoAnexaDocumentacionArt65Mercancia1"];
                this.columnNoAnexaDocumentacionArt65Factura1 = base.Columns["NoAnexaDocumentacionArt65Factura1"];
                this.columnNoAnexaDocumentacionArt65ImporteMoneda1 = base.Columns["NoAnexaDocumentacionArt65ImporteMoneda1"];
                this.columnNoAnexaDocumentacionArt65ConceptoCargo1 = base.Columns["NoAnexaDocumentacionArt65ConceptoCargo1"];
                this.columnNoAnexaDocumentacionArt65No2 = base.Columns["NoAnexaDocumentacionArt65No2"];
                this.columnNoAnexaDocumentacionArt65Mercancia2 = base.Columns["NoAnexaDocumentacionArt65Mercancia2"];
                this.columnNoAnexaDocumentacionArt65Factura2 = base.Columns["NoAnexaDocumentacionArt65Factura2"];
                this.columnNoAnexaDocumentacionArt65ImporteMoneda2 = base.Columns["NoAnexaDocumentacionArt65ImporteMoneda2"];
                this.columnNoAnexaDocumentacionArt65ConceptoCargo2 = base.Columns["NoAnexaDocumentacionArt65ConceptoCargo2"];
                this.columnNoAnexaDocumentacionArt65No3 = base.Columns["NoAnexaDocumentacionArt65No3"];
                this.columnNoAnexaDocumentacionArt65Mercancia3 = base.Columns["NoAnexaDocumentacionArt65Mercancia3"];
                this.columnNoAnexaDocumentacionArt65Factura3 = base.Columns["NoAnexaDocumentacionArt65Factura3"];
                this.columnNoAnexaDocumentacionArt65ImporteMoneda3 = base.Columns["NoAnexaDocumentacionArt65ImporteMoneda3"];
                this.columnNoAnexaDocumentacionArt65ConceptoCargo3 = base.Columns["NoAnexaDocumentacionArt65ConceptoCargo3"];
                this.columnValorDeterminadoProvisional = base.Columns["ValorDeterminadoProvisional"];
                this.columnAnexaDocumentacionConstaValorMercancia = base.Columns["AnexaDocumentacionConstaValorMercancia"];
                this.columnTipoMercancia1 = base.Columns["TipoMercancia1"];
                this.columnValorProvisional1 = base.Columns["ValorProvisional1"];
                this.columnTipoMercancia2 = base.Columns["TipoMercancia2"];
                this.columnValorProvisional2 = base.Columns["ValorProvisional2"];
                this.columnTipoMercancia3 = base.Columns["TipoMercancia3"];
                this.columnValorProvisional3 = base.Columns["ValorProvisional3"];
                this.columnPorOperacion = base.Columns["PorOperacion"];
                this.columnPorPeriodoSeisMeses = base.Columns["PorPeriodoSeisMeses"];
                this.columnNoInfluyoValorTransaccion = base.Columns["NoInfluyoValorTransaccion"];
                this.columnNoPrecioPagadoComprendeImporteConceptosArt65 = base.Columns["NoPrecioPagadoComprendeImporteConceptosArt65"];
                this.columnNoAcompanarFacturasOtrosDocumentosManifestacionValor = base.Columns["NoAcompanarFacturasOtrosDocumentosManifestacionValor"];
                this.columnNoBaseGravableCompraventaExportacionTerritorioNacional = base.Columns["NoBaseGravableCompraventaExportacionTerritorioNacional"];
                this.columnNoDocumentosValorAduana = base.Columns["NoDocumentosValorAduana"];
                this.columnNoValorDeterminadoProvisional = base.Columns["NoValorDeterminadoProvisional"];
                this.columnNoAnexaDocumentacionConstaValorMercancia = base.Columns["NoAnexaDocumentacionConstaValorMercancia"];
                this.columnDocumentosValorAduana = base.Columns["DocumentosValorAduana"];
                this.columnUnMetodoValoracion = base.Columns["UnMetodoValoracion"];
                this.columnMasDeUnMetodoValoracion = base.Columns["MasDeUnMetodoValoracion"];
                this.columnVendedor_NumExt = base.Columns["Vendedor_NumExt"];
                this.columnVendedor_NumInt = base.Columns["Vendedor_NumInt"];
                this.columnImportador_Nombre = base.Columns["Importador_Nombre"];
                this.columnImportador_NumExt = base.Columns["Importador_NumExt"];
                this.columnImportador_NumInt = base.Columns["Importador_NumInt"];
                this.columnImportador_ApellidoPaterno = base.Columns["Importador_ApellidoPaterno"];
                this.columnImportador_ApellidoMaterno = base.Columns["Importador_ApellidoMaterno"];
                this.columnAgente_ApellidoPaterno = base.Columns["Agente_ApellidoPaterno"];
                this.columnAgente_ApellidoMaterno = base.Columns["Agente_ApellidoMaterno"];
                this.columnImportador_Colonia = base.Columns["Importador_Colonia"];
            }
        }
    }
}

#pragma warning restore 1591
