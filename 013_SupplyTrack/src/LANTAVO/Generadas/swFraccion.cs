namespace SupplyTrack.swFracciones {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class swFraccionesSoapClient : System.ServiceModel.ClientBase<SupplyTrack.swFracciones.swFraccionesSoap>, SupplyTrack.swFracciones.swFraccionesSoap {
        public swFraccionesSoapClient() {
        }
        
        public swFraccionesSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
            // the address start.config gives the endpoint (scripts/start.sh: the tariff stand-in of the site's port), else Web.config's
            string address = System.Configuration.ConfigurationManager.AppSettings[endpointConfigurationName];
            if (address != null) this.Endpoint.Address = new System.ServiceModel.EndpointAddress(address);
        }
        
        public swFraccionesSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public swFraccionesSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public swFraccionesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet ConsultarSecciones() {
            return base.Channel.ConsultarSecciones();
        }
        
        public System.Data.DataSet ConsultarNivelesFraccion(string NombreNivel, string NombreId, string NombreIdPadre, string IdPadre, string Nivel) {
            return base.Channel.ConsultarNivelesFraccion(NombreNivel, NombreId, NombreIdPadre, IdPadre, Nivel);
        }
        
        public System.Data.DataSet ConsultarImpuestosXId(int IdFraccion) {
            return base.Channel.ConsultarImpuestosXId(IdFraccion);
        }
        
        public System.Data.DataSet ConsultarTratadosXIdFraccion(int IdFraccion) {
            return base.Channel.ConsultarTratadosXIdFraccion(IdFraccion);
        }
        
        public System.Data.DataSet ConsultarSectores() {
            return base.Channel.ConsultarSectores();
        }
        
        public System.Data.DataSet ConsultarRelFracciones_Sectores(int IdFraccion) {
            return base.Channel.ConsultarRelFracciones_Sectores(IdFraccion);
        }
        
        public System.Data.DataSet ConsultarTiposResXIdFraccion(int IdFraccion) {
            return base.Channel.ConsultarTiposResXIdFraccion(IdFraccion);
        }
        
        public System.Data.DataSet ConsultarRestriccionesXTipo(int IdFraccion, int Tipo) {
            return base.Channel.ConsultarRestriccionesXTipo(IdFraccion, Tipo);
        }
        
        public System.Data.DataSet ConsultarNivelesXClaveFraccion(string ClaveFraccion) {
            return base.Channel.ConsultarNivelesXClaveFraccion(ClaveFraccion);
        }
        
        public System.Data.DataSet ConsultarFraccionesXPalabraClave(string PalabraClave) {
            return base.Channel.ConsultarFraccionesXPalabraClave(PalabraClave);
        }
        
        public System.Data.DataSet ConsultarNotasXIdSeccion(int IdSeccion) {
            return base.Channel.ConsultarNotasXIdSeccion(IdSeccion);
        }
        
        public System.Data.DataSet ConsultarIVA(int IdFraccion) {
            return base.Channel.ConsultarIVA(IdFraccion);
        }
        
        public System.Data.DataSet ConsultarNormasXIdFraccion(int IdFraccion) {
            return base.Channel.ConsultarNormasXIdFraccion(IdFraccion);
        }
        
        public System.Data.DataSet ConsultarAnexosXIdFraccion(int IdFraccion) {
            return base.Channel.ConsultarAnexosXIdFraccion(IdFraccion);
        }
        
        public int InsertarNivel(string SubFraccion, string Descripcion, int Tipo, string Notas) {
            return base.Channel.InsertarNivel(SubFraccion, Descripcion, Tipo, Notas);
        }
        
        public bool ActualizarNivel(int Id, string SubFraccion, string Descripcion, int Tipo, string Notas) {
            return base.Channel.ActualizarNivel(Id, SubFraccion, Descripcion, Tipo, Notas);
        }
        
        public System.Data.DataSet ConsultarSeccionXClave(string Seccion) {
            return base.Channel.ConsultarSeccionXClave(Seccion);
        }
        
        public System.Data.DataSet ConsultarHistoricoProsec(int IdFraccion) {
            return base.Channel.ConsultarHistoricoProsec(IdFraccion);
        }
        
        public System.Data.DataSet PantallaConsultaFracciones() {
            return base.Channel.PantallaConsultaFracciones();
        }
        
        public System.Data.DataSet FiltrarFracciones(int IdSeccion, string Fraccion, System.DateTime VigenciaIni, System.DateTime VigenciaFin, string Norma, int TipoRestriccion, int IdArticulo, int IdEntidad, int IdSector) {
            return base.Channel.FiltrarFracciones(IdSeccion, Fraccion, VigenciaIni, VigenciaFin, Norma, TipoRestriccion, IdArticulo, IdEntidad, IdSector);
        }
        
        public System.Data.DataSet ConsultarIEPSXFraccion(int IdFraccion) {
            return base.Channel.ConsultarIEPSXFraccion(IdFraccion);
        }
        
        public int temInsertarTratado(string Fraccion, int IdTratado, string FechaOficial, string FechaHasta, double Tasa, string IdPais, bool Exento, string Observaciones, int Estatus) {
            return base.Channel.temInsertarTratado(Fraccion, IdTratado, FechaOficial, FechaHasta, Tasa, IdPais, Exento, Observaciones, Estatus);
        }
        
        public System.Data.DataSet temConsultarDesgravacion() {
            return base.Channel.temConsultarDesgravacion();
        }
        
        public System.Data.DataSet ConsultarHistoricoTratados(int IdFraccion) {
            return base.Channel.ConsultarHistoricoTratados(IdFraccion);
        }
        
        public System.Data.DataSet ConsultarPantallaMttoFracciones() {
            return base.Channel.ConsultarPantallaMttoFracciones();
        }
        
        public System.Data.DataSet ConsultarPaisesXTratado(int IdTratado) {
            return base.Channel.ConsultarPaisesXTratado(IdTratado);
        }
        
        public System.Data.DataSet ConsultarDescFraccionXFraccion(string Fraccion) {
            return base.Channel.ConsultarDescFraccionXFraccion(Fraccion);
        }
        
        public bool ActualizacionFraccionesGlobal(string Fracciones, string Tigi, string Tige, string IVA, string IVARF) {
            return base.Channel.ActualizacionFraccionesGlobal(Fracciones, Tigi, Tige, IVA, IVARF);
        }
        
        public System.Data.DataSet ConsultarCuposXIdFraccion(int IdFraccion) {
            return base.Channel.ConsultarCuposXIdFraccion(IdFraccion);
        }
        
        public System.Data.DataSet ConsultarCuotaCompensatoriaXIdFraccion(int IdFraccion) {
            return base.Channel.ConsultarCuotaCompensatoriaXIdFraccion(IdFraccion);
        }
        
        public System.Data.DataSet ConsultarPreciosEstimadosXIdFraccion(int IdFraccion) {
            return base.Channel.ConsultarPreciosEstimadosXIdFraccion(IdFraccion);
        }
    }
}
