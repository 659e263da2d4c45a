/*
 * Wraps XmlNode elements in typed classes, mostly in pairs. Each XxxType class exposes a node's
 * content through a Value property typed String or Decimal, while its XxxType2 partner only
 * reports a SimpleType descriptor and has no accessors. Every class finds its schema description
 * in the shared WMS_Reception_TypeInfo.binder tables, using constant indices into Types for
 * StaticInfo and into Members for the accessors, so those tables must hold entries at these
 * indices before any accessor runs. The nested Enumerator classes turn an enumeration of raw nodes
 * into wrapper objects, one item at a time. ItemTypeType also maps its text to a two-member enum
 * and can write an xsi:type attribute.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class
{
	namespace WMS_Reception
	{
		/// <summary>
		/// Wraps one node whose content is read and written as a String. The node passed to the
		/// constructor is the only state, and every accessor works on it.
		/// </summary>
		public class HTSSupplierType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType descriptor on every call from the binder's type table, so
			/// two calls return distinct objects and reference comparison between results is always
			/// false.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_HTSSupplierType]);
				}
			}

			/// <summary>
			/// Hands the node to the base class, which exposes it as Node for the accessors.
			/// instantiateMembers runs afterwards and is empty, so construction does no XML reading
			/// or writing.
			/// </summary>
			public HTSSupplierType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Looks up the member descriptor on each get and set instead of caching it. The getter
			/// reads through CastToString and the setter writes through SetValue, both with the
			/// same index, so a value written here reads back along the same path.
			/// </summary>
			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Adapts an IEnumerator over XML nodes so that Current yields HTSSupplierType
			/// wrappers. The cast to XmlNode throws InvalidCastException if the inner sequence
			/// yields anything else, and each read of Current builds a fresh wrapper.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new HTSSupplierType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Partner of HTSSupplierType that wraps a node but offers only StaticInfo, built as a
		/// SimpleType, with no value accessor.
		/// </summary>
		public class HTSSupplierType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					// Each call allocates a new SimpleType around the binder entry at the
					// HTSSupplierType2 index.
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_HTSSupplierType2]);
				}
			}

			public HTSSupplierType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Same shape as HTSSupplierType, but Value converts the node content to and from Decimal,
		/// so the conversion rules of CastToDecimal apply to every read.
		/// </summary>
		public class DedicatedTimeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_DedicatedTimeType]);
				}
			}

			public DedicatedTimeType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Reads through CastToDecimal and writes the decimal back through SetValue, both keyed
			/// by the DedicatedTimeType member index.
			/// </summary>
			public Decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Each read of Current wraps the inner node in a new DedicatedTimeType, so two reads
			/// give distinct objects over the same node.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new DedicatedTimeType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Carries only the SimpleType descriptor; reading or writing the value goes through
		/// DedicatedTimeType.
		/// </summary>
		public class DedicatedTimeType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_DedicatedTimeType2]);
				}
			}

			public DedicatedTimeType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Decimal-valued wrapper laid out like DedicatedTimeType, keyed by its own type and member
		/// indices.
		/// </summary>
		public class TransitTimeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_TransitTimeType]);
				}
			}

			public TransitTimeType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Both directions look up the TransitTimeType member afresh and convert with the
			/// Decimal overloads, so the node holds the decimal's text form.
			/// </summary>
			public Decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Yields TransitTimeType wrappers; the inner enumerator must produce XmlNode items or
			/// the cast in Current throws.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new TransitTimeType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// SimpleType-only partner of TransitTimeType, with no accessors.
		/// </summary>
		public class TransitTimeType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_TransitTimeType2]);
				}
			}

			public TransitTimeType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Decimal-valued wrapper; its accessors use the HandlingTimeType member index.
		/// </summary>
		public class HandlingTimeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_HandlingTimeType]);
				}
			}

			public HandlingTimeType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// CastToDecimal on read, SetValue with a Decimal on write; getter and setter must keep
			/// the same member index or they would address different schema members.
			/// </summary>
			public Decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Wraps each node from the inner enumerator as a new HandlingTimeType when Current is
			/// read.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new HandlingTimeType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Descriptor-only partner of HandlingTimeType.
		/// </summary>
		public class HandlingTimeType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_HandlingTimeType2]);
				}
			}

			public HandlingTimeType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Decimal-valued wrapper keyed by the ToleranceType indices.
		/// </summary>
		public class ToleranceType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_ToleranceType]);
				}
			}

			public ToleranceType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Reads and writes the node content as Decimal through the ToleranceType member
			/// descriptor.
			/// </summary>
			public Decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Turns each raw node into a new ToleranceType on every Current read.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new ToleranceType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Holds only the SimpleType descriptor for ToleranceType2.
		/// </summary>
		public class ToleranceType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_ToleranceType2]);
				}
			}

			public ToleranceType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Decimal-valued wrapper keyed by the AssignedPercentageType indices.
		/// </summary>
		public class AssignedPercentageType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_AssignedPercentageType]);
				}
			}

			public AssignedPercentageType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Converts through the Decimal overloads; nothing here limits the range, so any
			/// decimal passed to the setter goes straight to SetValue.
			/// </summary>
			public Decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Yields a fresh AssignedPercentageType for each inner node read through Current.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new AssignedPercentageType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Descriptor-only partner of AssignedPercentageType.
		/// </summary>
		public class AssignedPercentageType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_AssignedPercentageType2]);
				}
			}

			public AssignedPercentageType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Despite the numeric name, this wrapper exposes its content as a String, so no numeric
		/// conversion or check happens here.
		/// </summary>
		public class LineNumberType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_LineNumberType]);
				}
			}

			public LineNumberType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Reads with CastToString and writes the string as given through SetValue, keyed by
			/// the LineNumberType member index.
			/// </summary>
			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Wraps each inner node as a new LineNumberType on every read of Current.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new LineNumberType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// SimpleType-only partner of LineNumberType.
		/// </summary>
		public class LineNumberType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_LineNumberType2]);
				}
			}

			public LineNumberType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String-valued wrapper keyed by the SOLMERENCodeType indices.
		/// </summary>
		public class SOLMERENCodeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
				}
			}

			public SOLMERENCodeType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Reads and writes the content as text through the SOLMERENCodeType member descriptor.
			/// </summary>
			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Produces SOLMERENCodeType wrappers from the inner enumerator's XmlNode items.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new SOLMERENCodeType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Descriptor-only partner of SOLMERENCodeType.
		/// </summary>
		public class SOLMERENCodeType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_SOLMERENCodeType2]);
				}
			}

			public SOLMERENCodeType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String-valued wrapper keyed by the RevType indices.
		/// </summary>
		public class RevType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_RevType]);
				}
			}

			public RevType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Text in, text out through CastToString and SetValue with the RevType member index.
			/// </summary>
			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Wraps each node as a new RevType on every Current read.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new RevType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Holds only the SimpleType descriptor for RevType2.
		/// </summary>
		public class RevType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_RevType2]);
				}
			}

			public RevType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String-valued wrapper keyed by the StatusType indices. The property accepts any string;
		/// it does not map the content to an enum.
		/// </summary>
		public class StatusType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_StatusType]);
				}
			}

			public StatusType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Reads and writes the content as text through the StatusType member descriptor.
			/// </summary>
			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Yields a new StatusType for each inner XmlNode.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new StatusType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Descriptor-only partner of StatusType.
		/// </summary>
		public class StatusType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_StatusType2]);
				}
			}

			public StatusType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String-valued wrapper keyed by the ExtraSupplierDataType indices.
		/// </summary>
		public class ExtraSupplierDataType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
				}
			}

			public ExtraSupplierDataType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Reads with CastToString and writes with SetValue, both through the
			/// ExtraSupplierDataType member index.
			/// </summary>
			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Turns inner nodes into ExtraSupplierDataType wrappers, one new object per Current
			/// read.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new ExtraSupplierDataType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// SimpleType-only partner of ExtraSupplierDataType.
		/// </summary>
		public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
				}
			}

			public ExtraSupplierDataType2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String-valued wrapper; its SimpleType partner is CompanyPartNumberType4 rather than a
		/// name ending in 2.
		/// </summary>
		public class CompanyPartNumberType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
				}
			}

			public CompanyPartNumberType3(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Text accessor keyed by the CompanyPartNumberType3 member index.
			/// </summary>
			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Wraps each inner node as a new CompanyPartNumberType3.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new CompanyPartNumberType3((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Descriptor-only partner of CompanyPartNumberType3.
		/// </summary>
		public class CompanyPartNumberType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
				}
			}

			public CompanyPartNumberType4(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Wraps a node whose text is one of two enumerated facets. It offers a raw String Value
		/// and an EnumerationValue view over the same member, plus SetXsiType.
		/// </summary>
		public class ItemTypeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_ItemTypeType]);
				}
			}

			public ItemTypeType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Both directions rely on EnumValues following the facet order of the member's data
			/// type: eP is 0 and eM is 1 by default numbering, so they pair with facets[0] and
			/// facets[1].
			/// </summary>
			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					// Passes the node text and the range 0 to 2 to GetEnumerationIndex and casts
					// the resulting index to EnumValues. The bound 2 equals the number of real
					// enum members and must change with them.
					return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(member, XmlTreeOperations.CastToString(Node, member), 0, 2);
				}
				
				set
				{	
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					// Accepts only 0 and 1. For example, eM (1) writes facets[1].stringValue as
					// the node text, while Invalid (-1) or any other out-of-range value throws
					// IndexOutOfRangeException and leaves the node unchanged.
					if ((int)value >= 0 && (int)value < 2)
						XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			
			
			/// <summary>
			/// Invalid is fixed at -1 so it never collides with a facet index.
			/// </summary>
			public enum EnumValues
			{
				eP,
				eM,
				Invalid = -1,
			}
			
			/// <summary>
			/// Shares the member index with EnumerationValue, so both see the same text. Unlike
			/// that setter, this one writes any string without checking it against the facets.
			/// </summary>
			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			
			
			/// <summary>
			/// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
			/// unqualified name ItemType, declaring the element's type explicitly.
			/// </summary>
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ItemType", ""));
			}
			

			/// <summary>
			/// Yields ItemTypeType wrappers, so callers iterating get both the string and the enum
			/// views for each node.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new ItemTypeType((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// String-valued wrapper keyed by the ISOCountryType5 indices. The setter passes text
		/// through with no length or code check here.
		/// </summary>
		public class ISOCountryType5 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_ISOCountryType5]);
				}
			}

			public ISOCountryType5(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			
			/// <summary>
			/// Reads and writes the content as text through the ISOCountryType5 member descriptor.
			/// </summary>
			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, member);
				}
				set	
				{
					Altova.TypeInfo.MemberInfo member = WMS_Reception_TypeInfo.binder.Members[(int) WMS_Reception_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					XmlTreeOperations.SetValue(Node, member, value);
				}
			}
			

			/// <summary>
			/// Wraps each inner XmlNode as a new ISOCountryType5 on every Current read.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}

				public override Object Current
				{
					get
					{
						return new ISOCountryType5((XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// SimpleType-only partner of ISOCountryType5, with no accessors.
		/// </summary>
		public class ISOCountryType6 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[(int) WMS_Reception_TypeInfo._altova_ti_altova_ISOCountryType6]);
				}
			}

			public ISOCountryType6(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
}
