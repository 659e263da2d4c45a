/*
 * The main adapter exception. Besides the usual constructors, it can carry a dictionary keyed by
 * Guid with string values. Only the dictionary constructor sets it; with every other constructor
 * it stays null.
 */
using System;
using System.Runtime.Serialization;
using TalmeRo.eHub.Common;

namespace TalmeRo.eHub.Adapter
{
    public class eHubAdapterException : Exception
    {
        public eHubAdapterException()
        {
        }

        public eHubAdapterException(string message)
            : base(message)
        {
        }

        public eHubAdapterException(string message, SerializableDictionary<Guid, string> messageExceptionDictionary)
            : base(message)
        {
            MessageExceptionDictionary = messageExceptionDictionary;
        }

        public eHubAdapterException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        [DataMember]
        private SerializableDictionary<Guid, string> MessageExceptionDictionary { get; set; }

        /// <summary>
        /// Exposes the private dictionary, which ServiceExceptionHandler fills from an
        /// ApplicationFault's detail.
        /// </summary>
        public SerializableDictionary<Guid, string> GetMessageExceptionDictionary()
        {
            return MessageExceptionDictionary;
        }
    }
}
