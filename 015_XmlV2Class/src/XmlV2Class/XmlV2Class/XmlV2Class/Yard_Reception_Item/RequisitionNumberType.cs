/*
 * Treats one XML node's text as a string property, looking up the unnamed member metadata in
 * Yard_Reception_Item_TypeInfo.binder on each get and set and delegating the conversion and write
 * to XmlTreeOperations. No state is cached, so the node always holds the current value.
 */
namespace XmlV2Class.Yard_Reception_Item {
	public class RequisitionNumberType : Altova.Xml.TypeBase {
		#region Static StaticInfo property
		/// <summary>
		/// Each access wraps the binder's type table entry in a new ComplexType.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_RequisitionNumberType]);
			}
		}
		#endregion Static StaticInfo property
		
		
		public RequisitionNumberType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		#region Member instatiation
		private void instantiateMembers() {
		}
		#endregion Member instatiation
	

		#region Get/Set methods
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				// The setter hands the same metadata to SetValue, which writes the string into
				// this node.
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion Get/Set methods


		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					// Wraps each enumerated node in a new RequisitionNumberType after casting it
					// to XmlNode.
					return new RequisitionNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
