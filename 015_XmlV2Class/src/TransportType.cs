/*
 * Represents the TransportType simple type as a node wrapper with no member accessors. StaticInfo
 * builds a fresh SimpleType descriptor from the binder on every read.
 */
using System.Xml;
using Altova.Types;

namespace XmlV2Class.Transport_Document_Container
{
	public class TransportType : Altova.Xml.TypeBase
	{
		#region Base XML class

		public TransportType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_TransportType]); } }
		#endregion

		/// <summary>
		/// Ordinals run contiguously from 0 to 12; Invalid is -1, outside that range.
		/// </summary>
		public enum EnumValues {
			eAIR = 0,
			eSEA = 1,
			eTRUCK = 2,
			eRAILROADER = 3,
			eRAILROADER_OF_DOUBLE_RAMMER = 4,
			eOTHERS = 5,
			eMAIL = 6,
			eMULTIMODAL = 7,
			eWAGON__RAILROADER = 8,
			ePIPE = 9,
			eCABLES = 10,
			ePIPELINES = 11,
			eUNDECLARED = 12,
			Invalid = -1
		}
	}
}
