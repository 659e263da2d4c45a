/*
 * Gives the partial class an explicit public parameterless constructor.
 */
using System.Xml.Serialization;

namespace XmlV2Class.Transaction
{
	public partial class Transaction_TypeInfo
	{
		/// <summary>
		/// Takes no arguments and sets no state.
		/// </summary>
		public Transaction_TypeInfo()
		{
		
		}
	}
}
