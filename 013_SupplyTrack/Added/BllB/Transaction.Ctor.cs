// Written for the build: the constructor TransactionBLL.EnsureTransactions calls to make the transaction of each
// TransactionData row its DAL reads (the DAL then gives it its id).
using System;
using System.Reflection;

namespace SupplyTrack.Objects
{
    public partial class Transaction
    {
        public Transaction() { }

        /// <summary>
        /// A transaction with the values of the data row: every readable property of the data whose name and type a
        /// writable property of the transaction has is copied.
        /// </summary>
        public Transaction(TransactionData data)
        {
            if (data == null) return;
            foreach (PropertyInfo source in typeof(TransactionData).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!source.CanRead || source.GetIndexParameters().Length > 0) continue;
                PropertyInfo target = typeof(Transaction).GetProperty(source.Name, BindingFlags.Public | BindingFlags.Instance);
                if (target != null && target.CanWrite && target.PropertyType.IsAssignableFrom(source.PropertyType))
                    target.SetValue(this, source.GetValue(data, null), null);
            }
        }
    }
}
