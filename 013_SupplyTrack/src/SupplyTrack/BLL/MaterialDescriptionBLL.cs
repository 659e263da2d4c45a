/*
 * Routes MaterialDescription reads and writes to the group or the family data access class by the
 * item's Type character, 'G' for group and 'F' for family. Each method gives both DAL instances
 * this BLL's shared mapper and runs the chosen call inside one mapper transaction. On failure it
 * rolls back only when a session is open. Any other Type reaches neither DAL, so the transaction
 * opens and commits with no work done.
 */
using System;
using System.Data;
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

using System.Web;
using System.ComponentModel;
using log4net;
using Microsoft.ApplicationBlocks.Data;


namespace SupplyTrack.BLL
{
    public class MaterialDescriptionBLL :GenericBLL<MaterialDescription,MaterialDescriptionDAL ,int,MaterialDescriptionFinder >
    {
                
        public MaterialDescriptionBLL(LoginInfo info)
			:base(info)
		{
		}
                
        [DataObjectMethod(DataObjectMethodType.Select)]
        public virtual IList<MaterialDescription> Select(MaterialDescriptionFinder param)
        {

            MaterialFamilyDAL familyDAL = new MaterialFamilyDAL();
            MaterialGroupDAL groupDAL = new MaterialGroupDAL();
            
            // Both DALs take the inherited mapper so that their calls run under the transaction
            // this method opens on it.
            groupDAL.Map = mapper;
            familyDAL.Map = mapper;
            // Stays null, and is returned as null, when param.Type is neither 'G' nor 'F'.
            IList<MaterialDescription> rows = null;
            
            try
            {
           
				mapper.BeginTransaction();
				if (param.Type == 'G')  
				{
					rows = groupDAL.Select(param);
				}
                else if (param.Type == 'F')
                {
                    rows = familyDAL.Select(param);
                
                }

				mapper.CommitTransaction();
			}
			catch (SupplyTrackException ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw ex;
			}
			catch (Exception ex)
			{
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
                // Errors other than SupplyTrackException are wrapped with the connection, the
                // login and the current request URL, so this path needs a live
                // HttpContext.Current.
                throw new SupplyTrackUnhandledException(ex, this.Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
			}
			return rows;
        }
        [DataObjectMethod(DataObjectMethodType.Insert, true)]
        public override int Insert(MaterialDescription gen)
        {
            
            MaterialFamilyDAL familyDAL = new MaterialFamilyDAL();
            MaterialGroupDAL groupDAL = new MaterialGroupDAL();

            groupDAL.Map = mapper;
            familyDAL.Map = mapper;

			// Returned unchanged as -1 when gen.Type matches neither branch.
			int insertedId = -1;
			try
			{
				mapper.BeginTransaction();
				if (gen.Type == 'G')  
				{
					insertedId = groupDAL.Insert(gen);
				}
                else if (gen.Type=='F' ) {
                    insertedId = familyDAL.Insert(gen);
                }
				mapper.CommitTransaction();
			}
			catch (Exception ex)
			{
				// Unlike Select, every exception here is rethrown as is after the rollback, with
				// no wrapping.
				if (mapper.IsSessionStarted)
					mapper.RollBackTransaction();
				throw ex;
			}
            return insertedId;
        }
        [DataObjectMethod(DataObjectMethodType.Update, true)]
        public override void Update(MaterialDescription gen)
        {
            MaterialFamilyDAL familyDAL = new MaterialFamilyDAL();
            MaterialGroupDAL groupDAL = new MaterialGroupDAL();

            groupDAL.Map = mapper;
            familyDAL.Map = mapper;
			try
			{
				mapper.BeginTransaction();
                // Update returns nothing, so a Type other than 'G' or 'F' passes silently apart
                // from the empty commit.
                if (gen.Type == 'G')
                {
					groupDAL.Update(gen);
				}
                else if(gen.Type=='F' ) {
                    familyDAL.Update(gen);
                }
				mapper.CommitTransaction();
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
