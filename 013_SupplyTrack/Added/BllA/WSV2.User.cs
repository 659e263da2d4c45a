// Written for the build: a receiver of an update that the web service (SupplyTrack.Objects.WSV2.Update.Receiver) sends;
// UpdateBLL.LoadXML (src/Development/SupplyTrack/BLL/UpdateBLL.cs) mails the update to each receiver's eMail.
// No first-commit file holds it.
using System;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class User
    {
        public string eMail { get; set; }
    }
}
