namespace SupplyTrack.WEB.UserControls
{
    public partial class DashboardTimeline
    {
        protected global::System.Web.UI.UpdatePanel updTimeline;
        protected global::System.Web.UI.WebControls.Image imgIconoEstatusTrafico1;
        protected global::System.Web.UI.WebControls.Image imgIconoEstatusTrafico2;
        protected global::System.Web.UI.WebControls.Image imgIconoEstatusTrafico3;
        protected global::System.Web.UI.WebControls.Image imgIconoEstatusTrafico4;
        protected global::System.Web.UI.WebControls.Image imgIconoEstatusTrafico5;
        protected global::System.Web.UI.WebControls.Image imgIconoEstatusTrafico6;
        protected global::System.Web.UI.WebControls.Image imgIconoEstatusTrafico7;
        protected global::System.Web.UI.WebControls.Image imgJointPE;
        protected global::System.Web.UI.WebControls.Image imgTramoPE;
        protected global::System.Web.UI.WebControls.Image imgJointPEPOS;
        protected global::System.Web.UI.WebControls.Image imgTramoPEPOS;
        protected global::System.Web.UI.WebControls.Image imgJointPOS;
        protected global::System.Web.UI.WebControls.Image imgTramoPOS;
        protected global::System.Web.UI.WebControls.Image imgJointPOSPDA;
        protected global::System.Web.UI.WebControls.Image imgTramoPOSPDA;
        protected global::System.Web.UI.WebControls.Image imgJointPDA;
        protected global::System.Web.UI.WebControls.Image imgTramoPDA;
        protected global::System.Web.UI.WebControls.Image imgJointPDADF;
        protected global::System.Web.UI.WebControls.Image imgTramoPDAPDF;
        protected global::System.Web.UI.WebControls.Image imgJointEnd;
        protected global::System.Web.UI.WebControls.Label lblEntidadUbicacionPEV;
        protected global::System.Web.UI.WebControls.Label lblEntidadShipFrom;
        protected global::System.Web.UI.WebControls.Label lblUbicacionGeoPEV;
        protected global::System.Web.UI.WebControls.Label lblEntidadUbicacionPEPOSV;
        protected global::System.Web.UI.WebControls.Label lblGuiaPEPOSV;
        protected global::System.Web.UI.WebControls.Label lblEquipoPEPOSV;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnEquipoPEPOS;
        protected global::System.Web.UI.WebControls.Label lblEmbarcadoPEPOS;
        protected global::System.Web.UI.WebControls.Label lblEmbarcadoPEPOSV;
        protected global::System.Web.UI.WebControls.Label lblUbicacionGeoPOSV;
        protected global::System.Web.UI.WebControls.Label lblEntidadUbicacionPOSPDAV;
        protected global::System.Web.UI.WebControls.Label lblEquipoPOSPDAV;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnEquiposPOSPDA;
        protected global::System.Web.UI.WebControls.Label lblArriboPOSPDA;
        protected global::System.Web.UI.WebControls.Label lblArriboPOSPDAV;
        protected global::System.Web.UI.WebControls.Label lblEntidadUbicacionPDAV;
        protected global::System.Web.UI.WebControls.Label lblUbicacionGeoPDA;
        protected global::System.Web.UI.WebControls.Label lblUbicacionGeoPOSPDAV;
        protected global::System.Web.UI.WebControls.Label lblFechaBodegaPDA;
        protected global::System.Web.UI.WebControls.Label lblFechaBodegaPDAV;
        protected global::System.Web.UI.WebControls.Label lblPedimentoPDA;
        protected global::System.Web.UI.WebControls.LinkButton lbtnPedimentoPDAV;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnPedimentosPDA;
        protected global::System.Web.UI.WebControls.Label lblEventosPDA;
        protected global::System.Web.UI.WebControls.Label lblEventosPDAV;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnEventosPDA;
        protected global::System.Web.UI.WebControls.Label lblNumeroOrdenPDADF;
        protected global::System.Web.UI.WebControls.LinkButton lblNumeroOrdenPDADFV;
        protected global::System.Web.UI.WebControls.Label lblOrdenCargaPDADFV;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnOrdenCargaPDADF;
        protected global::System.Web.UI.WebControls.Label lblEquipoPDADFV;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnEquipoPDADF;
        protected global::System.Web.UI.WebControls.Label lblETAPDADFV;
        protected global::System.Web.UI.WebControls.Label lblRecibioV;
        protected global::System.Web.UI.WebControls.Label lblEntidadUbicacionDFV;
        protected global::System.Web.UI.WebControls.Label lblUbicacionGeoDFV;
        protected global::System.Web.UI.WebControls.Label lblOrdenCargaDFV;
        protected global::System.Web.UI.WebControls.ImageButton imgbtnOrdenCargaDFV;
    }
}
