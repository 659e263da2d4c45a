/*
 * Holds fixed buffer and preview sizes plus two static helpers used by both service
 * configurations. ValidateServerAddress rejects an address that is empty or contains a slash, so
 * only a bare host name or host:port gets through. GetEndpointAddress then substitutes that
 * address into a URI format string, which supplies the scheme and path.
 */
using System;
using System.ServiceModel;

namespace TalmeRo.eHub.Adapter
{
    public class Configuration
    {
        internal static int StreamBufferSize
        {
            get { return Convert.ToInt32(81920); }
        }

        internal static int VirtualStreamBufferSize
        {
            get { return Convert.ToInt32(81920); }
        }

        internal static int PreviewCharSize
        {
            get { return Convert.ToInt32(1024); }
        }

        internal static int EncodeBufferSize
        {
            get { return Convert.ToInt32(81920); }
        }
        #region Static Methods

        internal static EndpointAddress GetEndpointAddress(string serverAddress, string uriForamt)
        {
            var address = new EndpointAddress(String.Format(uriForamt, serverAddress));
            return address;
        }

        internal static void ValidateServerAddress(String value)
        {
            if (String.IsNullOrEmpty(value))
            {
                throw new ArgumentException("Server Address should not be empty.");
            }
            if (value.Contains("/"))
            {
                throw new ArgumentException("Server Address should be without '/'.");
            }
        }
        #endregion
    }
}
