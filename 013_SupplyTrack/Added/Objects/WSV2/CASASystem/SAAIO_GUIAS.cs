// Written for the build: no first-commit file holds SAAIO_GUIAS; its members are the ones its callers use;
// its rows are written as the first commit's CASA tables write theirs (CTRAC_CLIENT ...): one renglon element a row.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    public class SAAIO_GUIAS
    {
        [System.Xml.Serialization.XmlElement("renglon")]
        public SupplyTrack.Objects.WSV2.CASASystem.SAAIO_GUIASRenglon[] renglon { get; set; }
    }
}
