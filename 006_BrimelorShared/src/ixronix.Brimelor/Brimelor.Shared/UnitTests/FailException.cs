namespace Brimelor.Shared.UnitTests
{
	/// <summary>
	/// eccezione di errore durante l'esecuzione della unit-test 
	/// </summary>
	public class FailException : AbstractUnitTestException {
		
		public FailException (string message, params object[] parameters) : 
			base (message, parameters) { }	
	}
}
