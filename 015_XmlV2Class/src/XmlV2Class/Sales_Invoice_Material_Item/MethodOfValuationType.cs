namespace XmlV2Class.Sales_Invoice_Material_Item
{
	using System;
	using System.Collections;
	using System.Xml;
	using System.Xml.Schema;
	using Altova.Types;
	using Altova.Xml;

	/// <summary>A class representing an XML element of type MethodOfValuationType.</summary>
	public class MethodOfValuationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_MethodOfValuationType]);
			}
		}
	#region Constructors

		/// <summary>Initializes a new instance of the class by binding to an existing XML element.</summary>
		public MethodOfValuationType(System.Xml.XmlNode init) : base(init) 
        {
            instantiateMembers();
        }


	#endregion // Constructors
		//Member
		/// <summary>Represents the (unnamed) value node of type MethodOfValuationTypeEnumValues.</summary>

		public MethodOfValuationType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo m = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				return (MethodOfValuationType.EnumValues)(Altova.Xml.TypeBase.GetEnumerationIndex(m, Altova.Xml.XmlTreeOperations.CastToString(Node, m), 0, 7));
			}
			set {
				Altova.TypeInfo.MemberInfo m = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 7)
					Altova.Xml.XmlTreeOperations.SetValue(Node, m, m.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>Returns the enumerated value as a string.</summary>

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo m = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, m, value);
			}
		}

		/// <summary>
		/// Sets the xsi:type attribute of the element to the name of the type
		/// that is associated with it in the schema
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MethodOfValuation", ""));
		}
        private void instantiateMembers()
        {
        }

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get { return new MethodOfValuationType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
		///<summary>An enumeration used to hold the values for an enumerated type or the type of an element's value (if the element's type is enumerated).</summary>
		public enum EnumValues
		{
			/// <summary>An "sentinel" value used to return the value when none is set.</summary>
			Invalid= -1,
			/// <summary>"TVS"</summary>
			eTVS,
			/// <summary>"CV"</summary>
			eCV,
			/// <summary>"TV"</summary>
			eTV,
			/// <summary>"TVI"</summary>
			eTVI,
			/// <summary>"UPVS"</summary>
			eUPVS,
			/// <summary>"RV"</summary>
			eRV,
			/// <summary>"LR"</summary>
			eLR
		}
	}
}
