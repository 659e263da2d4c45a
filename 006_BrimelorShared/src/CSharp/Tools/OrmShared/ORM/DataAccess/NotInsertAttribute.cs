/*
 * Declares a memberless marker attribute, allowed at most once per property.
 */
using System;

namespace Brimelor.Shared.ORM.DataAccess
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	public class NotInsertAttribute : Attribute
	{
		public NotInsertAttribute()
		{
		}
	}
}
