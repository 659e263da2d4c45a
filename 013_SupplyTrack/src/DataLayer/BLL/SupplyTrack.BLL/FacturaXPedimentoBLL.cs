/*
 * Exposes FacturaXPedimento records to callers above the data tier by forwarding every call
 * unchanged to a newly created SupplyTrack.DAL.FacturaXPedimentoDAL object and returning whatever
 * it returns. Each public method has the same shape: build the DAL object, make one call, and, if
 * anything throws, throw a fresh System.Exception whose message is a fixed location prefix
 * followed by the original message. The class holds no fields, so calls share no state and can be
 * made in any order. Nothing here checks arguments, so null objects and any id values reach the
 * DAL as given.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Has no fields, and each method creates its own DAL object for the length of one call, so one
    /// instance can be reused for any number of calls.
    /// </summary>
    public class FacturaXPedimentoBLL
    {
        public SupplyTrack.Objects.FacturaXPedimento SelectObjectFacturaXPedimentoById(int IdFacturaXPrepedimento)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();
                SupplyTrack.Objects.FacturaXPedimento Obj = dalOBj.SelectObjectFacturaXPedimentoById(IdFacturaXPrepedimento);

                return Obj;

            }
            catch (Exception ex)
            {
                // The rethrown exception keeps only the original Message text, not the original
                // exception object or its type, so callers can catch only System.Exception and
                // must read the message to tell failures apart.
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:SelectObjectFacturaXPedimentoById; " + ex.Message);
            }
        }
        /// <summary>
        /// Returns the DAL's integer result unchanged; what the number means is set by the DAL
        /// method, not by this layer.
        /// </summary>
        public int InsertFacturaXPedimento(SupplyTrack.Objects.FacturaXPedimento obj)
        {
            try
            {
                int result = -1;
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();
                result = dalOBj.InsertFacturaXPedimento(obj);

                return result;

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:InsertFacturaXPedimento; " + ex.Message);
            }
        }
        /// <summary>
        /// Has no return value, so the only sign of failure is the wrapped exception from the catch
        /// block.
        /// </summary>
        public void UpdateFacturaXPedimento(SupplyTrack.Objects.FacturaXPedimento obj)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();
                dalOBj.UpdateFacturaXPedimento(obj);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:UpdateFacturaXPedimento; " + ex.Message);
            }
        }
        public void DeleteFacturaXPedimento(SupplyTrack.Objects.FacturaXPedimento obj)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();
                dalOBj.DeleteFacturaXPedimento(obj);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:DeleteFacturaXPedimento; " + ex.Message);
            }
        }
        /// <summary>
        /// Returns the DAL's boolean directly; a lookup that throws surfaces as a wrapped exception
        /// rather than as false.
        /// </summary>
        public bool ExistePedimentoEnFactura(SupplyTrack.Objects.FacturaXPedimento obj)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();
                return dalOBj.ExistePedimentoEnFactura(obj);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:ExistePedimentoEnFactura; " + ex.Message);
            }
        }
        /// <summary>
        /// Calls a different DAL method from UpdateFacturaXPedimento. Which fields each one writes
        /// is decided there, so pick the method whose DAL counterpart matches the fields being
        /// changed.
        /// </summary>
        public void UpdateCamposFacturaXPedimento(SupplyTrack.Objects.FacturaXPedimento obj)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();
                dalOBj.UpdateCamposFacturaXPedimento(obj);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:UpdateCamposFacturaXPedimento; " + ex.Message);
            }
        }
        /// <summary>
        /// Returns a single object for an invoice id, while SelectFacturasXPedimentoByIdFactura
        /// returns a list for the same id; if several rows match, the DAL decides which one comes
        /// back.
        /// </summary>
        public SupplyTrack.Objects.FacturaXPedimento SelectObjectFacturaXPedimentoByIdFactura(int IdFactura)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();
                SupplyTrack.Objects.FacturaXPedimento Obj = dalOBj.SelectObjectFacturaXPedimentoByIdFactura(IdFactura);

                return Obj;

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:SelectObjectFacturaXPedimentoByIdFactura; " + ex.Message);
            }
        }
        /// <summary>
        /// Works like InsertFacturaXPedimento but calls the DAL's InsertFacturaXPedimentoF and
        /// returns its integer unchanged.
        /// </summary>
        public int InsertFacturaXPedimentoF(SupplyTrack.Objects.FacturaXPedimento obj)
        {
            try
            {
                int result = -1;
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();
                result = dalOBj.InsertFacturaXPedimentoF(obj);

                return result;

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:InsertFacturaXPedimentoF; " + ex.Message);
            }
        }
        /// <summary>
        /// The list comes straight from the DAL, so whether it is empty or null when nothing
        /// matches depends on that method.
        /// </summary>
        public IList<SupplyTrack.Objects.FacturaXPedimento> SelectFacturasXPedimentoByIdFactura(int IdFactura)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();

                return dalOBj.SelectFacturasXPedimentoByIdFactura(IdFactura);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:SelectFacturasXPedimentoByIdFactura; " + ex.Message);
            } 
        }
        /// <summary>
        /// Also takes an invoice id but calls a different DAL query, SelectInstructionsByIdFactura,
        /// and returns that list as given.
        /// </summary>
        public IList<SupplyTrack.Objects.FacturaXPedimento> SelectInstructionsByIdFactura(int IdFactura)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();

                return dalOBj.SelectInstructionsByIdFactura(IdFactura);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:SelectFacturasXPedimentoByIdFactura; " + ex.Message);
            }
        }
        /// <summary>
        /// Maps a FacturaXPedimento id back to its invoice id through the DAL; for an id with no
        /// matching row, the caller gets whatever the DAL returns.
        /// </summary>
        public int SelectIdFacturaByIdFacturaXPedimento(int Id)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();

                return dalOBj.SelectIdFacturaByIdFacturaXPedimento(Id);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:SelectFacturasXPedimentoByIdFactura; " + ex.Message);
            }
        }
        /// <summary>
        /// Looks up a record by its own id through the DAL's SelectObjectById, which is a separate
        /// call from the one used by SelectObjectFacturaXPedimentoById.
        /// </summary>
        public SupplyTrack.Objects.FacturaXPedimento SelectObjectById(int Id)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();

                return dalOBj.SelectObjectById(Id);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:SelectFacturasXPedimentoByIdFactura; " + ex.Message);
            }
        }
        /// <summary>
        /// Looks up the record tied to one invoice detail line id and returns the DAL's object
        /// unchanged.
        /// </summary>
        public SupplyTrack.Objects.FacturaXPedimento SelectFacturaXPedimentoByIdDetalleFactura(int idDetalleFactura)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();

                return dalOBj.SelectFacturaXPedimentoByIdDetalleFactura(idDetalleFactura);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:SelectFacturasXPedimentoByIdFactura; " + ex.Message);
            }
        }
        /// <summary>
        /// Passes the whole object to the DAL's UpdateTransportista; that DAL method decides which
        /// of its properties are written.
        /// </summary>
        public void UpdateTransportista(SupplyTrack.Objects.FacturaXPedimento obj)
        {
            try
            {
                SupplyTrack.DAL.FacturaXPedimentoDAL dalOBj = new SupplyTrack.DAL.FacturaXPedimentoDAL();
                dalOBj.UpdateTransportista(obj);

            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaXPedimentoBLL; Class:FacturaXPedimentoDAL; Method:UpdateFacturaXPedimento; " + ex.Message);
            }
        }
    }
}
