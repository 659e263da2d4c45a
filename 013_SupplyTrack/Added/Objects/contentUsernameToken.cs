// Written for the build: no first-commit file holds contentUsernameToken; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class contentUsernameToken
    {
        public string Password { get; set; }
        public string Username { get; set; }
    }
}
