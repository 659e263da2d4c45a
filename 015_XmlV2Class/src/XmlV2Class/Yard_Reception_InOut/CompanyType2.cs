using System;
using System.Xml;

namespace XmlV2Class.Yard_Reception_InOut
{
	///<summary>Represents an element of type "CompanyType2".</summary>
	public class CompanyType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut.Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut.Yard_Reception_InOut_TypeInfo._altova_ti_altova_CompanyType2]);
			}
		}

		public CompanyType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#region Implementation
		private void instantiateMembers()
		{
			ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, Yard_Reception_InOut.Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut.Yard_Reception_InOut_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Yard_Reception_InOut.Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut.Yard_Reception_InOut_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			Location2 = new MemberElement_Location2(this, Yard_Reception_InOut.Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut.Yard_Reception_InOut_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
			Log2 = new MemberElement_Log2(this, Yard_Reception_InOut.Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut.Yard_Reception_InOut_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new CompanyType2((XmlNode) InnerCurrent); } }
		}
		#endregion Implementation

		#region ParentCompanyNumber accessor
		public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		public class MemberAttribute_ParentCompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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

			/// <summary>
			/// Determines whether this attribute exists.
			/// </summary>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			/// <summary>
			/// Removes the underlying xml representation.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Obtains meta information about this attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		#endregion

		#region CompanyNumber accessor
		public MemberAttribute_CompanyNumber CompanyNumber;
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
			/// Determines whether this attribute exists.
			/// </summary>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			/// <summary>
			/// Removes the underlying xml representation.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Obtains meta information about this attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		#endregion

		#region Location2 accessors
		public MemberElement_Location2 Location2;
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Returns the item at the specified index (zero-based).
			/// </summary>
			public Location this[int i]
			{
				get
				{
					return (At(i));
				}
			}

			/// <summary>
			/// Returns the item at the specified index (zero-based).
			/// </summary>
			public Location At(int index)
			{
				return new Location(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first element.
			/// </summary>
			public Location First
			{
				get
				{
					return new Location(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last element.
			/// </summary>
			public Location Last
			{
				get
				{
					return new Location(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Appends a new item to the end of this list.
			/// </summary>
			public Location Append()
			{
				return new Location(owner.CreateElement(info));
			}


			/// <summary>
			/// Determines whether there is at least one element.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Gets the total number of elements.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Removes all elements of this kind, if any.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the element at the specified index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an enumerator over all elements of this list.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Obtains meta information about this particle.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

		}
		#endregion

		#region Log2 accessors
		public MemberElement_Log2 Log2;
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
			/// Returns the item at the specified index (zero-based).
			/// </summary>
			public Log this[int i]
			{
				get
				{
					return (At(i));
				}
			}

			/// <summary>
			/// Returns the item at the specified index (zero-based).
			/// </summary>
			public Log At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first element.
			/// </summary>
			public Log First
			{
				get
				{
					return new Log(owner.GetElementFirst(info));
				}
			}

			/// <summary>
			/// Returns the last element.
			/// </summary>
			public Log Last
			{
				get
				{
					return new Log(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Appends a new item to the end of this list.
			/// </summary>
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}


			/// <summary>
			/// Determines whether there is at least one element.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Gets the total number of elements.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Removes all elements of this kind, if any.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes the element at the specified index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an enumerator over all elements of this list.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Obtains meta information about this particle.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

		}
		#endregion
	}
}
