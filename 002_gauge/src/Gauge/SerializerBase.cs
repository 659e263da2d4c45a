using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Dundas.Gauges.WebControl
{
    /// <summary>
    /// Base of the gauge serializers: walks an object's serializable properties (those the gauge classes declare,
    /// not the framework's), tells simple values from nested objects and collections, applies the content masks
    /// ("Class.Property" patterns with * wildcards, separated by commas) and resets objects to their defaults.
    /// </summary>
    internal abstract class SerializerBase
    {
        protected static readonly FontConverter aex = new FontConverter();
        protected static readonly CursorConverter aey = new CursorConverter();
        protected static readonly ColorConverter aez = new ColorConverter();

        /// <summary>Content the serializer works on.</summary>
        public SerializationContent Content = SerializationContent.All;
        /// <summary>Properties to take ("*.*" or empty: all), used when Content is Custom.</summary>
        public string SerializableContent = "";
        /// <summary>Properties to leave alone, used when Content is Custom.</summary>
        public string NonSerializableContent = "";
        /// <summary>Collection items carry their index (attribute _Template_) and are matched by it on load.</summary>
        public bool UseListIndex;
        /// <summary>Reset the object to its defaults before loading into it.</summary>
        public bool ResetOnDeserialize = true;
        /// <summary>Skip unknown attributes and elements on load instead of failing.</summary>
        public bool IgnoreUnknownAttributes;

        public abstract void Serialize(object objectToSerialize, object writer);

        public abstract void Deserialize(object objectToDeserialize, object reader);

        /// <summary>Element name of an object: its class name.</summary>
        internal string a(object obj)
        {
            return obj.GetType().Name;
        }

        internal bool a() { return IgnoreUnknownAttributes; }

        internal bool b() { return UseListIndex; }

        internal bool c() { return ResetOnDeserialize; }

        /// <summary>True when the property is not the gauge's own (framework base classes, indexers) and is skipped.</summary>
        internal bool a(object obj, object parent, PropertyInfo prop)
        {
            return prop.GetIndexParameters().Length > 0 || prop.DeclaringType.Assembly != typeof(SerializerBase).Assembly;
        }

        /// <summary>True when the property holds a simple value written as an attribute.</summary>
        internal bool a(PropertyInfo prop, object obj)
        {
            Type t = prop.PropertyType;
            return t.IsPrimitive || t.IsEnum || t.IsValueType || t == typeof(string) || t == typeof(Font) || t == typeof(Cursor)
                || typeof(Image).IsAssignableFrom(t);
        }

        /// <summary>True when the property of the object is in the serialized content.</summary>
        internal bool a(string propertyName, object obj)
        {
            if (Content == SerializationContent.All)
            {
                return true;
            }
            string name = obj.GetType().Name + "." + propertyName;
            return (Matches(SerializableContent, name) || SerializableContent.Trim().Length == 0) && !Matches(NonSerializableContent, name);
        }

        private static bool Matches(string masks, string name)
        {
            foreach (string mask in masks.Split(','))
            {
                string m = mask.Trim();
                if (m.Length > 0 && Regex.IsMatch(name, "^" + Regex.Escape(m).Replace("\\*", "[^.]*") + "$"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Image as base64 PNG.</summary>
        internal string a(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>Image from base64.</summary>
        internal Image amg(string value)
        {
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(value)));
        }

        /// <summary>
        /// Item for a collection element: the item of the same name already in the list (taken out of it, to be put
        /// back at the element's place; <paramref name="reused"/> is set), else a new one of the element's class (in this
        /// library) that the collection holds.
        /// </summary>
        internal object a(IList list, string elementName, ref string itemName, ref bool reused)
        {
            if (!string.IsNullOrEmpty(itemName))
            {
                foreach (object item in list)
                {
                    DesignElement element = item as DesignElement;
                    if (element != null && element.Name == itemName)
                    {
                        list.Remove(item);
                        reused = true;
                        return item;
                    }
                }
            }
            PropertyInfo indexer = list.GetType().GetProperty("Item", new Type[] { typeof(int) });
            Type itemType = indexer != null ? indexer.PropertyType : typeof(object);
            foreach (Type t in typeof(SerializerBase).Assembly.GetTypes())
            {
                if (t.Name == elementName && itemType.IsAssignableFrom(t) && !t.IsAbstract)
                {
                    return Activator.CreateInstance(t);
                }
            }
            if (a())
            {
                return null;
            }
            throw new InvalidOperationException("Can't create an item of type \"" + elementName + "\" in collection " + list.GetType().Name);
        }

        /// <summary>Resets the object's own properties in the content: collections emptied, values back to their defaults.</summary>
        public void ResetObjectProperties(object obj)
        {
            foreach (PropertyInfo prop in obj.GetType().GetProperties())
            {
                if (a(obj, null, prop) || !a(prop.Name, obj))
                {
                    continue;
                }
                object value = prop.GetValue(obj, null);
                if (value is IList)
                {
                    ((IList)value).Clear();
                    continue;
                }
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(obj)[prop.Name];
                if (descriptor != null && descriptor.CanResetValue(obj))
                {
                    descriptor.ResetValue(obj);
                }
                else if (value != null && prop.CanWrite && !a(prop, obj))
                {
                    ResetObjectProperties(value);
                }
            }
        }
    }
}
