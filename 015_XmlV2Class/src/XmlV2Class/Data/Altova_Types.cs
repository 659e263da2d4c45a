/*
 * Wraps XML nodes as four enumerated simple types in the Release_Confirmation namespace. Each
 * class passes its node to the base constructor and reads its schema metadata from the shared
 * Release_Confirmation_TypeInfo.binder.Types table, using its own index. Its allowed values are
 * listed in a nested EnumValues enum, whose Invalid member is -1.
 */
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.Release_Confirmation
{
	public class ActorType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// A new SimpleType is built on every get, so separate reads return distinct
				// objects over the same binder entry.
				return new Altova.Xml.Meta.SimpleType(Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation_TypeInfo._altova_ti_altova_ActorType]);
			}
		}
		/// <summary>
		/// The base constructor takes the node first; instantiateMembers then runs but has no
		/// members to set up.
		/// </summary>
		public ActorType(XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			e1,
			e2,
			e3,
			/// <summary>
			/// Invalid is pinned to -1 so it cannot clash with the listed values, which count up
			/// from 0 (e1 = 0, e3 = 2).
			/// </summary>
			Invalid = -1
		}
	}
}
namespace XmlV2Class.Release_Confirmation
{
	public class Agreement : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation_TypeInfo._altova_ti_altova_Agreement]);
			}
		}
		public Agreement(XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eG3,
			eTLCUEM,
			eTLCAN,
			eM_CR,
			eM_B,
			eM_CH,
			eTN,
			eM_U,
			eM_I,
			eM_N,
			eAAE,
			eAELC,
			eNONE,
			Invalid = -1
		}
	}
}
namespace XmlV2Class.Release_Confirmation
{
	public class ChargeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation_TypeInfo._altova_ti_altova_ChargeType]);
			}
		}
		public ChargeType(XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eAIR,
			eBLK,
			eBBK,
			eLSE2,
			eULD,
			eLQD,
			eMAI,
			eOBC,
			eUNA,
			eOTH,
			eCHA,
			eFTL,
			eLTL,
			eFER,
			eCON,
			eCOM,
			eFCL,
			eLCL,
			eCLR,
			eFCR,
			/// <summary>
			/// The listed values run from eAIR = 0 to eFCR = 19.
			/// </summary>
			Invalid = -1
		}
	}
}
namespace XmlV2Class.Release_Confirmation
{
	public class CompanyKind : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Release_Confirmation_TypeInfo.binder.Types[Release_Confirmation_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}
		public CompanyKind(XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER_PRODUCER,
			Invalid = -1
		}
	}
}
