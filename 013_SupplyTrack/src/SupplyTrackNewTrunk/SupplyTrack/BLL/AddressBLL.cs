/*
 * Wraps AddressDAL for reading, checking, inserting, updating and deleting addresses under the
 * login passed to the base class. Each method builds a fresh AddressDAL and hands it the inherited
 * mapper. On any exception it rolls back the mapper's transaction when a session is open, then
 * rethrows. The two update methods run inside the shared Tools.Locks.DMLLock, so they do not
 * overlap with other code holding that lock.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;


namespace SupplyTrack.BLL
{
    public class AddressBLL : GenericBLL<Address, AddressDAL, int, Address>
    {
        /// <summary>
        /// Login Information Instance Constructor
        /// </summary>
        /// <param name="li"></param>
        public AddressBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Returns true when selectAddres finds a match for the given address and false when it
        /// returns null; the match criteria are whatever AddressDAL.selectAddres applies.
        /// </summary>
        public Boolean ExistAddress(Address objAddressF)
        {
            Address objAddress = new Address();
            objAddress = selectAddres(objAddressF);
            if (objAddress == null)
                return false;
            else
                return true;
        }

        public Address selectAddres(Address objAddress)
        {
            AddressDAL obAdressDal = new AddressDAL();
            // Assigning the mapper lets the rollback below act on the same mapper the DAL used.
            obAdressDal.Map = this.mapper;
            try
            {
                return obAdressDal.selectAddres(objAddress);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        public void updateAddress(Address objAddress)
        {
            AddressDAL obAdressDal = new AddressDAL();
            obAdressDal.Map = mapper;
            try
            {
                // Serializes the update against every other block locked on DMLLock in this
                // process; the lock is released before the catch runs, so any rollback happens
                // outside it.
                lock (Tools.Locks.DMLLock)
                {
                    obAdressDal.Update(objAddress);
                }
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        public Int32 insertAddess(Address objAddress)
        {
            AddressDAL objAddressDAL = new AddressDAL();
            objAddressDAL.Map = mapper;
            try
            {
                // Returns the Int32 produced by AddressDAL.Insert unchanged.
                return objAddressDAL.Insert(objAddress);

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        public void deleteAddress(Int32 IdAddress)
        {
            AddressDAL objAddressDAL = new AddressDAL();
            objAddressDAL.Map = mapper;
            try
            {
                objAddressDAL.PhysicalDelete(IdAddress);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        public void UpdateAddresByWS(Address objAddress)
        {
            AddressDAL objAddressDAL = new AddressDAL();
            objAddressDAL.Map = mapper;
            try
            {
                lock (Tools.Locks.DMLLock)
                {
                    objAddressDAL.UpdateAddresByWS(objAddress);
                }
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }
    }
       
}
