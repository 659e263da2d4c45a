/*
 * Declares a generic callback that receives one item and returns a bool.
 */
namespace Brimelor.Shared.ORM.DataAccess
{
    public delegate bool ObjectReaderDelegate<T>(T item);
}
