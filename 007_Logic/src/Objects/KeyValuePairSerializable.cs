/*
 * A mutable, [Serializable] key-value holder, built empty or copied from a KeyValuePair, whose Key
 * and Value can be set after construction, unlike KeyValuePair's read-only ones.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Tools
{
    [Serializable]
    public class KeyValuePairSerializable<TKey, TValue>
    {
        private TKey _key;
        private TValue _value;

        public KeyValuePairSerializable()
        { }

        public KeyValuePairSerializable(KeyValuePair<TKey, TValue> value)
        {
            _key = value.Key;
            _value = value.Value;
        }

        public TKey Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public TValue Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
