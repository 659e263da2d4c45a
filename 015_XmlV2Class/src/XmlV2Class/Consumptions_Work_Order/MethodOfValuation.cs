using System;
using Altova.Xml;

namespace XmlV2Class.Consumptions_Work_Order
{
	#region XML Schema type wrapper class MethodOfValuation

	/// <summary>
	/// This class is used to represent the type "MethodOfValuation".
	/// </summary>
	///
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		#region Static structure information for the XML Object Model

		/// <summary>
		/// Contains introspection information for this XML Object Model.
		/// </summary>
		///
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_MethodOfValuation]);
			}
		}

		#endregion Static structure information for the XML Object Model

		#region Constructor

		/// <summary>
		/// Constructor that initializes the underlying XmlNode object.
		/// </summary>
		/// <param name="init">The value to initialize the underlying XmlNode.</param>
		///
		public MethodOfValuation(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Initializes members of this class.
		/// </summary>
		///
		private void instantiateMembers()
		{
		}

		#endregion Constructor

		public enum EnumValues {
			eTVS = 0,
			eCV = 1,
			eTV = 2,
			eTVI = 3,
			eUPVS = 4,
			eRV = 5,
			eLR = 6,
			Invalid = -1,
		}
	} // end of MethodOfValuation class

	#endregion XML Schema type wrapper class MethodOfValuation
} // end of XmlV2Class.Consumptions_Work_Order namespace
