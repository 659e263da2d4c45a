/*
 * Exception with two forms: a parameterless one, and one that wraps an inner exception under an
 * empty message.
 */
using System;

namespace TalmeRo.eHub.Adapter
{
    public class ServerNotAvailableException : Exception
    {
        #region constructors
        public ServerNotAvailableException()
        { }

        public ServerNotAvailableException(Exception inner)
            : base(string.Empty, inner)
        { }
        #endregion
    }
}
