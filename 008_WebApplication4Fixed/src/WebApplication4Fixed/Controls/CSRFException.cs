/*
 * Exception type carrying no extra data, created only without arguments.
 */
using System;

namespace DrameTec
{
    public class CSRFException : Exception
    {
        public CSRFException() : base() { }
    }
}
