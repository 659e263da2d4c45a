namespace Brimelor.Shared.UnitTests
{
	/// <summary>
	/// eccezione di esito non conclusivo della unit-test
	/// </summary>
	public class InconclusiveException : AbstractUnitTestException {
		
		public InconclusiveException (string message, params object[] parameters) : 
			base (message, parameters) { }	
	}
}
