using System;
using Altova.Types;

namespace XmlV2Class.Yard_Reception
{




	public class ShipmentDataType : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Returns a new <see cref="Altova.Xml.Meta.ComplexType"/> which represents the type information T of the component. 
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ShipmentDataType]);
			}
		}


		public ShipmentDataType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			
			public override object Current
			{
				get 
				{
					return new ShipmentDataType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class ShipmentDataType2 : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Returns a new <see cref="Altova.Xml.Meta.SimpleType"/> which represents the type information T of the component. 
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ShipmentDataType2]);
			}
		}


		public ShipmentDataType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}

	public class EquipmentNumberType : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Returns a new <see cref="Altova.Xml.Meta.SimpleType"/> which represents the type information T of the component. 
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_EquipmentNumberType]);
			}
		}


		public EquipmentNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
}
