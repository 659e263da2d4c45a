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
		/// Represents the altova:CriteriaPreferential element
		/// </summary>
	    public partial class CriteriaPreferential : Altova.Xml.TypeBase
	    {
			#region c'tors


			/// <summary>
			/// StaticInfo can be used to obtain the type information for an instance
			/// derived from the Meta.Type class.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{ get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CriteriaPreferential]); } }

			public CriteriaPreferential(System.Xml.XmlNode init) : base(init)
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
				eA = 0,
				eB = 1,
				eC = 2,
				eD = 3,
				eE = 4,
				eF = 5,
				eG = 6,
				Invalid = -1,
			}
	};// CriteriaPreferential
	} // namespace Prepedimento
} // namespace XmlV2Class
#pragma warning restore 1591
