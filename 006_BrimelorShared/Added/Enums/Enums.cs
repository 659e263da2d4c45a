namespace Brimelor.Shared.Enums
{
	/// <summary>
	/// Holder of shared enumerations for a static import (Pag_AddSalesInvoice: using static ...Enums.Enums); the page
	/// takes no member from it.
	/// </summary>
	public static class Enums
	{
	}
}
