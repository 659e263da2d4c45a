/*
 * Describes one message as it passes through the adapter: routing identifiers, schema information,
 * optional subject and file name, and the content stream, released on Dispose.
 */
using System;
using System.IO;
using TalmeRo.eHub.Common;

namespace TalmeRo.eHub.Adapter
{
    public interface IeHubMessage : IDisposable
    {
        Guid TrackingID { get; }
        string SenderID { get; }
        string RecipientID { get; }
        MessageSchemaType SchemaType { get; }
        string ApplicationCode { get; }
        string SchemaName { get; }
        Stream MessageStream { get; }
        string EmailSubject { get; }
        string Filename { get; }
    }
}
