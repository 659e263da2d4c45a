namespace SupplyTrack.WSConsultTariffaccess {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ConsultTariffaccessCompletedEventHandler(object sender, ConsultTariffaccessCompletedEventArgs e);
}
