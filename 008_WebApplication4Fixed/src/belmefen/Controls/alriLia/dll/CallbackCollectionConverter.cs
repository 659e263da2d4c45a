/*
 * Converts between CallbackCollection and standard collection types. Incoming dictionaries become
 * keyed collections and other collections become positional ones. Outgoing conversion can target
 * an array, an IDictionary, an IList or a plain ICollection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace DrameTec {
    internal class CallbackCollectionConverter : TypeConverter {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            if (sourceType is ICollection)
                return true;
            else
                return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Interfaces are looked up by their short names. Any type implementing IList, ICollection
        /// or IDictionary, or any array type, is accepted.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if ((destinationType.GetInterface("IList", false) != null) ||
                (destinationType.GetInterface("ICollection", false) != null) ||
                (destinationType.GetInterface("IDictionary", false) != null) ||
                (destinationType.IsArray))
                return true;
            else
                return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            // Dictionaries are checked first because they are also ICollections. This keeps their
            // keys, where the branch below would drop them.
            if (value is IDictionary) {
               CallbackCollection customDictionary = new CallbackCollection(true);
               IDictionaryEnumerator dictEnum = ((IDictionary)value).GetEnumerator();
               dictEnum.Reset();
               while (dictEnum.MoveNext()) {
                  customDictionary.Add(dictEnum.Key, dictEnum.Value);
               }

               return customDictionary;
            }

            if (value is ICollection) {
               CallbackCollection customDictionary = new CallbackCollection(false);
               IEnumerator enumerable = ((ICollection)value).GetEnumerator();
               enumerable.Reset();
               while (enumerable.MoveNext()) {
                  // The null name is ignored because the collection is positional.
                  customDictionary.Add(null, enumerable.Current);
               }
               return customDictionary;
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            // The checks go from most to least specific: array, then IDictionary, then IList, then
            // ICollection. Hashtable and ArrayList both also implement ICollection.
            if (destinationType.IsArray) {
                Array array = Array.CreateInstance(destinationType.GetElementType(), ((CallbackCollection)value).Count);

                IEnumerator dictEnum = ((CallbackCollection)value).GetEnumerator();
                dictEnum.Reset();

                int i = 0;
                while (dictEnum.MoveNext()) {
                    try {
                        // Keyed entries are unwrapped to their values. For example, a keyed
                        // collection holding "a"→"1" converted to string[] gives {"1"}, in hash
                        // order.
                        array.SetValue(dictEnum.Current is DictionaryEntry ? ((DictionaryEntry)dictEnum.Current).Value : dictEnum.Current, i);
                        i++;
                    } catch(Exception ex) {
                        // The error names the key when the source is keyed, or the position when
                        // it is indexed. For example, an int[] target with the item "x" at
                        // position 2 reports "index 2".
                        throw new InvalidCastException("Cannot convert item at index " + (dictEnum.Current is DictionaryEntry ? ("'"+((DictionaryEntry)dictEnum.Current).Key+"'") : i.ToString()) +" to " + destinationType.GetElementType().Name + ".", ex);
                    }
                }
                return array;
            }

            if (destinationType.GetInterface("IDictionary", false) != null) {
               
               object dictionary;

                // The target type is created through its parameterless constructor when it has
                // one; otherwise a Hashtable is returned.
                if (destinationType.GetConstructor(new Type[]{}) != null) {
                    dictionary = destinationType.GetConstructor(new Type[]{}).Invoke(null);
                } else {
                    dictionary = new Hashtable();
                }                    
               
               // The cast requires a keyed source, because only the Hashtable enumerator supplies
               // Key and Value.
               IDictionaryEnumerator dictEnum = (IDictionaryEnumerator)((CallbackCollection)value).GetEnumerator();
               dictEnum.Reset();
               while (dictEnum.MoveNext()) {
                  ((IDictionary)dictionary).Add(dictEnum.Key, dictEnum.Value);
               }
               return dictionary;
            }

            if (destinationType.GetInterface("IList", false) != null) {
                object list;

                if (destinationType.GetConstructor(new Type[]{}) != null) {
                    list = destinationType.GetConstructor(new Type[]{}).Invoke(null);
                } else {
                    list = new ArrayList();
                }

               IEnumerator dictEnum = ((CallbackCollection)value).GetEnumerator();
               dictEnum.Reset();
               while (dictEnum.MoveNext()) {
                  ((IList)list).Add(dictEnum.Current);
               }

               return list;
            }

            if (destinationType.GetInterface("ICollection", false) != null) {
               ICollection myCollection = new ArrayList();
               IEnumerator dictEnum = ((CallbackCollection)value).GetEnumerator();
               dictEnum.Reset();
               while (dictEnum.MoveNext()) {
                  ((ArrayList)myCollection).Add(dictEnum.Current);
               }
               return myCollection;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
