/*
 * Exposes the text of one XML node as a string property, fetching the unnamed member metadata from
 * Yard_Reception_Item_TypeInfo.binder on each get and set and passing it with the node to
 * XmlTreeOperations. Nothing is cached, so every read reflects the node as it is now.
 */
namespace XmlV2Class.Yard_Reception_Item {
	public class AreaType : Altova.Xml.TypeBase {
		#region Static StaticInfo property
		/// <summary>
		/// Each call builds a new ComplexType from the binder's type table entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_AreaType]);
			}
		}
		#endregion Static StaticInfo property
		
		
		public AreaType(System.Xml.XmlNode init)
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
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		#endregion Get/Set methods


		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					// Each item from the inner enumerator is cast to XmlNode and wrapped in a
					// fresh AreaType.
					return new AreaType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
