/*
 * Business-layer access to carrier data that inherits the generic operations over
 * TransportistaDAL; the web-service lookup builds its own DAL instance and rewraps any failure.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class TransportistaBLL : GenericBLL<Transportista, TransportistaDAL,Int32, EntidadFinder>
    {

        public TransportistaBLL(LoginInfo info) : base(info) {}

        public IList<Transportista> SelectCarriersByEntity() 
        {
            return new List<Transportista>();
        }

        public IList<ObjectWS> SelectCarrierWS(EntidadFinder Finder) 
        {
            TransportistaDAL dal = new TransportistaDAL();
            try
            {
                return dal.SelectCarrierWS(Finder);
            }
            catch (Exception ex)
            {
                // Only ex.Message is carried over, so callers get a plain Exception whose text
                // starts with the tier, class and method labels.
                throw new Exception(string.Format("{0}{1}{2}{3}", "Error-Tier:DAL; ", "Class: " + "Transportista; ", "Method: Select; Error ", ex.Message));
            }

        }
    }
}
