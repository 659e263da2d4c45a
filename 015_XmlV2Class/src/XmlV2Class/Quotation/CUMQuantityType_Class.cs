/*
 * Presents an XML node as a typed object holding one decimal value. The node goes to the base
 * class, Value fetches this type's unnamed member from Quotation_TypeInfo.binder on each access
 * and hands it with the node to XmlTreeOperations, and Enumerator rewraps the nodes yielded by an
 * inner enumerator.
 */
namespace XmlV2Class.Quotation
{
	#region Forward declarations

	#endregion


	// A class representing complex type CUMQuantityType
	public class CUMQuantityType : Altova.Xml.TypeBase
	{
		#region StaticInfo
		
		/// <summary>
		/// Provides access to the static ComplexType object of this type (metadata).
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new metadata wrapper is built on every read, so two reads never return the
				// same object.
				return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_CUMQuantityType]);
			}
		}
		#endregion

		#region Constructors

		public CUMQuantityType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		// Member instantiation 
		private void instantiateMembers()
		{
		}
		
		public decimal Value
		{
			get
			{ 
				Altova.TypeInfo.MemberInfo mi =	Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{ 
				Altova.TypeInfo.MemberInfo mi =	Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); 
			}
		}

		#region Collection class declaration and indexer

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Every read of Current builds a fresh wrapper over the inner item, and an
					// item that is not an XmlNode fails the cast.
					return new CUMQuantityType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		#endregion
	}
}
