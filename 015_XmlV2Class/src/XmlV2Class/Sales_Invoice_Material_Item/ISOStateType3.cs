namespace XmlV2Class.Sales_Invoice_Material_Item
{
	using System.Collections;
	using System.Xml;
	using System.Xml.Schema;
	using Altova.Types;
	using Altova.Xml;

	/// <summary>A class representing an XML element of type ISOStateType3.</summary>
	public class ISOStateType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOStateType3]);
			}
		}
	#region Constructors

		/// <summary>Initializes a new instance of the class by binding to an existing XML element.</summary>
		public ISOStateType3(System.Xml.XmlNode init) : base(init) 
        {
            instantiateMembers();
        }


	#endregion // Constructors
		//Member
		/// <summary>Represents the (unnamed) value node of type string.</summary>

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo m = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, m, value);
			}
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
				get { return new ISOStateType3((System.Xml.XmlNode) InnerCurrent); }
			}
		}
	}
}
