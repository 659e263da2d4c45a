/*
 * An exception that carries a severity level, a wrapped exception and a message, each kept in a
 * private field.
 */
using System;

namespace DrameTec.Splitter2
{
	public class CustomException : Exception
    {
        private SeverityLevel m_severityLevelOfException;
        private Exception m_innerException;
        private string m_customMessage;

        public string CustomMessage
        {
            get
            {
                return m_customMessage;
            }
            set
            {
                m_customMessage = value;
            }
        }

        public CustomException( SeverityLevel severityLevel, Exception exception, string customMessage)
            : base(customMessage)
        {
            m_severityLevelOfException = severityLevel;
            m_innerException = exception;
            m_customMessage = customMessage;
        }
	}
}
