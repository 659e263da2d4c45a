/*
 * Exception thrown by ServiceExceptionHandler when the service rejects the client ID or password.
 */
using System;

namespace TalmeRo.eHub.Adapter
{
    public class LoginException : Exception
    {
        public LoginException()
        { }
    }
}
