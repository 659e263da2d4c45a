/*
 * A parameterless exception that ServiceExceptionHandler throws when the service denies access.
 */
using System;

namespace TalmeRo.eHub.Adapter
{
    public class AccessDeniedException : Exception
    {
        public AccessDeniedException() { }
    }
}
