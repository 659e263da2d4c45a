/*
 * Holds values parsed from a callback request, either keyed in a Hashtable or positional in an
 * ArrayList, with the mode fixed at construction. CallbackCollectionConverter is attached as its
 * type converter to turn it into arrays, lists and dictionaries.
 */
using System.Collections;
using System.ComponentModel;

namespace DrameTec {
    [TypeConverter(typeof(CallbackCollectionConverter))]
    internal class CallbackCollection {
        private ICollection _collection;
        private bool _isAssociative;
        private int _count;

        public CallbackCollection(bool associative) {
            _isAssociative = associative;

            if (associative) {
                _collection = new Hashtable();
            }
            else {
                // indexed array list
                _collection = new ArrayList();
            }
        }

        public bool IsAssociative {
            get {
                return _isAssociative;
            }
        }

        /// <summary>
        /// In list mode the name is ignored and the new index is returned. In keyed mode null is
        /// returned, and a duplicate key makes the Hashtable throw before the count is incremented.
        /// </summary>
        public object Add(object name, object value) {
            object index = null;

            if (_isAssociative) {
                ((Hashtable)_collection).Add(name, value);
            }
            else {
                index = ((ArrayList)_collection).Add(value);
            }

            _count++;

            return index;
        }

        /// <summary>
        /// In list mode, the index must be an int.
        /// </summary>
        public object Get(object index) {
            if (_isAssociative) {
                return ((Hashtable)_collection)[index];
            }
            else {
                return ((ArrayList)_collection)[(int)index];
            }
        }

        /// <summary>
        /// Kept separately from the inner collection and incremented only by successful Add calls.
        /// </summary>
        public int Count {
            get {
                return _count;
            }
        }

        public IEnumerator GetEnumerator() {
            if (_isAssociative) {
                return ((Hashtable)_collection).GetEnumerator();
            }
            else {
                return ((ArrayList)_collection).GetEnumerator();
            }
        }
    }
}
