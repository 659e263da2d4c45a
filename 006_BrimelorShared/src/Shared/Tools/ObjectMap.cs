/*
 * A small insertion-ordered map that is searched linearly with Equals and accepts a null key. It
 * also has a parser that turns separator-delimited text into a string map. Each lookup costs time
 * proportional to the number of items.
 */
namespace Brimelor.Shared.Tools
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Text.RegularExpressions;

	public class ObjectMap<K, V>
	{
		private readonly List<ObjectMapItem> items = new List<ObjectMapItem>();

		private class ObjectMapItem
		{
			public K Key;
			public V Value;
		}

		/// <summary>
		/// Returns true when a new key is added, and false when an existing key's value is replaced
		/// in place, keeping its position.
		/// </summary>
		public bool SetValue(K key, V value)
		{
			foreach (ObjectMapItem item in this.items) {
				if (this.AreKeysEqual(key, item.Key)) {
					item.Value = value;
					return false;
				}
			}

			ObjectMapItem newItem = new ObjectMapItem();
			newItem.Key = key;
			newItem.Value = value;

			this.items.Add(newItem);

			return true;
		}

		public V GetValue(K key)
		{
			foreach (ObjectMapItem item in this.items) {
				if (this.AreKeysEqual(key, item.Key)) {
					return item.Value;
				}
			}

			// A missing key and a key stored with the default value give the same result.
			V result = default(V);
			return result;
		}

		public IList<K> GetKeys()
		{
			List<K> result = new List<K>();
			foreach (ObjectMapItem item in this.items) {
				result.Add(item.Key);
			}
			return result;
		}

		public bool ContainsKey(K key)
		{
			foreach (ObjectMapItem item in this.items) {
				if (this.AreKeysEqual(key, item.Key)) {
					return true;
				}
			}

			return false;
		}

		public bool AreKeysEqual(K key1, K key2)
		{
			// A null key equals only another null key.
			if (key1 != null && key2 != null && key1.Equals(key2)) {
				return true;
			} else {
				if (key1 == null && key2 == null) {
					return true;
				}
			}

			return false;
		}

		public string ToString(string itemSeparator, string keyValueSeparator)
		{
			StringBuilder sb = new StringBuilder();

			foreach (ObjectMapItem item in this.items) {
				sb.Append(item.Key);
				sb.Append(keyValueSeparator);
				sb.Append(item.Value);
				// The separator follows every item, the last one included: "a=1;b=2;".
				sb.Append(itemSeparator);
			}

			return sb.ToString();
		}

		#region STATIC METHODS

		public static ObjectMap<string, string> Parse(string text, string regexItemSeparator, string regexKeyValueSeparator)
		{
			ObjectMap<string, string> map = new ObjectMap<string, string>();

			Regex itemRegex = new Regex(regexItemSeparator, RegexOptions.Compiled);
			Regex keyValueRegex = new Regex(regexKeyValueSeparator, RegexOptions.Compiled);

			string[] items = itemRegex.Split(text);
			foreach (string item in items) {
				// Splitting at most in two keeps later separators inside the value; with "=" as
				// separator, "a=b=c" gives key "a" and value "b=c".
				string[] key_value = keyValueRegex.Split(item, 2);
				string key = null;
				string value = null;

				if (key_value.Length >= 1) key = key_value[0].Trim();
				if (key_value.Length >= 2) value = key_value[1].Trim();

				// Items without a separator get a null value. A repeated key keeps its first
				// position but takes the last value.
				if (!String.IsNullOrEmpty(key)) { // empty value may indicate key with empty value or not defined key/value pair :-(
					map.SetValue(key, value);
				}
			}

			return map;
		}

		#endregion
	}
}
