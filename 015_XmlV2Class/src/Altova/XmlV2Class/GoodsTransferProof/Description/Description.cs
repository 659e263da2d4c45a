using Altova.Types;
using System.Collections.Generic;

namespace XmlV2Class.GoodsTransferProof
{
	public class Description : Altova.Xml.TypeBase
	{
	
		public Description.MemberAttribute_DisplayDescription DisplayDescription;
		public Description.MemberAttribute_Culture Culture;
	
		/// Returns the static type information for this type
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			 get {
				return new Altova.Xml.Meta.ComplexType( GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_Description] );
			}
		}
     
		/// Create a new Description at the given position with default namespace
		public Description(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			DisplayDescription = new Description.MemberAttribute_DisplayDescription( this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription] );
			Culture = new Description.MemberAttribute_Culture( this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_Description_altova_Culture] );

		}
		  
		/// Set the current xsi:type information to this type
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "Description", "" ) );
		}
		


		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base( inner )
			{
			
			}
			
			public override object Current
			{
				get
				{
					return new Description((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// Returns the Attribute as a string
			public string Value
			{
				get {	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// Exists returns true if the attribute is present, false otherwise.
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			/// Removes the attribute when it exists.
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}

			//Meta Data info

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute( info );}
			}


		}
		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// Returns the Attribute as a string
			public string Value
			{
				get {	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// Exists returns true if the attribute is present, false otherwise.
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			/// Removes the attribute when it exists.
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}

			//Meta Data info

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute( info );}
			}


		}
	}
}
