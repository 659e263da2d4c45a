/*
 * Passes decrementable values tied to a prepedimento id straight to DecrementablesDAL, with no
 * login, mapper or error handling of its own. Insert and update each follow the write with
 * UpdatePedimentolValuesFromPrepedimento for the same IdPrepedimento, so the pedimento values are
 * refreshed after the decrementables change. Delete does not trigger that refresh.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class DecrementablesBLL
    {
        public bool ExistsDecrementablesValuesFromPrepedimento(int IdPrepedimento)
        {
            DecrementablesDAL objDecrementablesDAL = new DecrementablesDAL();
            return objDecrementablesDAL.ExistsDecrementablesValuesFromPrepedimento(IdPrepedimento);            
        }
        public DecrementablesOBJ SelectDecrementalsFromPrepedimento(int IdPrepedimento)
        {
            DecrementablesDAL objDecrementablesDAL = new DecrementablesDAL();
            return objDecrementablesDAL.SelectDecrementalsFromPrepedimento(IdPrepedimento);
        }
        public void InsertDecrementalValuesFromPrepedimento(DecrementablesOBJ objDecrementablesOBJ)
        {
            DecrementablesDAL objDecrementablesDAL = new DecrementablesDAL();
            objDecrementablesDAL.InsertDecrementalValuesFromPrepedimento(objDecrementablesOBJ);
            // Runs only after the insert succeeds; if the insert throws, the pedimento update is
            // skipped, and the two calls share no transaction here.
            UpdatePedimentolValuesFromPrepedimento(objDecrementablesOBJ.IdPrepedimento);
        }
        public void UpdateDecrementalValuesFromPrepedimento(DecrementablesOBJ objDecrementablesOBJ)
        {
            DecrementablesDAL objDecrementablesDAL = new DecrementablesDAL();
            objDecrementablesDAL.UpdateDecrementalValuesFromPrepedimento(objDecrementablesOBJ);
            UpdatePedimentolValuesFromPrepedimento(objDecrementablesOBJ.IdPrepedimento);
        }
        public void UpdatePedimentolValuesFromPrepedimento(int IdPrepedimento)
        {
            DecrementablesDAL objDecrementablesDAL = new DecrementablesDAL();
            objDecrementablesDAL.UpdatePedimentolValuesFromPrepedimento(IdPrepedimento);
        }
        public void DeleteDecrementalValuesFromPrepedimento(int IdPrepedimento)
        {
            DecrementablesDAL objDecrementablesDAL = new DecrementablesDAL();
            objDecrementablesDAL.DeleteDecrementalValuesFromPrepedimento(IdPrepedimento);
        }
    }
}
