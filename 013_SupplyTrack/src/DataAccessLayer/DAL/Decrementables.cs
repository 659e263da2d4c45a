/*
 * Reads and writes the decrementable values of a prepedimento through named iBATIS statements.
 * Most calls are keyed by the prepedimento id, and insert and update take a whole
 * DecrementablesOBJ. The class does not derive from GenericDAL, so it declares its own mapper and
 * creates it lazily on the first call. A caller can test
 * ExistsDecrementablesValuesFromPrepedimento first to choose between inserting and updating.
 */
namespace SupplyTrack.DAL
{
    using SupplyTrack.Objects;
    using IBatisNet.DataMapper;

    public class DecrementablesDAL
    {
        public DecrementablesDAL()
        { }

        /// <summary>
        /// Stays null until some method runs, then holds Mapper.Instance() for the rest of this
        /// object's life. Being protected, subclasses share the same field.
        /// </summary>
        protected ISqlMapper mapper = null;

        public bool ExistsDecrementablesValuesFromPrepedimento(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // The statement's single result is read as a bool, so it must yield a value
            // convertible to true or false.
            return mapper.QueryForObject<bool>("ExistsDecrementablesValuesFromPrepedimento", IdPrepedimento);
        }

        public DecrementablesOBJ SelectDecrementalsFromPrepedimento(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<DecrementablesOBJ>("SelectDecrementalsFromPrepedimento", IdPrepedimento);
        }


        public void InsertDecrementalValuesFromPrepedimento(DecrementablesOBJ objDecrementablesOBJ)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Insert("InsertDecrementalValuesFromPrepedimento", objDecrementablesOBJ);
        }

        public void UpdateDecrementalValuesFromPrepedimento(DecrementablesOBJ objDecrementablesOBJ)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdateDecrementalValuesFromPrepedimento", objDecrementablesOBJ);
        }


        /// <summary>
        /// Passes only the prepedimento id. Which pedimento columns change is decided entirely
        /// inside the mapped statement.
        /// </summary>
        public void UpdatePedimentolValuesFromPrepedimento(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdatePedimentolValuesFromPrepedimento", IdPrepedimento);
        }

        public void DeleteDecrementalValuesFromPrepedimento(int IdPrepedimento)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Delete("DeleteDecrementalValuesFromPrepedimento", IdPrepedimento);
        }
    }
}
