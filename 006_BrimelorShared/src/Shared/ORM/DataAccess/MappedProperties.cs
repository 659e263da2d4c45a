/*
 * A list of mapped properties that adds an order-preserving set difference.
 */
namespace Brimelor.Shared.ORM.DataAccess
{
	using System;
	using System.Collections.Generic;

	public class MappedProperties : List<MappedProperty>
	{
		/// <summary>
		/// Keeps this list's order and drops each item that List.Contains finds in properties, i.e.
		/// by Equals.
		/// </summary>
		public MappedProperties Substract(MappedProperties properties)
		{
			MappedProperties result = new MappedProperties();

			foreach (MappedProperty prop in this) {
				if (!properties.Contains(prop)) {
					result.Add(prop);
				}
			}

			return result;
		}
	}
}
