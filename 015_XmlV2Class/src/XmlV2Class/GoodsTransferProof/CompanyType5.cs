/*
 * Gives typed access to one XML node through accessor objects for one attribute and two repeating
 * child elements, each of which reads and changes the owning node in place. The constructor hands
 * the node to the base class and then builds the three accessors, each bound to this object and to
 * a member descriptor taken from the shared binder's member table. The element accessors wrap
 * every matching child in a new PartModel or anyType object on each call, and the nested
 * Enumerator does the same with CompanyType5 for node sequences. The accessors keep only the owner
 * and the descriptor, so all reads and writes go through the owner's node.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.GoodsTransferProof
{

	#region MemberOf  base class declaration
	
	public partial class CompanyType5 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// A new ComplexType wrapper is built on every read, from the binder's type table entry
			// for this type.
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CompanyType5]); }
		}
		#region MemberOf CompanyNumber

		public XmlV2Class.GoodsTransferProof.CompanyType5.MemberAttribute_CompanyNumber CompanyNumber;
		#endregion
		#region MemberOf PartModel2

		public XmlV2Class.GoodsTransferProof.CompanyType5.MemberElement_PartModel2 PartModel2;
		#endregion
		#region MemberOf Log2

		public XmlV2Class.GoodsTransferProof.CompanyType5.MemberElement_Log2 Log2;
		#endregion
		public CompanyType5(System.Xml.XmlNode init) : base(init)
		{
			
			// The accessors keep a reference to this object rather than to the node, so later
			// calls use whatever node the base constructor stored.
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			#region Instantiate MemberOf CompanyNumber
			this.CompanyNumber = new MemberAttribute_CompanyNumber(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyType5_altova_CompanyNumber]);
			#endregion
			#region Instantiate MemberOf PartModel2
			this.PartModel2 = new MemberElement_PartModel2(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyType5_altova_PartModel2]);
			#endregion
			#region Instantiate MemberOf Log2
			this.Log2 = new MemberElement_Log2(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyType5_altova_Log2]);
			#endregion
		}
		/// <summary>
		/// Turns an enumerator over XML nodes into one that yields CompanyType5 wrappers, which
		/// lets foreach over a node list give typed objects.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Each read of Current casts the inner item to XmlNode and wraps it anew, so
					// two reads give separate objects over the same node, and an item that is not
					// an XmlNode throws InvalidCastException.
					return new CompanyType5(((System.Xml.XmlNode)(InnerCurrent)));
				}
			}
		}
	}
	
	#endregion

	#region CompanyNumber's member class declaration
	
	public partial class CompanyType5
	{
		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
				// The attribute is looked up by the member descriptor, and its text is then
				// converted by the same descriptor.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(
							this.owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(this.owner.Node, this.info, value); }
			}
			
			public bool Exists()
			{
				// The attribute counts as present only when the owner's lookup returns a non-null
				// result.
				return this.owner.GetAttribute(this.info) != null;
			}
			
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
	}
	
	#endregion
	#region PartModel2's member class declaration
	
	public partial class CompanyType5
	{
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// The indexer only forwards to At, and the range of valid indexes is whatever
			/// GetElementAt on the owner accepts.
			/// </summary>
			public XmlV2Class.GoodsTransferProof.PartModel this[int i] { get { return this.At(i); } }
			public XmlV2Class.GoodsTransferProof.PartModel At(int index)
			{
				return new XmlV2Class.GoodsTransferProof.PartModel(this.owner.GetElementAt(this.info, index));
			}
			public XmlV2Class.GoodsTransferProof.PartModel First
			{
				get { return new XmlV2Class.GoodsTransferProof.PartModel(this.owner.GetElementFirst(this.info)); }
			}
			public XmlV2Class.GoodsTransferProof.PartModel Last
			{
				get { return new XmlV2Class.GoodsTransferProof.PartModel(this.owner.GetElementLast(this.info)); }
			}
			public XmlV2Class.GoodsTransferProof.PartModel Append()
			{
				return new XmlV2Class.GoodsTransferProof.PartModel(this.owner.CreateElement(this.info));
			}
			/// <summary>
			/// Exists is worked out from Count, so it counts all matching children rather than
			/// stopping at the first one.
			/// </summary>
			public bool Exists { get { return this.Count > 0; } }
			public int Count { get {
			return this.owner.CountElement(this.info); } }
			public void Remove()
			{
				// Unlike RemoveAt, this call takes only the descriptor and no index.
				this.owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(this.info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Wrapping the node enumerator in PartModel.Enumerator makes foreach yield
				// PartModel objects rather than raw XmlNode items.
				return new XmlV2Class.GoodsTransferProof.PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(
					this.owner.Node, this.info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(this.info); }
			}
		}
	}
	
	#endregion
	#region Log2's member class declaration
	
	public partial class CompanyType5
	{
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Same pattern as PartModel2, but each child is wrapped as xs.anyType, so no specific
			/// content type is applied to these children.
			/// </summary>
			public XmlV2Class.GoodsTransferProof.xs.anyType this[int i] { get { return this.At(i); } }
			public XmlV2Class.GoodsTransferProof.xs.anyType At(int index)
			{
				return new XmlV2Class.GoodsTransferProof.xs.anyType(this.owner.GetElementAt(this.info, index));
			}
			public XmlV2Class.GoodsTransferProof.xs.anyType First
			{
				get { return new XmlV2Class.GoodsTransferProof.xs.anyType(this.owner.GetElementFirst(this.info)); }
			}
			public XmlV2Class.GoodsTransferProof.xs.anyType Last
			{
				get { return new XmlV2Class.GoodsTransferProof.xs.anyType(this.owner.GetElementLast(this.info)); }
			}
			public XmlV2Class.GoodsTransferProof.xs.anyType Append()
			{
				return new XmlV2Class.GoodsTransferProof.xs.anyType(this.owner.CreateElement(this.info));
			}
			/// <summary>
			/// As with PartModel2, this is true exactly when Count is at least one.
			/// </summary>
			public bool Exists { get { return this.Count > 0; } }
			public int Count { get {
			return this.owner.CountElement(this.info); } }
			public void Remove()
			{
				this.owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(this.info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach over this collection yields xs.anyType wrappers built by that type's
				// Enumerator.
				return new XmlV2Class.GoodsTransferProof.xs.anyType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(
					this.owner.Node, this.info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(this.info); }
			}
		}
	}
	#endregion

}
