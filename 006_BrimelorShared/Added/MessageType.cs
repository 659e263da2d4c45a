namespace Brimelor.Shared
{
	/// <summary>
	/// Kind of a message shown to the user. 013 names it only in an alias (Pag_AddRelease: MessageType) and takes no
	/// member from it.
	/// </summary>
	public enum MessageType
	{
	}
}
