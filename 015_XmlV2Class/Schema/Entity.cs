// Classes of the Entity schema that its generated document class Entity3 and 013 use and the generated files lack,
// written after the generated classes beside them with only the members the callers use (see Purchase_Order.cs).
using System.Xml;
using Altova.Xml;
using T = XmlV2Class.Entity.Entity_TypeInfo;

namespace XmlV2Class.Entity
{
	public class EntitiesType : TypeBase<EntitiesType>
	{
		public MemberElement<CompanyType> Company;
		public MemberElement<Log> Log2;
		public EntitiesType(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			Company = new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_EntitiesType_altova_Company], n => new CompanyType(n));
			Log2 = new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_EntitiesType_altova_Log2], n => new Log(n));
		}
	}

	public partial class CompanyType : TypeBase<CompanyType>
	{
		public MemberAttribute<string> CompanyNumber;
		public MemberElement<Log> Log2;
		public CompanyType(XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_CompanyNumber]);
			Log2 = new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_Log2], n => new Log(n));
		}
	}

	public class Log : TypeBase<Log>
	{
		public MemberElement<LogTextType> LogText;
		public Log(XmlNode init) : base(init) { LogText = new MemberElement<LogTextType>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new LogTextType(n)); }
	}

	// Named by the generated Entity3 document class; no caller uses their members.
	public class LocationsType : TypeBase<LocationsType>
	{
		public LocationsType(XmlNode init) : base(init) { }
	}

	public class Result : TypeBase<Result>
	{
		public Result(XmlNode init) : base(init) { }
	}
}
