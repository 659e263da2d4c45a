// Written for the build: no first-commit file holds LogWebService; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LogWebService
    {
        public int Id_Log { get; set; } // the key LogWebServiceBLL selects and updates a call by (WebServiceClass.FinishExecution)
        public DateTime DateExecution { get; set; }
        public string Description { get; set; }
        public int IdWebService { get; set; } = -1;
        public string IP { get; set; }
        public string Login { get; set; }
        public bool Notified { get; set; }
        public string Path { get; set; }
    }
}
