// Written for the build: AVC.IdLastStatusAVCML is an int? (AVCBLL assigns it an int?), while the AVC web service
// (Servicios/AVC.asmx.cs) passes it straight to StatusAVCMLBLL.SelectStatusAVCML(int). This overload takes the
// nullable id: an AVC that has no last ML status yet gets an empty StatusAVCML (no Code), as the callers start from
// a new StatusAVCML() and only compare its Code.
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public static class StatusAVCMLBLLExtensions
    {
        public static StatusAVCML SelectStatusAVCML(this StatusAVCMLBLL bll, int? idStatusAVCML)
        {
            if (!idStatusAVCML.HasValue)
                return new StatusAVCML();

            return bll.SelectStatusAVCML(idStatusAVCML.Value);
        }
    }
}
