/*
 * Typed view of a Result element: the constructor gives the node to TypeBase, and
 * instantiateMembers then creates the single Message accessor from the binder's Members table.
 * Message reads and changes LogMessageType children through this object, so the XML tree holds all
 * the state. Enumerator lets a parent's Result2 accessor yield Result wrappers.
 */
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	public class Result : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_Result]);
			}
		}
		public Result(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		public Result.MemberElement_Message Message;
		
		private void instantiateMembers()
		{
			Message = new Result.MemberElement_Message(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_Result_altova_Message]);
		}
		/// <summary>
		/// Marks this node with xsi:type set to Result in the empty namespace.
		/// </summary>
		public void SetXsiType()
                {
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Result", ""));
		}
		
		/// <summary>
		/// Each read of Current wraps the current node in a new Result.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			
			public override object Current
			{
				get
				{
					return new Result((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// Keeps only owner and info; Count, First, Last and the removals all ask owner for the
		/// current children, so no cached list can go stale.
		/// </summary>
		public class MemberElement_Message : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Message(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			
			public LogMessageType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public LogMessageType At(int index)
			{
				return new LogMessageType(owner.GetElementAt(info, index));
			}
			
			public LogMessageType First
			{
				get
				{
					return new LogMessageType(owner.GetElementFirst(info));
				}
			}
			
			public LogMessageType Last
			{
				get
				{
					return new LogMessageType(owner.GetElementLast(info));
				}
			}
			
			public LogMessageType Append()
			{
				return new LogMessageType(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			
			public int Count
			{
				get
				{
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
			
			/// <summary>
			/// Walks the children of owner.Node for this member as LogMessageType objects.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new LogMessageType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
}
