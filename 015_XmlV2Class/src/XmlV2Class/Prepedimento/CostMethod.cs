#pragma warning disable 1591

namespace XmlV2Class
{
	namespace Prepedimento
	{
		using System;
		using System.Xml;
		using Altova.Xml;
		using Altova.Types;

		/// <summary>
		/// Represents the altova:CostMethod element
		/// </summary>
	    public partial class CostMethod : Altova.Xml.TypeBase
	    {
			#region c'tors


			/// <summary>
			/// StaticInfo can be used to obtain the type information for an instance
			/// derived from the Meta.Type class.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{ get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CostMethod]); } }

			public CostMethod(System.Xml.XmlNode init) : base(init)
			{
                instantiateMembers();
			}
        	
			/// <summary>
			/// Instantiates the members of the class.
			/// </summary>
			private void instantiateMembers()
			{
			    
			}
			#endregion // c'tors
			public enum EnumValues
			{
				eNC = 0,
				eNO = 1,
				Invalid = -1,
			}
	};// CostMethod
	} // namespace Prepedimento
} // namespace XmlV2Class
#pragma warning restore 1591
