using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;
using XmlV2Class;

namespace XmlV2Class
{
	namespace Package
	{
		/// <summary>
		/// Represents the XML element's type 'ItemType'.
		/// </summary>
		public class ItemTypeType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_ItemTypeType]);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)
				{
				}
				public override System.Object Current
				{
					get
					{
						return									new ItemTypeType((XmlNode) InnerCurrent);

					}
				} // Current
			};



			/// Initializes a new instance of the <see cref="ItemTypeType" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public ItemTypeType(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}

			/// <summary>
			/// The restriction enumeration values on ItemTypeType
			/// </summary>
			public enum EnumValues
			{
				/// <summary>
				/// Represents the XML enumeration value 'P'.
				/// </summary>
				eP = 0,

				/// <summary>
				/// Represents the XML enumeration value 'M'.
				/// </summary>
				eM = 1,

				Invalid = -1
			}

			/// <summary>
			/// Gets or sets the value of the EnumerationValue property as enum for the underlying XML.
			/// </summary>
			public EnumValues EnumerationValue
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					if (value >= 0 && (int)value < 2)
						XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			} // EnumerationValue

			/// <summary>
			/// Represents the XML element that contains the XML data.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			} // Value

			/// <summary>
			/// Sets the xsi:type attribute to the appropriate value for this type.
			/// </summary>
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
			} // SetXsiType
		}; // ItemTypeType

		/// <summary>
		/// Represents the XML element's type 'ISOCountryType5'.
		/// </summary>
		public class ISOCountryType5 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_ISOCountryType5]);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)
				{
				}
				public override System.Object Current
				{
					get
					{
						return									new ISOCountryType5((XmlNode) InnerCurrent);

					}
				} // Current
			};



			/// Initializes a new instance of the <see cref="ISOCountryType5" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public ISOCountryType5(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Represents the XML element that contains the XML data.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			} // Value
		}; // ISOCountryType5

		/// <summary>
		/// Represents the XML element's type 'ISOCountryType6'.
		/// </summary>
		public class ISOCountryType6 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_ISOCountryType6]);
				}
			}



			/// Initializes a new instance of the <see cref="ISOCountryType6" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public ISOCountryType6(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}
		}; // ISOCountryType6

		/// <summary>
		/// Represents the XML element's type 'HTSPlantType'.
		/// </summary>
		public class HTSPlantType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_HTSPlantType]);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)
				{
				}
				public override System.Object Current
				{
					get
					{
						return									new HTSPlantType((XmlNode) InnerCurrent);

					}
				} // Current
			};



			/// Initializes a new instance of the <see cref="HTSPlantType" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public HTSPlantType(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Represents the XML element that contains the XML data.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			} // Value
		}; // HTSPlantType

		/// <summary>
		/// Represents the XML element's type 'HTSPlantType2'.
		/// </summary>
		public class HTSPlantType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_HTSPlantType2]);
				}
			}



			/// Initializes a new instance of the <see cref="HTSPlantType2" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public HTSPlantType2(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}
		}; // HTSPlantType2

		/// <summary>
		/// Represents the XML element's type 'TypeOfMaterial'.
		/// </summary>
		public class TypeOfMaterialType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)
				{
				}
				public override System.Object Current
				{
					get
					{
						return									new TypeOfMaterialType((XmlNode) InnerCurrent);

					}
				} // Current
			};



			/// Initializes a new instance of the <see cref="TypeOfMaterialType" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public TypeOfMaterialType(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}

			/// <summary>
			/// The restriction enumeration values on TypeOfMaterialType
			/// </summary>
			public enum EnumValues
			{
				/// <summary>
				/// Represents the XML enumeration value 'FERT'.
				/// </summary>
				eFERT = 0,

				/// <summary>
				/// Represents the XML enumeration value 'HALB'.
				/// </summary>
				eHALB = 1,

				/// <summary>
				/// Represents the XML enumeration value 'ZERS'.
				/// </summary>
				eZERS = 2,

				/// <summary>
				/// Represents the XML enumeration value 'ZFHM'.
				/// </summary>
				eZFHM = 3,

				/// <summary>
				/// Represents the XML enumeration value 'ZHIB'.
				/// </summary>
				eZHIB = 4,

				/// <summary>
				/// Represents the XML enumeration value 'ZROH'.
				/// </summary>
				eZROH = 5,

				Invalid = -1
			}

			/// <summary>
			/// Gets or sets the value of the EnumerationValue property as enum for the underlying XML.
			/// </summary>
			public EnumValues EnumerationValue
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 6);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					if (value >= 0 && (int)value < 6)
						XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			} // EnumerationValue

			/// <summary>
			/// Represents the XML element that contains the XML data.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			} // Value

			/// <summary>
			/// Sets the xsi:type attribute to the appropriate value for this type.
			/// </summary>
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
			} // SetXsiType
		}; // TypeOfMaterialType

		/// <summary>
		/// Represents the XML element's type 'SerialNumberType'.
		/// </summary>
		public class SerialNumberType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_SerialNumberType]);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)
				{
				}
				public override System.Object Current
				{
					get
					{
						return									new SerialNumberType((XmlNode) InnerCurrent);

					}
				} // Current
			};



			/// Initializes a new instance of the <see cref="SerialNumberType" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public SerialNumberType(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Represents the XML element that contains the XML data.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			} // Value
		}; // SerialNumberType

		/// <summary>
		/// Represents the XML element's type 'SerialNumberType2'.
		/// </summary>
		public class SerialNumberType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_SerialNumberType2]);
				}
			}



			/// Initializes a new instance of the <see cref="SerialNumberType2" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public SerialNumberType2(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}
		}; // SerialNumberType2

		/// <summary>
		/// Represents the XML element's type 'ProjectNameType'.
		/// </summary>
		public class ProjectNameType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_ProjectNameType]);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)
				{
				}
				public override System.Object Current
				{
					get
					{
						return									new ProjectNameType((XmlNode) InnerCurrent);

					}
				} // Current
			};



			/// Initializes a new instance of the <see cref="ProjectNameType" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public ProjectNameType(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Represents the XML element that contains the XML data.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			} // Value
		}; // ProjectNameType

		/// <summary>
		/// Represents the XML element's type 'ProjectNameType2'.
		/// </summary>
		public class ProjectNameType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_ProjectNameType2]);
				}
			}



			/// Initializes a new instance of the <see cref="ProjectNameType2" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public ProjectNameType2(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}
		}; // ProjectNameType2

		/// <summary>
		/// Represents the XML element's type 'GroupNameType'.
		/// </summary>
		public class GroupNameType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_GroupNameType]);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)
				{
				}
				public override System.Object Current
				{
					get
					{
						return									new GroupNameType((XmlNode) InnerCurrent);

					}
				} // Current
			};



			/// Initializes a new instance of the <see cref="GroupNameType" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public GroupNameType(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Represents the XML element that contains the XML data.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			} // Value
		}; // GroupNameType

		/// <summary>
		/// Represents the XML element's type 'GroupNameType2'.
		/// </summary>
		public class GroupNameType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_GroupNameType2]);
				}
			}



			/// Initializes a new instance of the <see cref="GroupNameType2" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public GroupNameType2(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}
		}; // GroupNameType2

		/// <summary>
		/// Represents the XML element's type 'FamilyNameType'.
		/// </summary>
		public class FamilyNameType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_FamilyNameType]);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)
				{
				}
				public override System.Object Current
				{
					get
					{
						return									new FamilyNameType((XmlNode) InnerCurrent);

					}
				} // Current
			};



			/// Initializes a new instance of the <see cref="FamilyNameType" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public FamilyNameType(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Represents the XML element that contains the XML data.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			} // Value
		}; // FamilyNameType

		/// <summary>
		/// Represents the XML element's type 'FamilyNameType2'.
		/// </summary>
		public class FamilyNameType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_FamilyNameType2]);
				}
			}



			/// Initializes a new instance of the <see cref="FamilyNameType2" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public FamilyNameType2(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}
		}; // FamilyNameType2

		/// <summary>
		/// Represents the XML element's type 'CriticalLevelType'.
		/// </summary>
		public class CriticalLevelType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_CriticalLevelType]);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)
				{
				}
				public override System.Object Current
				{
					get
					{
						return									new CriticalLevelType((XmlNode) InnerCurrent);

					}
				} // Current
			};



			/// Initializes a new instance of the <see cref="CriticalLevelType" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public CriticalLevelType(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Represents the XML element that contains the XML data.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			} // Value
		}; // CriticalLevelType

		/// <summary>
		/// Represents the XML element's type 'CriticalLevelType2'.
		/// </summary>
		public class CriticalLevelType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_CriticalLevelType2]);
				}
			}



			/// Initializes a new instance of the <see cref="CriticalLevelType2" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public CriticalLevelType2(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}
		}; // CriticalLevelType2

		/// <summary>
		/// Represents the XML element's type 'ToleranceType'.
		/// </summary>
		public class ToleranceType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_ToleranceType]);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)
				{
				}
				public override System.Object Current
				{
					get
					{
						return									new ToleranceType((XmlNode) InnerCurrent);

					}
				} // Current
			};



			/// Initializes a new instance of the <see cref="ToleranceType" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public ToleranceType(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Represents the XML element that contains the XML data.
			/// </summary>
			public decimal Value
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, mi);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			} // Value
		}; // ToleranceType

		/// <summary>
		/// Represents the XML element's type 'ToleranceType2'.
		/// </summary>
		public class ToleranceType2 : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_ToleranceType2]);
				}
			}



			/// Initializes a new instance of the <see cref="ToleranceType2" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public ToleranceType2(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}
		}; // ToleranceType2

		/// <summary>
		/// Represents the XML element's type 'LogMessage'.
		/// </summary>
		public class LogMessageType : Altova.Xml.TypeBase
		{
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(XmlV2Class.Package_TypeInfo.binder.Types[XmlV2Class.Package_TypeInfo._altova_ti_altova_LogMessageType]);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)
				{
				}
				public override System.Object Current
				{
					get
					{
						return									new LogMessageType((XmlNode) InnerCurrent);

					}
				} // Current
			};



			/// Initializes a new instance of the <see cref="LogMessageType" /> class.
			/// <param name="init">The XmlNode that underlies the object.</param>
			public LogMessageType(XmlNode init) : base(init)
			{
				this.instantiateMembers();
			}


			private void instantiateMembers()
			{
			}

			/// <summary>
			/// The restriction enumeration values on LogMessageType type
			/// </summary>
			public enum EnumValues
			{
				/// <summary>
				/// Represents the XML enumeration value 'ERROR'.
				/// </summary>
				eERROR = 0,

				/// <summary>
				/// Represents the XML enumeration value 'OK'.
				/// </summary>
				eOK = 1,

				/// <summary>
				/// Represents the XML enumeration value 'USER_PASSWORD_NOT_AUTHORIZED'.
				/// </summary>
				eUSER_PASSWORD_NOT_AUTHORIZED = 2,

				/// <summary>
				/// Represents the XML enumeration value 'XML_NOT_VALID'.
				/// </summary>
				eXML_NOT_VALID = 3,

				Invalid = -1
			}

			/// <summary>
			/// Gets or sets the value of the EnumerationValue property as enum for the underlying XML.
			/// </summary>
			public EnumValues EnumerationValue
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 4);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					if (value >= 0 && (int)value < 4)
						XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			} // EnumerationValue

			/// <summary>
			/// Represents the XML element that contains the XML data.
			/// </summary>
			public string Value
			{
				get
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					MemberInfo mi = XmlV2Class.Package_TypeInfo.binder.Members[XmlV2Class.Package_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, mi, value);
				}
			} // Value

			/// <summary>
			/// Sets the xsi:type attribute to the appropriate value for this type.
			/// </summary>
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
			} // SetXsiType
		}; // LogMessageType

} // namespace Package
} // end of namespace XmlV2Class
