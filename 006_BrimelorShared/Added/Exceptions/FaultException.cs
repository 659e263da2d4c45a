using System;

namespace Brimelor.Shared.Exceptions
{
	/// <summary>
	/// A fault raised by a Brimelor service. 013 names it only in an alias (MilestoneConfigBLL: FK), so it carries
	/// nothing beyond <see cref="Exception"/>.
	/// </summary>
	public class FaultException : Exception
	{
	}
}
