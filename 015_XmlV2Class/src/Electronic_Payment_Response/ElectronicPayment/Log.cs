/*
 * Wraps an XML node whose only member is a repeating LogText child element, reached through a
 * MemberElement_LogText accessor created in the constructor. That accessor counts, indexes,
 * appends, removes and enumerates the children of the owner's node, returning a new LogTextType
 * wrapper each time. SetXsiType and the nested Enumerator mirror those of
 * ElectronicPaymentResponse.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ElectronicPayment
{
	public class Log : Altova.Xml.TypeBase
	{
		public MemberElement_LogText LogText;
		
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_Log]); } }

		
		public Log(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
			LogText = new MemberElement_LogText(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_Log_altova_LogText]);
		}
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Log", ""));
		}
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current { get { return new Log((System.Xml.XmlNode) InnerCurrent); } }
		}

		public class MemberElement_LogText : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_LogText(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// The indexer is a shortcut for At; each call builds a new wrapper, so two calls never
			/// return the same object.
			/// </summary>
			public LogTextType this[int i] { get { return At(i); } }
			public LogTextType At(int index)
			{
				return new LogTextType(owner.GetElementAt(info, index));
			}
			public LogTextType First
			{
				get { return new LogTextType(owner.GetElementFirst(info)); }
			}
			public LogTextType Last
			{
				get { return new LogTextType(owner.GetElementLast(info)); }
			}


			public LogTextType Append()
			{
				return new LogTextType(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count: true once at least one LogText child is present.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			/// <summary>
			/// Remove takes no index and passes only the descriptor to RemoveElement, whereas
			/// RemoveAt removes by position.
			/// </summary>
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
				// Collects the child nodes with XmlTreeOperations.GetElements and wraps their
				// enumerator in LogTextType.Enumerator, so foreach yields LogTextType objects.
				return new LogTextType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	}
}
