/*
 * Wraps one XML node and exposes its text as a string through a single member entry in the shared
 * binder. The nested Enumerator turns each XmlNode of an inner sequence into an ISOStateType.
 */
namespace XmlV2Class.GoodsTransferProof
{
	using System.Xml;
	using System.Collections;
	using Altova.Xml;

	public class ISOStateType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType descriptor from the binder's type table on every read.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ISOStateType] );
			}
		}
		public ISOStateType (XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Both accessors look up the same member entry, so a write lands where the getter reads.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(IEnumerator inner): base(inner)
			{
			}

			/// <summary>
			/// Wraps the inner item in a new instance on each access; a non-XmlNode item makes the
			/// cast throw InvalidCastException.
			/// </summary>
			public override object Current
			{
				get
				{
					return new ISOStateType((XmlNode)InnerCurrent);
				}
			}
		}


	}
}
