/*
 * Data access for DynamicActors records through an iBATIS.NET mapper, built on GenericDAL with an
 * Int32 key and DynamicActorsFinder as the search type. The constructor sets the statement ids
 * that the inherited members read. Each method here gets the mapper on first use and runs one
 * named mapped statement with the finder as its parameter object. SelectStatement lets the caller
 * choose the statement id and maps its rows to User.
 */
using System;
  
using Microsoft.ApplicationBlocks.Data;
 
using SupplyTrack.Objects; 
using System.Collections.Generic;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class DynamicActorsDAL : GenericDAL<DynamicActors, Int32, DynamicActorsFinder>
    {

        /// <summary>
        /// Only the two select ids are set here, so the inherited insert and update ids keep
        /// whatever GenericDAL gives them.
        /// </summary>
        public DynamicActorsDAL()
        {

            selectString = "DynamicActors";
            selectObjectString = "SelectObjectDynamicActors";
        }

        public IList<DynamicActors> SelectDynamicActorsByDocument(DynamicActorsFinder param_DynamicActor)
        {
            try
            {
                // The mapper is taken from the iBATIS singleton the first time any method on this
                // instance runs, and then kept in the inherited field.
                if (this.mapper == null)
                    this.mapper = Mapper.Instance();

                return this.mapper.QueryForList<DynamicActors>("SelectDynamicUsersByDocument", param_DynamicActor);

            }
            catch
            {
                throw;
            }
        }

        public IList<User> SelectStatement(string Statement, DynamicActorsFinder objDynamicActorsFinder)
        {
            try
            {
                if (this.mapper == null)
                    this.mapper = Mapper.Instance();
                // Statement is a mapped statement id, not SQL text; a null or empty id returns an
                // empty list without touching the database.
                if(!string.IsNullOrEmpty(Statement))
                {
                    return this.mapper.QueryForList<User>(Statement, objDynamicActorsFinder);
                }
                else {
                    return new List<User>();
                }
                   
            }
            catch
            {
                throw;
            }
        }
        
        public IList<DynamicActors> SelectDynamicActorsByDisplayAndDoc(DynamicActorsFinder param_DynamicActor)
        {
            try
            {
                if (this.mapper == null)
                    this.mapper = Mapper.Instance();

                return this.mapper.QueryForList<DynamicActors>("SelectDynamicActorsByDisplayAndDoc", param_DynamicActor);

            }
            catch
            {
                throw;
            }
        }


        public DynamicActors SelectDynamicActorDefaultByDocument(DynamicActorsFinder param_DynamicActor)
        {
            try
            {
                if (this.mapper == null)
                    this.mapper = Mapper.Instance();

                // QueryForObject yields null when no row matches, so callers must handle a missing
                // default actor.
                return this.mapper.QueryForObject<DynamicActors>("SelectDynamicActorDefaultByDocument", param_DynamicActor);

            }
            catch
            {
                throw;
            }
        }
        
    }
}
