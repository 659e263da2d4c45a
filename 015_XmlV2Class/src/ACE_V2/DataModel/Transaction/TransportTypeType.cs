/*
 * Wraps an XmlNode holding a transport mode code, readable as raw text through Value or as an
 * EnumValues member through EnumerationValue. Both properties look up the same unnamed MemberInfo
 * from the shared binder on every access and work on the node directly. SetXsiType adds an
 * xsi:type attribute naming TransportType.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class
{
namespace Transaction
{
public class TransportTypeType : Altova.Xml.TypeBase
{
	public enum EnumValues {
		eAIR,
		eSEA,
		eTRUCK,
		eRAILROADER,
		eRAILROADER_DBLR,
		eOTHERS,
		eMAIL,
		eMULTIMODAL,
		eWAGON_RAILROADER,
		ePIPE,
		eCABLES,
		ePIPELINES,
		eUNDECLARED,
		TM,
		
		Invalid = -1
	};

	public static Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_TransportTypeType]);
		}
	}

	public TransportTypeType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}

	public EnumValues EnumerationValue {
		get {
			Altova.TypeInfo.MemberInfo altova_m = Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
			// Enum positions map straight onto facets, so eAIR (0) is facets[0] and eUNDECLARED
			// (12) is facets[12], with 0 and 13 passed to match the setter's range.
			return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(altova_m, XmlTreeOperations.CastToString(this.Node, altova_m), 0, 13);
		}
		set {
			Altova.TypeInfo.MemberInfo altova_m = Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
			// Only positions 0 to 12 are written. Invalid (-1), or any integer from 13 up, throws
			// IndexOutOfRangeException and the node keeps its old text.
			if ((int)value >= 0 && (int)value < 13)
				XmlTreeOperations.SetValue(Node, altova_m, altova_m.DataType.facets[(int)value].stringValue);
			else throw new IndexOutOfRangeException(); 
		}
	}
	public string Value {
		get {
			Altova.TypeInfo.MemberInfo altova_m = Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
			return XmlTreeOperations.CastToString(this.Node, altova_m);
		}
		set {
			Altova.TypeInfo.MemberInfo altova_m = Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, altova_m, value);
		}
	}

	public void SetXsiType()
	{
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance",
			new System.Xml.XmlQualifiedName("TransportType", ""));
	}
	/// <summary>
	/// Turns each raw XmlNode from an inner enumerator into a new TransportTypeType wrapper.
	/// </summary>
	internal class Enumerator : Altova.Xml.EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner){}
		
		public override object Current
		{
			get { return new TransportTypeType((XmlNode)InnerCurrent); }
		}
	}
}

} // Transaction
} // XmlV2Class
