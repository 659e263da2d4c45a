namespace SupplyTrack.swFracciones {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="swFracciones.swFraccionesSoap")]
    public interface swFraccionesSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarSecciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarSecciones();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarNivelesFraccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarNivelesFraccion(string NombreNivel, string NombreId, string NombreIdPadre, string IdPadre, string Nivel);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarImpuestosXId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarImpuestosXId(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarTratadosXIdFraccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarTratadosXIdFraccion(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarSectores", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarSectores();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarRelFracciones_Sectores", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarRelFracciones_Sectores(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarTiposResXIdFraccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarTiposResXIdFraccion(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarRestriccionesXTipo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarRestriccionesXTipo(int IdFraccion, int Tipo);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarNivelesXClaveFraccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarNivelesXClaveFraccion(string ClaveFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarFraccionesXPalabraClave", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarFraccionesXPalabraClave(string PalabraClave);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarNotasXIdSeccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarNotasXIdSeccion(int IdSeccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarIVA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarIVA(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarNormasXIdFraccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarNormasXIdFraccion(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarAnexosXIdFraccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarAnexosXIdFraccion(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InsertarNivel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int InsertarNivel(string SubFraccion, string Descripcion, int Tipo, string Notas);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActualizarNivel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ActualizarNivel(int Id, string SubFraccion, string Descripcion, int Tipo, string Notas);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarSeccionXClave", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarSeccionXClave(string Seccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarHistoricoProsec", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarHistoricoProsec(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PantallaConsultaFracciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet PantallaConsultaFracciones();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/FiltrarFracciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet FiltrarFracciones(int IdSeccion, string Fraccion, System.DateTime VigenciaIni, System.DateTime VigenciaFin, string Norma, int TipoRestriccion, int IdArticulo, int IdEntidad, int IdSector);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarIEPSXFraccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarIEPSXFraccion(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/temInsertarTratado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int temInsertarTratado(string Fraccion, int IdTratado, string FechaOficial, string FechaHasta, double Tasa, string IdPais, bool Exento, string Observaciones, int Estatus);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/temConsultarDesgravacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet temConsultarDesgravacion();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarHistoricoTratados", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarHistoricoTratados(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarPantallaMttoFracciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarPantallaMttoFracciones();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarPaisesXTratado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarPaisesXTratado(int IdTratado);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarDescFraccionXFraccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarDescFraccionXFraccion(string Fraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActualizacionFraccionesGlobal", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ActualizacionFraccionesGlobal(string Fracciones, string Tigi, string Tige, string IVA, string IVARF);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCuposXIdFraccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarCuposXIdFraccion(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarCuotaCompensatoriaXIdFraccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarCuotaCompensatoriaXIdFraccion(int IdFraccion);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarPreciosEstimadosXIdFraccion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet ConsultarPreciosEstimadosXIdFraccion(int IdFraccion);
    }
}
