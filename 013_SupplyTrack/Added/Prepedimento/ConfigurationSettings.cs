// Written for the build: Pag_PrepedimentoContent (src/WEB/Forms/Pag_PrepedimentoContent.aspx.cs) passes
// ConfigurationSettings.GenerarAcuseOAcusedeParteCompletoTipo.Acuse / .AcuseCompleto as the last argument of
// UploadFileSAAIM3(..., int Espejo) (CALBENOR_Harvest/Prepedimento.aspx.cs), which PedimentoBLL.GetFileSAAIM3TextFile
// takes as "Espejo": 0 = the SAAIM3 file of the pedimento (the default; its related files are recorded), otherwise the
// mirror ("espejo") file of the complete acknowledgement, which GenerateEspejoSAAIM3_Click asks for with AcuseCompleto.
// It is not System.Configuration.ConfigurationSettings (which has no such member). It lives in
// SupplyTrack.Web.Formas.Reportes.Pedimento, a namespace only that file imports, so that pages that import
// System.Configuration and name ConfigurationSettings.AppSettings (Prepedimento.4, ...) keep resolving it as before.
namespace SupplyTrack.Web.Formas.Reportes.Pedimento
{
    public static class ConfigurationSettings
    {
        public static class GenerarAcuseOAcusedeParteCompletoTipo
        {
            public const int Acuse = 0;
            public const int AcuseCompleto = 1;
        }
    }
}
