using System;

namespace Brimelor.Shared.UnitTests
{
	/// <summary>
	/// Base of the exceptions a unit test process raises; the message is formatted with its parameters.
	/// </summary>
	public abstract class AbstractUnitTestException : Exception
	{
		protected AbstractUnitTestException(string message, params object[] parameters)
			: base(parameters != null && parameters.Length > 0 ? String.Format(message, parameters) : message)
		{
		}
	}
}
