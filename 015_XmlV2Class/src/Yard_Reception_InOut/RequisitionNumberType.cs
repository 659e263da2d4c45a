/*
 * Wraps one XML node as a string-valued requisition number type. Value looks up its member
 * metadata in the binder on every get and set and uses it to read or write the node's text as a
 * string. The nested Enumerator turns each node into a RequisitionNumberType.
 */
using System.Xml;
using System.Collections;
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Yard_Reception_InOut
{
	public class RequisitionNumberType : Altova.Xml.TypeBase
	{
		#region Static Variables
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Builds a new ComplexType on every read from the binder's table entry for this class.
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_RequisitionNumberType]); }
		}
		#endregion // Static Variables

		#region Construction
		public RequisitionNumberType(XmlNode init)
			: base(init)
		{
			
			instantiateMembers();
		}
		#endregion // Construction

		private void instantiateMembers()
		{
		}

		#region Value accessor
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member_info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, member_info);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member_info = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member_info, value);
			}
		}
		#endregion // Value accessor

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				// A new wrapper is created on every read, so identity comparisons between reads
				// fail even over the same node.
				get { return new RequisitionNumberType((XmlNode) InnerCurrent); }
			}
		}
	} // RequisitionNumberType
} // Yard_Reception_InOut
