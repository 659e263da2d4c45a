namespace SupplyTrack.VU.ConsultarEstadoPedimentos {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void consultarEstadoPedimentosCompletedEventHandler(object sender, consultarEstadoPedimentosCompletedEventArgs e);
}
