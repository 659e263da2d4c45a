/*
 * Exception carrying a message, thrown when the service reports a licensing or registration
 * problem.
 */
using System;

namespace TalmeRo.eHub.Adapter
{
    public class RegistrationException : Exception
    {
        public RegistrationException(string message)
            : base(message)
        { }
    }
}
