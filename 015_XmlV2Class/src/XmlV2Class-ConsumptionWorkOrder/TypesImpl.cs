using System;
using System.Collections;
using System.Xml;

using Altova.Xml;

namespace XmlV2Class
{
	namespace Consumptions_Work_Order
	{
		namespace xs
		{
			/// <summary>
			/// Represents XML Schema simple type ENTITIES
			/// </summary>
			public class ENTITIES : TypeBase
			{
				// static type object
                public static new Altova.Xml.Meta.SimpleType StaticInfo
                {
                    get
                    {
                        return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_xs_altova_ENTITIES]);
                    }
                }

                #region Constructors and instance init function

				/// <summary>Create a new ENTITIES object wrapping an existing XML element</summary>
				/// <param name="init">A XmlNode object that serves as the init for the new object</param>
				public ENTITIES(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
				private void instantiateMembers()
				{
				}
				#endregion // Constructors 
			}
			/// <summary>
			/// Represents XML Schema simple type ENTITY
			/// </summary>
			public class ENTITY : TypeBase
			{
				// static type object
                public static new Altova.Xml.Meta.SimpleType StaticInfo
                {
                    get
                    {
                        return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_xs_altova_ENTITY]);
                    }
                }

                #region Constructors and instance init function

				/// <summary>Create a new ENTITY object wrapping an existing XML element</summary>
				/// <param name="init">A XmlNode object that serves as the init for the new object</param>
				public ENTITY(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
				private void instantiateMembers()
				{
				}
				#endregion // Constructors 
			}
		}
		/// <summary>
		/// Represents XML Schema complex type PartsEquivalentType
		/// </summary>
		public class PartsEquivalentType : TypeBase
		{
			#region Element accessors

            public class MemberElement_PartNumber : System.Collections.IEnumerable
            {
                Altova.Xml.TypeBase owner;
                Altova.TypeInfo.MemberInfo info;

                public MemberElement_PartNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
                {
                    this.owner = owner;
                    this.info = info;
                }

                #region Array access
                /// <summary>Return the i-th element in the sequence.</summary>
                public XmlV2Class.Consumptions_Work_Order.xs.stringType this[int i] { get { return At(i); } }
                /// <summary>Return the element at the specified index in the sequence.</summary>
                public XmlV2Class.Consumptions_Work_Order.xs.stringType At(int index)
                {
                    return new XmlV2Class.Consumptions_Work_Order.xs.stringType(owner.GetElementAt(info, index));
                }
                /// <summary>Return the first element in the sequence.</summary>
                public XmlV2Class.Consumptions_Work_Order.xs.stringType First { get { return new XmlV2Class.Consumptions_Work_Order.xs.stringType(owner.GetElementFirst(info)); } }
                /// <summary>Return the last element in the sequence.</summary>
                public XmlV2Class.Consumptions_Work_Order.xs.stringType Last { get { return new XmlV2Class.Consumptions_Work_Order.xs.stringType(owner.GetElementLast(info)); } }
                /// <summary>Append a new element to the end of the sequence.</summary>
                public XmlV2Class.Consumptions_Work_Order.xs.stringType Append()
                {
                    return new XmlV2Class.Consumptions_Work_Order.xs.stringType(owner.CreateElement(info));
                }
                /// <summary>True if the sequence contains at least one element.</summary>
                public bool Exists { get { return Count > 0; } }
                /// <summary>Number of elements in the sequence.</summary>
                public int Count { get { return owner.CountElement(info); } }
                /// <summary>Remove the last element in the sequence.</summary>
                public void Remove() { owner.RemoveElement(info); }
                /// <summary>Remove the element at the index position.</summary>
                public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
                #endregion
                #region IEnumerable Members

                /// <summary>返回用于枚举 MemberElement_PartNumber 集合的枚举数。</summary>
                public System.Collections.IEnumerator GetEnumerator()
                {
                    return new XmlV2Class.Consumptions_Work_Order.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
                }

                #endregion
				
				/// <summary>Generic meta info about the element.</summary>
				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(this.info); } }
            }
            #endregion // Element accessors

            public MemberElement_PartNumber PartNumber;


			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_PartsEquivalentType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new PartsEquivalentType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public PartsEquivalentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
				PartNumber = new MemberElement_PartNumber(this, Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_PartsEquivalentType_altova_PartNumber]);
			}
				
			#endregion // Constructors 
			
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new PartsEquivalentType((System.Xml.XmlNode)InnerCurrent); } }
			}

			#region Substitutions
			#endregion // Substitutions
		}
		
		/// <summary>
		/// Represents XML Schema complex type LogTextType
		/// </summary>
		public class LogTextType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_LogTextType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new LogTextType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public LogTextType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new LogTextType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema simple type LogTextType
		/// </summary>
		public class LogTextType2 : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_LogTextType2]);
				}
			}

            #region Constructors and instance init function

			/// <summary>Create a new LogTextType2 object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public LogTextType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
		}
		/// <summary>
		/// Represents XML Schema complex type CompanyPartNumberType2
		/// </summary>
		public class CompanyPartNumberType2 : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_CompanyPartNumberType2]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new CompanyPartNumberType2 object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public CompanyPartNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new CompanyPartNumberType2((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_CompanyPartNumberType2_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_CompanyPartNumberType2_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema simple type CompanyPartNumberType2
		/// </summary>
		public class CompanyPartNumberType3 : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
				}
			}

            #region Constructors and instance init function

			/// <summary>Create a new CompanyPartNumberType3 object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public CompanyPartNumberType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
		}
		/// <summary>
		/// Represents XML Schema complex type ItemTypeType
		/// </summary>
		public class ItemTypeType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ItemTypeType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new ItemTypeType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public ItemTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new ItemTypeType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public enum EnumValues {eP = 0, eM = 1, Invalid = -1};
			public ItemTypeType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];

					return (ItemTypeType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 0, 2);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];

					if ((int)value >= 0 && (int)value < 2)
						XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema complex type ISOCountryType
		/// </summary>
		public class ISOCountryType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ISOCountryType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new ISOCountryType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public ISOCountryType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new ISOCountryType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema simple type ISOCountryType2
		/// </summary>
		public class ISOCountryType2 : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ISOCountryType2]);
				}
			}

            #region Constructors and instance init function

			/// <summary>Create a new ISOCountryType2 object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public ISOCountryType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
		}
		/// <summary>
		/// Represents XML Schema complex type HTSPlantType
		/// </summary>
		public class HTSPlantType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_HTSPlantType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new HTSPlantType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public HTSPlantType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new HTSPlantType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema simple type HTSPlantType2
		/// </summary>
		public class HTSPlantType2 : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_HTSPlantType2]);
				}
			}

            #region Constructors and instance init function

			/// <summary>Create a new HTSPlantType2 object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public HTSPlantType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
		}
		/// <summary>
		/// Represents XML Schema complex type TypeOfMaterialType
		/// </summary>
		public class TypeOfMaterialType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new TypeOfMaterialType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public TypeOfMaterialType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new TypeOfMaterialType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public enum EnumValues {eFERT = 0, eHALB = 1, eZERS = 2, eZFHM = 3, eZHIB = 4, eZROH = 5, Invalid = -1};
			public TypeOfMaterialType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];

					return (TypeOfMaterialType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 0, 6);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];

					if ((int)value >= 0 && (int)value < 6)
						XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema complex type SerialNumberType
		/// </summary>
		public class SerialNumberType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_SerialNumberType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new SerialNumberType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public SerialNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new SerialNumberType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema simple type SerialNumberType2
		/// </summary>
		public class SerialNumberType2 : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_SerialNumberType2]);
				}
			}

            #region Constructors and instance init function

			/// <summary>Create a new SerialNumberType2 object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public SerialNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
		}
		/// <summary>
		/// Represents XML Schema complex type ProjectNameType
		/// </summary>
		public class ProjectNameType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ProjectNameType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new ProjectNameType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public ProjectNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new ProjectNameType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema simple type ProjectNameType2
		/// </summary>
		public class ProjectNameType2 : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ProjectNameType2]);
				}
			}

            #region Constructors and instance init function

			/// <summary>Create a new ProjectNameType2 object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public ProjectNameType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
		}
		/// <summary>
		/// Represents XML Schema complex type GroupNameType
		/// </summary>
		public class GroupNameType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_GroupNameType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new GroupNameType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public GroupNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new GroupNameType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema simple type GroupNameType2
		/// </summary>
		public class GroupNameType2 : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_GroupNameType2]);
				}
			}

            #region Constructors and instance init function

			/// <summary>Create a new GroupNameType2 object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public GroupNameType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
		}
		/// <summary>
		/// Represents XML Schema complex type FamilyNameType
		/// </summary>
		public class FamilyNameType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_FamilyNameType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new FamilyNameType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public FamilyNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new FamilyNameType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema simple type FamilyNameType2
		/// </summary>
		public class FamilyNameType2 : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_FamilyNameType2]);
				}
			}

            #region Constructors and instance init function

			/// <summary>Create a new FamilyNameType2 object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public FamilyNameType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
		}
		/// <summary>
		/// Represents XML Schema complex type CriticalLevelType
		/// </summary>
		public class CriticalLevelType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_CriticalLevelType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new CriticalLevelType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public CriticalLevelType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new CriticalLevelType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema simple type CriticalLevelType2
		/// </summary>
		public class CriticalLevelType2 : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_CriticalLevelType2]);
				}
			}

            #region Constructors and instance init function

			/// <summary>Create a new CriticalLevelType2 object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public CriticalLevelType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
		}
		/// <summary>
		/// Represents XML Schema complex type ToleranceType
		/// </summary>
		public class ToleranceType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ToleranceType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new ToleranceType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public ToleranceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new ToleranceType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			#endregion //restriction base.
		}
		/// <summary>
		/// Represents XML Schema simple type ToleranceType2
		/// </summary>
		public class ToleranceType2 : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_ToleranceType2]);
				}
			}

            #region Constructors and instance init function

			/// <summary>Create a new ToleranceType2 object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public ToleranceType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
		}
		/// <summary>
		/// Represents XML Schema complex type LogMessageType
		/// </summary>
		public class LogMessageType : TypeBase
		{
			// static type object
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Consumptions_Work_Order_TypeInfo.binder.Types[Consumptions_Work_Order_TypeInfo._altova_ti_altova_LogMessageType]);
				}
			}
			#region Constructors and instance init function
			
			/// <summary>Create a new LogMessageType object wrapping an existing XML element</summary>
			/// <param name="init">A XmlNode object that serves as the init for the new object</param>
			public LogMessageType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
				
			private void instantiateMembers()
			{
			}
				
			#endregion // Constructors 
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner): base(inner) { }
				public override object Current { get { return new LogMessageType((System.Xml.XmlNode)InnerCurrent); } }
			}
			
			#region Restriction base
			public enum EnumValues {eERROR = 0, eOK = 1, eUSER_PASSWORD_NOT_AUTHORIZED = 2, eXML_NOT_VALID = 3, Invalid = -1};
			public LogMessageType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];

					return (LogMessageType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 0, 4);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];

					if ((int)value >= 0 && (int)value < 4)
						XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					return XmlTreeOperations.CastToString(this.Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Consumptions_Work_Order_TypeInfo.binder.Members[Consumptions_Work_Order_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					XmlTreeOperations.SetValue(this.Node, mi, value);
				}
			}
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
			}
			#endregion //restriction base.
		}
	}
	#region Root Element declarations
	#endregion
}
