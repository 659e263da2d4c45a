/*
 * Wraps one XmlNode and reads or writes its text content as a string through Value, resolving its
 * member entry in Purchase_Invoice_TypeInfo.binder. The nested Enumerator turns each item of an
 * inner non-generic enumeration into a WarehouseNumberType over that node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// The new modifier hides the base StaticInfo, and every access constructs a fresh
			// ComplexType over the binder's type entry.
			get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_WarehouseNumberType]); }
		}

		#region Constructors and Init methods

		/// <summary>
		/// The base constructor gets the node, then instantiateMembers runs; it is empty because no
		/// child elements or attributes are bound on this type.
		/// </summary>
		public WarehouseNumberType(XmlNode init) : base(init)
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


		#region Content accessors (for element content or text content)



		#endregion // Content accessors (for element content or text content)

 

		/// Value property
		public string Value
		{
			get
			{
				// Both accessors fetch the identical member entry on each call, so reads through
				// CastToString match writes through SetValue.
				Altova.TypeInfo.MemberInfo m = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, m);
			}
			set
			{
				Altova.TypeInfo.MemberInfo m = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, m, value);
			}
		}

		#region Type cast methods for derived types (xsi:type)
		#endregion // Type cast methods for derived types (xsi:type)

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override Object Current
			{
				get
				{
					// A new wrapper is returned on each read of Current; an inner item that is not
					// an XmlNode makes the cast throw InvalidCastException.
					return new WarehouseNumberType((XmlNode)InnerCurrent);
				}
			}
		}
	}

}
