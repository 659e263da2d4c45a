using System;
using Altova.Xml;

namespace XmlV2Class.Consumptions_Work_Order
{
	#region XML Schema type wrapper class OrderClassification

	/// <summary>
	/// This class is used to represent the type "OrderClassification".
	/// </summary>
	///
	public class OrderClassification : Altova.Xml.TypeBase
	{
		#region Static structure information for the XML Object Model

		/// <summary>
		/// Contains introspection information for this XML Object Model.
		/// </summary>
		///
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}

		#endregion Static structure information for the XML Object Model

		#region Constructor

		/// <summary>
		/// Constructor that initializes the underlying XmlNode object.
		/// </summary>
		/// <param name="init">The value to initialize the underlying XmlNode.</param>
		///
		public OrderClassification(System.Xml.XmlNode init) : base(init)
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
			eM = 0,
			eS = 1,
			Invalid = -1,
		}
	} // end of OrderClassification class

	#endregion XML Schema type wrapper class OrderClassification
} // end of XmlV2Class.Consumptions_Work_Order namespace
