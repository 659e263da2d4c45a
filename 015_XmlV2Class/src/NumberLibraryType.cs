/*
 * Wraps an XmlNode whose text is read and written as a plain string through one unnamed member in
 * the GoodsTransferProof_TypeInfo binder. Values are not checked against any enumeration. The
 * nested Enumerator wraps each node of an inner sequence as a NumberLibraryType.
 */
using Altova.Xml;
using Altova.TypeInfo;
using System.Collections;
using System.Xml;

namespace XmlV2Class.GoodsTransferProof
{
	public class NumberLibraryType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_NumberLibraryType]);
			}
		}
		
		public NumberLibraryType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers() 
		{
		}
		
		public string Value 
		{
			get
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
		/// <summary>
		/// Hides the inherited Enumerator. Current casts each inner item to XmlNode, so a non-node
		/// item throws InvalidCastException, and every read yields a new wrapper.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
		
			public override object Current
			{
				get
				{
					return new NumberLibraryType((XmlNode)InnerCurrent);
				}
			}
		}
	}

}
