/*
 * Wraps an XML element whose only member is the CompanyNumber attribute, reached through a nested
 * accessor object. The constructor first lets TypeBase bind the node. Then instantiateMembers
 * creates the accessor and points it at this wrapper and at the attribute's entry in the binder.
 * Reads, writes, existence checks and removal all act on the owner's Node at the time of the call.
 */
namespace XmlV2Class.GoodsTransferProof
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Xml;
	using Altova.Types;

	public class CompanyType7 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Assigned once by instantiateMembers during construction, so it stays null only until the
		/// constructor has run.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CompanyType7] );
			}
		}
		public CompanyType7 (XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// This must run after base(init) so that the accessor's owner already carries its node
			// when callers use it.
			CompanyNumber = new MemberAttribute_CompanyNumber( this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyType7_altova_CompanyNumber] );
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(IEnumerator inner): base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new CompanyType7((XmlNode)InnerCurrent);
				}
			}
		}
		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					// Reading first finds the attribute on the owner's node and then converts that
					// to a string. Writing hands the owner's node and the member info straight to
					// SetValue.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			/// <summary>
			/// Presence is a plain null check on GetAttribute. Remove detaches the attribute
			/// through the owner as well.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute( info ) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
	}
}
