using System;

namespace Brimelor.Shared.ORM.DataAccess
{
	/// <summary>
	/// Gives the table (on a class) or column (on a property) name used instead of the type or property name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = false)]
	public class RenameAttribute : Attribute
	{
		public readonly string Name;

		public RenameAttribute(string name)
		{
			Name = name;
		}
	}

	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class PrimaryKeyAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class NotSelectAttribute : Attribute
	{
	}
}
