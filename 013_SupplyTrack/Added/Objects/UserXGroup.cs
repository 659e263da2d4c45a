// Written for the build: no first-commit file holds UserXGroup; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class UserXGroup
    {
        public string Email { get; set; }
        public string GroupCode { get; set; }
        public int IdCompany { get; set; } = -1;
        public string IdiomaNotificacion { get; set; }
        public object Login { get; set; }
        public int IdEntidad { get; set; }
        public string Tipo { get; set; }
    }
}
