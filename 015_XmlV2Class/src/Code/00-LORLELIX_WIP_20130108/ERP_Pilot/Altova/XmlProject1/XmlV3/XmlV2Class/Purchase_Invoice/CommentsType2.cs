/*
 * Wraps an XmlNode as a simple-type value whose only member beyond the constructor is StaticInfo,
 * which reports its schema metadata; there is no Value property or Enumerator here.
 */
using System;
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	public class CommentsType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Uses new to hide the base member and returns a freshly built SimpleType from the
			// binder entry on each read.
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_CommentsType2]); }
		}

		#region Constructors and Init methods

		public CommentsType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors and Init methods

		#region Element accessors

		#endregion // Element accessors
		
		
		#region Attribute accessors

		#endregion // Attribute accessors


		#region Facet accessors




		#endregion // Facet accessors

		#region Type cast methods for derived types (xsi:type)
		#endregion // Type cast methods for derived types (xsi:type)
	}

}
