/*
 * Wraps an XML node and exposes one attribute, CompanyNumber, and two repeatable child elements,
 * PartModel2 and Log2, through member objects. The constructor hands the node to TypeBase and then
 * builds each member object from the owner and a MemberInfo looked up by index in the binder's
 * Members table. StaticInfo looks up this type's entry in the binder's Types table in the same
 * way. The member objects keep only the owner and the MemberInfo and pass every read, write, count
 * and removal to the owner's node at call time, so they always reflect the current XML.
 */
using System;
using Altova.Xml;
using Altova.Xml.XPath;

namespace XmlV2Class.WMS_Reception_Item
{
	#region CompanyType5 class 
	public class CompanyType5 : Altova.Xml.TypeBase
	{
		#region Constructors and helpers

		/// <summary>
		/// A new ComplexType wrapper is built on every get, so two reads give distinct objects over
		/// the same type entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[ (int)XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_CompanyType5] ); 
			}
		}

		/// <summary>
		/// The members are created only after base(init) has stored the node, because every member
		/// accessor reads owner.Node. The public member fields stay null until instantiateMembers
		/// runs.
		/// </summary>
		public CompanyType5(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each index into binder.Members picks the metadata for one member, and FindAttribute,
			// GetElementAt and the other owner calls use that metadata to match XML nodes.
			// Swapping two indices would bind a member to the wrong attribute or element.
			CompanyNumber = new MemberAttribute_CompanyNumber( this as Altova.Xml.TypeBase, XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[ (int)XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_CompanyType5_altova_CompanyNumber]  );
			PartModel2 = new MemberElement_PartModel2( this as Altova.Xml.TypeBase, XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[ (int)XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_CompanyType5_altova_PartModel2]  );
			Log2 = new MemberElement_Log2( this as Altova.Xml.TypeBase, XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[ (int)XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_CompanyType5_altova_Log2]  );
		}

		#endregion // Constructors and helpers		
		#region Base type enumerator class
		/// <summary>
		/// Turns each item of the inner enumerator into a fresh CompanyType5. The cast to XmlNode
		/// throws if an item is of another type.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.CompanyType5( (System.Xml.XmlNode) InnerCurrent);
				}
			}
		} // class Enumerator

		#endregion // Base type enumerator class
		#region CompanyNumber accessor methods

		public MemberAttribute_CompanyNumber CompanyNumber;

		/// <summary>
		/// Represents the CompanyNumber attribute
		/// </summary>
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
				get
				{
					// FindAttribute locates the attribute on the owner's node, and CastToString
					// converts it using the same member info.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info), info);
				}
				
				set
				{
					// The setter writes through the owner's current node, so nothing is cached in
					// this object.
					Altova.Xml.XmlTreeOperations.SetValue( this.owner.Node, info, value);
				}
			}

			
			/// <summary>
			/// The attribute is present exactly when GetAttribute returns a non-null XmlAttribute.
			/// </summary>
			public bool Exists()
			{
				System.Xml.XmlAttribute xmlAttr = this.owner.GetAttribute(info);
				return xmlAttr != null;
			}

			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}

			
		} // MemberAttribute_CompanyNumber

		#endregion // CompanyNumber accessor methods
		#region PartModel2 accessor methods

		public MemberElement_PartModel2 PartModel2;

		/// <summary>
		/// Represents the PartModel2 element
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			#region Constructors
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion

			public PartModel this[int i] 
			{
				get
				{
					return At(i);
				}
			}
			
            public PartModel At(Int32 index)
			{

				// Each call wraps the node returned for that position in a new PartModel. How an
				// index out of range is handled is left to GetElementAt.
				return new PartModel ( this.owner.GetElementAt(this.info, index) );
			}

			public PartModel First
			{
				get
				{
                    return new PartModel(this.owner.GetElementFirst(this.info));
				}
			}
			public PartModel Last
			{
				get
				{
                    return new PartModel(this.owner.GetElementLast(this.info));
				}
			}

			public PartModel Append()
			{

				// The new element is created under the owner first and then returned wrapped, so
				// callers fill in its content after appending.
				return new PartModel( this.owner.CreateElement(this.info));

			}

			public bool Exists
			{
				get
				{
					// Exists is derived from Count, so every call recounts the matching elements.
					// For example, a Count of 0 gives false.
					return this.Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return this.owner.CountElement(this.info);
				}
			}


			public void Remove()
			{
				this.owner.RemoveElement(this.info);
			}

			/// <summary>
			/// Removes a single element by position, whereas Remove hands the whole member to
			/// RemoveElement.
			/// </summary>
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// The matching elements are collected from the owner's node, and each one is
				// wrapped as a PartModel only when the enumerator reaches it.
				return new PartModel.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator() );
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				}
			}
		}
		#endregion // PartModel2 accessor methods
		#region Log2 accessor methods

		public MemberElement_Log2 Log2;

		/// <summary>
		/// Represents the Log2 element
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			#region Constructors
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion

			/// <summary>
			/// Log2 items are exposed as xs.anyType wrappers, so their content is not tied to a
			/// more specific generated type.
			/// </summary>
			public XmlV2Class.WMS_Reception_Item.xs.anyType this[int i] 
			{
				get
				{
					return At(i);
				}
			}
			
            public XmlV2Class.WMS_Reception_Item.xs.anyType At(Int32 index)
			{

				return new XmlV2Class.WMS_Reception_Item.xs.anyType ( this.owner.GetElementAt(this.info, index) );
			}

			public XmlV2Class.WMS_Reception_Item.xs.anyType First
			{
				get
				{
                    return new XmlV2Class.WMS_Reception_Item.xs.anyType(this.owner.GetElementFirst(this.info));
				}
			}
			public XmlV2Class.WMS_Reception_Item.xs.anyType Last
			{
				get
				{
                    return new XmlV2Class.WMS_Reception_Item.xs.anyType(this.owner.GetElementLast(this.info));
				}
			}

			public XmlV2Class.WMS_Reception_Item.xs.anyType Append()
			{

				// As with PartModel2, the element is created under the owner before it is wrapped
				// and returned.
				return new XmlV2Class.WMS_Reception_Item.xs.anyType( this.owner.CreateElement(this.info));

			}

			public bool Exists
			{
				get
				{
					return this.Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return this.owner.CountElement(this.info);
				}
			}


			public void Remove()
			{
				this.owner.RemoveElement(this.info);
			}

			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Each enumerated Log2 node is wrapped by the xs.anyType enumerator at the moment
				// it is reached.
				return new XmlV2Class.WMS_Reception_Item.xs.anyType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator() );
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				}
			}
		}
		#endregion // Log2 accessor methods		
	} // CompanyType5
	#endregion // CompanyType5 class
} // namespace XmlV2Class.WMS_Reception_Item
