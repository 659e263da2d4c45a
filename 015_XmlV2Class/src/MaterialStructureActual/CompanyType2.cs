/*
 * Wraps an XML element node as a typed object whose three attributes and two repeating child
 * elements are read and written through small accessor objects. The constructor hands the node to
 * the base type and then builds one accessor per member. Each accessor holds this object as its
 * owner, plus the member's descriptor taken from the shared binder table. Accessors keep no copy
 * of any value: each get or set goes straight to owner.Node, so a change made through one accessor
 * is seen by the others at once. Child elements come back as fresh Location or Log wrappers around
 * the nodes, and the nested Enumerator does the same for CompanyType2 itself.
 */
namespace XmlV2Class.MaterialStructureActual
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Types;

	// generated from CompanyType2
	public class CompanyType2 : Altova.Xml.TypeBase
	{
			

		/// <summary>
		/// These five accessors are assigned only in instantiateMembers, so they stay null until
		/// the constructor has run.
		/// </summary>
		public CompanyType2.MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		public CompanyType2.MemberAttribute_CompanyNumber CompanyNumber;
		public CompanyType2.MemberAttribute_CompanyType7 CompanyType7;
		public CompanyType2.MemberElement_Location2 Location2;
		public CompanyType2.MemberElement_Log2 Log2;
		

		/// <summary>
		/// Builds a new ComplexType on every read, indexing the shared binder's type table with
		/// this type's slot constant.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					MaterialStructureActual_TypeInfo.binder.Types[
						MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyType2
					]
				);
			}
		}
		

		public CompanyType2(System.Xml.XmlNode init) : base(init)
		{
			// Runs after the base constructor has stored the node, so the accessors it creates
			// find a bound owner when they later read owner.Node.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each accessor pairs this instance with the member descriptor at its index in
			// binder.Members, and that descriptor is what locates the attribute or element in the
			// node.
			ParentCompanyNumber = new CompanyType2.MemberAttribute_ParentCompanyNumber(
				this,
				MaterialStructureActual_TypeInfo.binder.Members[
					MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber
				]
			);
			CompanyNumber = new CompanyType2.MemberAttribute_CompanyNumber(
				this,
				MaterialStructureActual_TypeInfo.binder.Members[
					MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber
				]
			);
			CompanyType7 = new CompanyType2.MemberAttribute_CompanyType7(
				this,
				MaterialStructureActual_TypeInfo.binder.Members[
					MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType7
				]
			);
			Location2 = new CompanyType2.MemberElement_Location2(
				this,
				MaterialStructureActual_TypeInfo.binder.Members[
					MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2
				]
			);
			Log2 = new CompanyType2.MemberElement_Log2(
				this,
				MaterialStructureActual_TypeInfo.binder.Members[
					MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2
				]
			);
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Each read of Current wraps the inner node in a new CompanyType2, so two
					// reads at the same position give distinct wrapper objects over one node.
					return new CompanyType2((XmlNode) InnerCurrent);
				}
			}
		}
			
	#region Attributes of CompanyType2
	// Facets for Attribute <b>ParentCompanyNumber</b>				
	public class MemberAttribute_ParentCompanyNumber
	{
		Altova.Xml.TypeBase owner;
		Altova.TypeInfo.MemberInfo info;
	
		public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public string Value
		{
			get
			{
				// Looks up the attribute on the owner's node on every read and converts it to a
				// string using the descriptor, so nothing is cached between reads.
				return Altova.Xml.XmlTreeOperations.CastToString(
					Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), 
					info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		/// <summary>
		/// Returns true exactly when the owner finds the attribute, which lets callers check for a
		/// missing attribute before reading Value.
		/// </summary>
		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}
	
		public Altova.Xml.Meta.Attribute Info
		{
			get { return new Altova.Xml.Meta.Attribute(info); }
		}
		
	}
		
	// Facets for Attribute <b>CompanyNumber</b>				
	public class MemberAttribute_CompanyNumber
	{
		Altova.Xml.TypeBase owner;
		Altova.TypeInfo.MemberInfo info;
	
		public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public string Value
		{
			get
			{
				return Altova.Xml.XmlTreeOperations.CastToString(
					Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), 
					info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}
	
		public Altova.Xml.Meta.Attribute Info
		{
			get { return new Altova.Xml.Meta.Attribute(info); }
		}
		
	}
		
	// Facets for Attribute <b>CompanyType7</b>				
	public class MemberAttribute_CompanyType7
	{
		Altova.Xml.TypeBase owner;
		Altova.TypeInfo.MemberInfo info;
	
		public MemberAttribute_CompanyType7(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public string Value
		{
			get
			{
				return Altova.Xml.XmlTreeOperations.CastToString(
					Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), 
					info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return owner.GetAttribute(info) != null;
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}
	
		public Altova.Xml.Meta.Attribute Info
		{
			get { return new Altova.Xml.Meta.Attribute(info); }
		}
		
		public TypeEntity.EnumValues EnumerationValue
		{
			get
			{
				// Maps the attribute's current string to an index by searching the descriptor's
				// enumeration facets between the bounds 0 and 8, then casts that index to
				// TypeEntity.EnumValues.
				return (TypeEntity.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(
					info, 
					Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), 
						info
					),
					0,
					8
				);
			}
			set
			{
				// Only 0 through 7 are written: value 3 stores facets[3].stringValue as the
				// attribute text, while -1 or 8 throws IndexOutOfRangeException and leaves the
				// node unchanged.
				if ((int) value >= 0 && (int) value < 8)
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		
	}
	#endregion	
	
	#region Elements of CompanyType2
	// Facets for Element <b>Location2</b>			
	public class MemberElement_Location2 : System.Collections.IEnumerable
	{
		Altova.Xml.TypeBase owner;
		Altova.TypeInfo.MemberInfo info;
		
		public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public Location this[int i]
		{
			get { return At(i); }
		}
				
		public Location At(int index)
		{
			// Returns a new Location wrapper over the child node the owner picks at that index;
			// the indexer above delegates here.
			return new Location(owner.GetElementAt(info, index));
		}
		
		public Location First
		{
			get { return new Location(owner.GetElementFirst(info)); }
		}

		public Location Last
		{
			get { return new Location(owner.GetElementLast(info)); }
		}

		/// <summary>
		/// Creates a new child element on the owner's node and returns it wrapped, ready for its
		/// own members to be filled.
		/// </summary>
		public Location Append()
		{
			return new Location(owner.CreateElement(info));
		}
		
		public bool Exists
		{
			// Counts the matching children on every call, so checking Exists costs as much as
			// reading Count.
			get { return this.Count > 0; }
		}
		
		public int Count
		{
			get { return owner.CountElement(info); }
		}
		
		public void Remove()
		{
			owner.RemoveElement(info);
		}

		public void RemoveAt(int index)
		{
			owner.RemoveElementAt(info, index);
		}
		
		public IEnumerator GetEnumerator()
		{
		  // Iteration walks the child nodes GetElements finds at the time of the call and wraps
		  // each one in a new Location through Location.Enumerator.
		  return new Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}

		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}
		
	// Facets for Element <b>Log2</b>			
	public class MemberElement_Log2 : System.Collections.IEnumerable
	{
		Altova.Xml.TypeBase owner;
		Altova.TypeInfo.MemberInfo info;
		
		public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public Log this[int i]
		{
			get { return At(i); }
		}
				
		public Log At(int index)
		{
			return new Log(owner.GetElementAt(info, index));
		}
		
		public Log First
		{
			get { return new Log(owner.GetElementFirst(info)); }
		}

		public Log Last
		{
			get { return new Log(owner.GetElementLast(info)); }
		}

		public Log Append()
		{
			// Follows the same pattern as Location2.Append, but wraps the created child as a Log.
			return new Log(owner.CreateElement(info));
		}
		
		public bool Exists
		{
			get { return this.Count > 0; }
		}
		
		public int Count
		{
			get { return owner.CountElement(info); }
		}
		
		public void Remove()
		{
			owner.RemoveElement(info);
		}

		public void RemoveAt(int index)
		{
			// Unlike Remove, this passes an index, so the owner removes a single Log child at that
			// position.
			owner.RemoveElementAt(info, index);
		}
		
		public IEnumerator GetEnumerator()
		{
		  // Each step yields a new Log wrapper that Log.Enumerator builds from the node
		  // GetElements returned.
		  return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}

		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}
	#endregion

	}	
}
