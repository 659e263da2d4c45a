// Written for the build: no first-commit file holds StatusAVCML; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class StatusAVCML
    {
        public string Code { get; set; }
        public int IdStatusAVCML { get; set; } = -1;
        public string Description { get; set; }
        /// <summary>The culture of the description the statements read: the request's, the signed-in user's.</summary>
        public string Culture { get; set; } = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
    }
}
