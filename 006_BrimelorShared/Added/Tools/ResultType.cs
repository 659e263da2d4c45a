namespace Brimelor.Shared.Tools
{
	/// <summary>
	/// Kind of a <see cref="ResultMessage"/>.
	/// </summary>
	public enum ResultType
	{
		Information,
		Warning,
		Error,
		Debug
	}
}
