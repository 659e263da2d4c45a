/*
 * Holds values keyed by MappedProperty, alongside a marker attribute for properties. Set adds or
 * overwrites an entry, Get returns null for an absent key, and GetProperties copies the current
 * keys into a new MappedProperties. Keys compare through MappedProperty's own equality.
 */
using System;
using System.Collections.Generic;

namespace Brimelor.Shared.ORM.DataAccess
{
    /// <summary>
    /// Marker with no data. AllowMultiple set to false limits it to one per property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class NotUpdateAttribute : Attribute
    {
        public NotUpdateAttribute() { }
    }

    public class MappedValues
    {
        public readonly Dictionary<MappedProperty, object> Map;

        public MappedValues()
        {
            this.Map = new Dictionary<MappedProperty, object>();
        }

        public int Count
        {
            get { return Map.Count; }
        }

        public MappedProperties GetProperties()
        {
            MappedProperties properties = new MappedProperties();
            foreach (MappedProperty property in Map.Keys)
            {
                properties.Add(property);
            }
            return properties;
        }

        public void Set(MappedProperty property, object value)
        {
            if (Map.ContainsKey(property))
            {
                Map[property] = value;
            }
            else
            {
                Map.Add(property, value);
            }
        }

        public object Get(MappedProperty property)
        {
            if (Map.ContainsKey(property))
            {
                return Map[property];
            }
            // An absent key returns null, the same result as a key stored with null.
            return null;
        }
    }
}
