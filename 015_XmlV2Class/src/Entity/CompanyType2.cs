/*
 * Wraps an XmlNode as CompanyType2 and exposes three attributes and two repeating child elements
 * through small container objects. The constructor's call to instantiateMembers creates each
 * container with this object as owner and its MemberInfo from Entity_TypeInfo.binder. Until that
 * call finishes, the public member fields are null. Attribute containers read through
 * XmlTreeOperations and test or remove through the owner. Element containers forward counting,
 * indexing, appending and removal to owner methods keyed by their MemberInfo, and wrap the
 * returned nodes as Location or Log.
 */
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class
{
	namespace Entity
	{
		public class CompanyType2 : TypeBase
		{
			public static global::Altova.Xml.Meta.ComplexType StaticInfo
			{
				get {
					return new global::Altova.Xml.Meta.ComplexType(Entity.Entity_TypeInfo.binder.Types[Entity.Entity_TypeInfo._altova_ti_altova_CompanyType2]);
				}
			}
		
			#region Constructors and Factories
		
			public CompanyType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
		
			#endregion
		
			/// <summary>
			/// Runs once, from the constructor. Each container holds only this owner and its own
			/// MemberInfo and shares no state with the others, so a new member needs one line here
			/// and one field below.
			/// </summary>
			private void instantiateMembers()
			{
				ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, Entity.Entity_TypeInfo.binder.Members[Entity.Entity_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
				CompanyNumber = new MemberAttribute_CompanyNumber(this, Entity.Entity_TypeInfo.binder.Members[Entity.Entity_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
				CompanyType3 = new MemberAttribute_CompanyType3(this, Entity.Entity_TypeInfo.binder.Members[Entity.Entity_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType3]);
				Location2 = new MemberElement_Location2(this, Entity.Entity_TypeInfo.binder.Members[Entity.Entity_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
				Log2 = new MemberElement_Log2(this, Entity.Entity_TypeInfo.binder.Members[Entity.Entity_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
			}
		
			// Attribute Container for ParentCompanyNumber
			public class MemberAttribute_ParentCompanyNumber
			{
				/// <summary>
				/// This is the wrapper whose Node is read and whose GetAttribute and
				/// RemoveAttribute are called. Both fields are set only by the constructor.
				/// </summary>
				private TypeBase owner;
				private MemberInfo info;
		
				public MemberAttribute_ParentCompanyNumber(TypeBase owner, MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
		
				//Value property
				public string Value
				{
					// Reading first locates the attribute node with FindAttribute, then casts that
					// node to a string with the member's type info. Writing instead passes the
					// owner's node itself to SetValue along with the member info.
					get {
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set {
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				
				//Exists method
				public bool Exists()
				{
					// Presence depends only on GetAttribute returning non-null, not on the
					// FindAttribute path that the Value getter uses.
					return owner.GetAttribute(info) != null;
				}
				
				//Remove method
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
		
				/// <summary>
				/// A new Attribute descriptor is created on every read, so two reads are never the
				/// same object by reference.
				/// </summary>
				public Altova.Xml.Meta.Attribute Info {
					get {
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
				
			}
			
		
			// Attribute Container for CompanyNumber
			public class MemberAttribute_CompanyNumber
			{
				private TypeBase owner;
				private MemberInfo info;
		
				public MemberAttribute_CompanyNumber(TypeBase owner, MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
		
				//Value property
				public string Value
				{
					get {
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set {
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				
				//Exists method
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				//Remove method
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
		
				public Altova.Xml.Meta.Attribute Info {
					get {
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
				
			}
			
		
			// Attribute Container for CompanyType3
			public class MemberAttribute_CompanyType3
			{
				private TypeBase owner;
				private MemberInfo info;
		
				public MemberAttribute_CompanyType3(TypeBase owner, MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
		
				//Value property
				public string Value
				{
					get {
						// This is the same read path as the other attribute containers.
						// EnumerationValue below reads the text the same way before mapping it to
						// an index.
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set {
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}
				
				//Exists method
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				//Remove method
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}
		
				public Altova.Xml.Meta.Attribute Info {
					get {
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
				
				/// <summary>
				/// The getter passes the attribute text and the bounds 0 and 8 to
				/// GetEnumerationIndex and casts the result to TypeEntity.EnumValues. Together with
				/// the setter's check, this covers facet positions 0 through 7 of the member's data
				/// type.
				/// </summary>
				public TypeEntity.EnumValues EnumerationValue
				{
					get {
						return (TypeEntity.EnumValues)GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8);
					}
					set {
						// Only positions 0 to 7 are written. For example, value 2 writes
						// facets[2].stringValue as the attribute text, while 8 or a negative value
						// throws IndexOutOfRangeException before anything is written.
						if (value >= 0 && (int)value < 8)
							XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
						else throw new System.IndexOutOfRangeException();
					}
				}
			}
			
		
			// Container for child element Location2
			public class MemberElement_Location2 : System.Collections.IEnumerable
			{
				/// <summary>
				/// Every operation below forwards to this owner together with the Location2
				/// MemberInfo. The container itself keeps no element state.
				/// </summary>
				private TypeBase owner;
				private MemberInfo info;
		
				public MemberElement_Location2(TypeBase owner, MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
		
				/// <summary>
				/// The indexer is shorthand for At, so both accept the same indices and behave the
				/// same way for an index that does not exist.
				/// </summary>
				public Location this[int i]
				{
					get {
						return At(i);
					}
				}
				
				/// <summary>
				/// Each call wraps whatever node GetElementAt returns in a new Location. No
				/// wrappers are cached between calls.
				/// </summary>
				public Location At(int index)
				{
					return new Location(owner.GetElementAt(info, index));
				}
		
				public Location First
				{
					get {
						return new Location(owner.GetElementFirst(info));
					}
				}
				public Location Last
				{
					get {
						return new Location(owner.GetElementLast(info));
					}
				}
				
				/// <summary>
				/// The new child is created through the owner and returned already wrapped, so its
				/// content can be set on the result directly.
				/// </summary>
				public Location Append()
				{
					return new Location(owner.CreateElement(info));
				}
				
				/// <summary>
				/// Exists goes through Count, so each read asks the owner to count the children
				/// again.
				/// </summary>
				public bool Exists
				{
					get { return Count > 0; }
				}
				
				public int Count
				{
					get {
						return owner.CountElement(info);
					}
				}
				
				public void Remove()
				{
					owner.RemoveElement(info);
				}
				
				public void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}
				
				// MemberElement_Location2 Enumerator
				public System.Collections.IEnumerator GetEnumerator()
				{
					// GetElements is called with the owner's node when enumeration starts. The
					// resulting enumerator is wrapped so that its items come out through
					// Location's enumerator.
					return new Location.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
				
		
				public Altova.Xml.Meta.Element Info {
					get {
						return new Altova.Xml.Meta.Element(info);
					}
				}
			}
		
			// Container for child element Log2
			public class MemberElement_Log2 : System.Collections.IEnumerable
			{
				/// <summary>
				/// This container mirrors the Location2 container member for member. It forwards to
				/// this owner with the Log2 MemberInfo and wraps nodes as Log instead of Location.
				/// </summary>
				private TypeBase owner;
				private MemberInfo info;
		
				public MemberElement_Log2(TypeBase owner, MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
		
				public Log this[int i]
				{
					get {
						return At(i);
					}
				}
				
				public Log At(int index)
				{
					return new Log(owner.GetElementAt(info, index));
				}
		
				public Log First
				{
					get {
						return new Log(owner.GetElementFirst(info));
					}
				}
				public Log Last
				{
					get {
						return new Log(owner.GetElementLast(info));
					}
				}
				
				public Log Append()
				{
					return new Log(owner.CreateElement(info));
				}
				
				public bool Exists
				{
					get { return Count > 0; }
				}
				
				public int Count
				{
					get {
						return owner.CountElement(info);
					}
				}
				
				public void Remove()
				{
					owner.RemoveElement(info);
				}
				
				public void RemoveAt(int index)
				{
					owner.RemoveElementAt(info, index);
				}
				
				// MemberElement_Log2 Enumerator
				public System.Collections.IEnumerator GetEnumerator()
				{
					return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
				
		
				public Altova.Xml.Meta.Element Info {
					get {
						return new Altova.Xml.Meta.Element(info);
					}
				}
			}
		
		
		
			// Member Properties
		
			public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
			/// <summary>
			/// These fields are public and can be reassigned. Only instantiateMembers fills them,
			/// and replacing one changes how that member is reached through this wrapper.
			/// </summary>
			public MemberAttribute_CompanyNumber CompanyNumber;
			public MemberAttribute_CompanyType3 CompanyType3;
			public MemberElement_Location2 Location2;
			public MemberElement_Log2 Log2;
			
			#region Enumerator 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}
		
				/// <summary>
				/// Each CompanyType2 built here runs its own instantiateMembers, so every
				/// enumerated item gets its own set of member containers.
				/// </summary>
				public override object Current {
					get { return new CompanyType2((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			#endregion
			
		}
	}
}
