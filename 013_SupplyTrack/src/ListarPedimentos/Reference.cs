namespace SupplyTrack.VU.ListarPedimentos {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void consultarPedimentosCompletedEventHandler(object sender, consultarPedimentosCompletedEventArgs e);
}
