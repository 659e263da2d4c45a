using System;
using Altova.Xml;

namespace XmlV2Class.Consumptions_Work_Order
{
	#region XML Schema type wrapper class OtherInstances

	/// <summary>
	/// This class is used to represent the type "OtherInstances".
	/// </summary>
	///
	public class OtherInstances : Altova.Xml.TypeBase
	{
		#region Static structure information for the XML Object Model

		/// <summary>
		/// Contains introspection information for this XML Object Model.
		/// </summary>
		///
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}

		#endregion Static structure information for the XML Object Model

		#region Constructor

		/// <summary>
		/// Constructor that initializes the underlying XmlNode object.
		/// </summary>
		/// <param name="init">The value to initialize the underlying XmlNode.</param>
		///
		public OtherInstances(System.Xml.XmlNode init) : base(init)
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
			eACU = 0,
			eDMI = 1,
			eFGM = 2,
			eIM = 3,
			eN_A = 4,
			Invalid = -1,
		}
	} // end of OtherInstances class

	#endregion XML Schema type wrapper class OtherInstances
} // end of XmlV2Class.Consumptions_Work_Order namespace
