/*
 * Wraps an XML node holding string text and exposes it through Value. Both the getter and the
 * setter resolve the same member entry from the shared binder tables.
 */
using System;
using Altova.Xml;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class CompanyPartNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a freshly created ComplexType over this type's binder entry on each read.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CompanyPartNumberType]);
			}
		}
		public CompanyPartNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		#region Alternative Accessors

		#region Get/Set for Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				// Reads the text selected by the member entry as a string.
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				// Writes the given string back through the member entry the getter reads.
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion //Get/Set for Value

		internal class Enumerator : EnumeratorBase, System.Collections.IEnumerator
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override Object Current 
			{
				get
				{
					// Every read of Current casts the inner item to XmlNode and wraps it in a new
					// CompanyPartNumberType.
					return new CompanyPartNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		#endregion // Alternative Accessors

	}

} // namespace XmlV2Class.PartUnitMeasureConversion
