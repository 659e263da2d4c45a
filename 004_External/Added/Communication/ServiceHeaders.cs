using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using InventoryEngine.Shared.Communication.Synchronization;
using InventoryEngine.Shared.Tools;

namespace InventoryEngine.Shared.Communication
{
    /// <summary>
    /// First object of every request: who asks (user and access code) for which company, and the companies the client keeps.
    /// </summary>
    [Serializable]
    public class ServiceRequestHeader : ServiceObject
    {
        public string UserName { get; set; }
        public string AccessCode { get; set; }
        public Guid? CompanyGuidRequest { get; set; }
        /// <summary>'C' the client's database is kept by company, 'R' by RFC.</summary>
        public char RequestControlDataBaseBy { get; set; }
        public List<SyncCompany> ListCompanies { get; set; } = new List<SyncCompany>();
        public List<SyncCompany> ListCompaniesRequiredByRFC { get; set; } = new List<SyncCompany>();
    }

    /// <summary>
    /// First object of every response: whether the request failed as a whole, and why.
    /// </summary>
    [Serializable]
    public class ServiceResponseHeader : ServiceObject
    {
        public bool FatalError { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// A message for the client's user within a response.
    /// </summary>
    [Serializable]
    public class ServiceMessage : ServiceObject
    {
        public MessageType MessageType { get; set; }
        public string MessageText { get; set; }
    }

    /// <summary>
    /// A request the service refuses (authentication, unknown service, bad block).
    /// </summary>
    [Serializable]
    public class ServiceException : Exception
    {
        public ServiceException(string message) : base(message) { }

        protected ServiceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
