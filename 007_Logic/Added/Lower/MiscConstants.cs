// Written for the build: constants callers read from MiscConstants (RemesaBLL.SendToCustomBrokerSystem).
namespace SupplyTrack
{
    public static class MiscConstants
    {
        /// <summary>
        /// The options of PedimentoBLL.GetID_WSPatenteSettings(idPrepedimento, option), as text (callers Int32.Parse them):
        /// 0 pedimento completo, 1 status, 2 remesa, 3 pedimento consolidado.
        /// </summary>
        public static class WebServiceTypeCode
        {
            /// <summary>The web service of the patent that receives the remesas (option 2).</summary>
            public const string GeneratesRemesas = "2";
        }
    }
}
