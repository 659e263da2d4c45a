namespace SupplyTrack.VU.ConsultarRemesas {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void consultarRemesasCompletedEventHandler(object sender, consultarRemesasCompletedEventArgs e);
}
