/*
 * Wraps an XML node as a schema simple type with two enumerated text values, taking its metadata
 * from a shared binder table.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;

namespace XmlV2Class.Yard_Reception_Item
{
	public class PackageUseType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				// Builds a new SimpleType on each access from the binder's type-table entry.
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}
		
		#region Enum EnumValues
		public enum EnumValues
		{
			eRESUABLE,	//"RESUABLE"
			eDISPOSABLE,	//"DISPOSABLE"
			/// <summary>
			/// Marks any value outside the two listed ones.
			/// </summary>
			Invalid = -1
		}
		#endregion
		
		#region Constructor & Destructor
		private void instantiateMembers()
		{
		}
		public PackageUseType(System.Xml.XmlNode init) : base(init)
		{
			// The method is empty, so construction only passes the node to the base class.
			instantiateMembers();
		}
		#endregion
	}
}
