namespace SupplyTrack.VU.ConsultarPartida {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void consultarPartidaCompletedEventHandler(object sender, consultarPartidaCompletedEventArgs e);
}
