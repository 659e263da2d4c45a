namespace XmlV2Class.Bank
{
	using Altova.Types;
	using System.Xml;
	using System.Xml.Schema;
	
	
	// Result
	public class Result : Altova.Xml.TypeBase
	{
		
		// member information
		public Result.MemberElement_Message Message;
		

		// static meta information
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Bank_TypeInfo.binder.Types[Bank_TypeInfo._altova_ti_altova_Result]); }
		}


		// constructor / destructor
		public Result(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
			Message = new Result.MemberElement_Message( this, Bank_TypeInfo.binder.Members[Bank_TypeInfo._altova_mi_altova_Result_altova_Message]);
		}
		
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "Result", "")) ;
		}

		internal class Enumerator : EnumeratorBase 
		{
			public Enumerator( System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				get { return new Result( (System.Xml.XmlNode)InnerCurrent); }
			}
		}
		
		// element accessors for Message
		public class MemberElement_Message : System.Collections.IEnumerable
		{

			private Altova.Xml.TypeBase owner;

			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Message(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;			
			}

			// Item accessor for index-based access
			public LogMessageType this[int i]
			{
				get { return this.At(i); }
			}

			// retrieves element at index i
			public LogMessageType At(int index)
			{
				return new LogMessageType( owner.GetElementAt( info, index));
			}

			// retrieves first element
			public LogMessageType First
			{
				get { return new LogMessageType( owner.GetElementFirst( info)); }
			}

			// retrieves last element
			public LogMessageType Last
			{
				get { return new LogMessageType( owner.GetElementLast( info)); }
			}

			// creates new element		
			public LogMessageType Append()
			{
				return new LogMessageType( owner.CreateElement( info));
			}

			// returns true if at leas one element exists
			public bool Exists
			{
				get { return Count > 0; }
			}

			// returns amount of existing elements
			public int Count
			{
				get { return owner.CountElement( info); }
			}

			// removes all existing elements
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			// required for enumeration support (foreach)
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new LogMessageType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Returns the meta info of the element.</summary>
			/// <returns>The meta info of the element.</returns>			
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element( info); } }
					
		} // MemberElement_Message

	} // class Result
} // XmlV2Class.Bank
