namespace XmlV2Class.WMS_Reception_Item
{
	/// <summary>
	/// Schema global complex type 'GroupNameType' representation class.
	/// </summary>
	public class GroupNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType (WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_GroupNameType]); } }

		/// <summary>
		/// Creates a wrapper class instance around an existing 'GroupNameType' node. This can be used, amongst other things, to access child nodes.
		/// </summary>
		public GroupNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// initialize optional members
		/// </summary>
		private void instantiateMembers()
		{

		}

		/// <summary>
		/// Gets or sets the text content of the node.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			
			set
			{
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
            	Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new GroupNameType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
