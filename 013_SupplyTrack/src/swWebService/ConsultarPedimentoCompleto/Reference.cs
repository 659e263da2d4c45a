namespace SupplyTrack.VU.ConsultarPedimentoCompleto {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void consultarPedimentoCompletoCompletedEventHandler(object sender, consultarPedimentoCompletoCompletedEventArgs e);
}
