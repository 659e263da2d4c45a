/*
 * Two classes wrap an XML node for a simple type whose values are an enumeration. Each passes the
 * node to TypeBase, then runs an instantiateMembers method that sets up nothing. Each has a static
 * StaticInfo that looks up its type metadata in the shared binder table by an index constant.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Container_Type
{
	#region ServiceClassification Class
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read builds a new SimpleType around the binder entry.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}
		
		public ServiceClassification(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
			
		#region Instantiate Members
		private void instantiateMembers()
		{
		}
		#endregion // Instantiate Members	
		
		#region Enum Values
		public enum EnumValues : int
		{
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			/// <summary>
			/// Invalid is -1, outside the 0 to 2 range of the real values.
			/// </summary>
			Invalid = -1
		}
		#endregion
		
	}
	#endregion
	
	#region ServiceType Class
	public class ServiceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}
		
		public ServiceType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
			
		#region Instantiate Members
		private void instantiateMembers()
		{
		}
		#endregion // Instantiate Members	
		
		#region Enum Values
		public enum EnumValues : int
		{
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
			/// <summary>
			/// Invalid is -1, outside the 0 to 5 range of the real values.
			/// </summary>
			Invalid = -1
		}
		#endregion
		
	}
	#endregion
}
