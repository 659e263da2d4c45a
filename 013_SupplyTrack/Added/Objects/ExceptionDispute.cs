// Written for the build: no first-commit file holds ExceptionDispute; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ExceptionDispute
    {
        public bool Active { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdException { get; set; } = -1;
        public int IdExceptionDispute { get; set; } = -1;
        public string Reason { get; set; }
        public string Requester { get; set; }
        public string ReviewComment { get; set; }
        public string ReviewedBy { get; set; }
    }
}
