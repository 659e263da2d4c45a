// Written for the build: no first-commit file holds DynamicActors; its members are the ones its callers use. A dynamic
// actor is a recipient rule: DynamicActorsEngine.EvalRecipients switches on its CodeEnum, whose names are the codes the
// engine evaluates.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DynamicActors
    {
        public enum DynamicActorsCodes
        {
            CARBLS,
            CARCSV,
            CARGUH,
            CAROPS,
            CARWAN,
            CARWHM,
            CBRBLS,
            CBRCSV,
            CBRGUH,
            CBROPS,
            CBRWAN,
            CBRWHM,
            CMRACP,
            CMRBUY,
            CMRIES,
            CMRPLN,
            CNYBUY,
            CNYCSV,
            CNYFIS,
            CNYGUH,
            CNYIES,
            CNYLGM,
            CNYPLN,
            CNYPNM,
            CNYPRE,
            CNYSEL,
            CNYSHS,
            CNYTRS,
            CNYWAN,
            CNYWHM,
            INSBLS,
            INSCSV,
            SPRCSV,
            SPRSHS,
            SPRTRS,
            UNREDO_RCNFMT,
            WCNBLS,
            WCNCSV,
            WCNGUH,
            WCNMNG,
            WCNWAN
        }

        public DynamicActorsCodes CodeEnum { get; set; }
        public string Description { get; set; }
        public string DisplayName { get; set; }
        public int IdDynamicActor { get; set; } = -1;
    }
}
