/*
 * Reads SCMProcess records through SCMProcessDAL, which is given the inherited mapper. Any failure
 * is rethrown as a plain Exception whose message names the DAL tier and class, followed by the
 * original message.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.BLL
{
    public class SCMProcessBLL : GenericBLL<SCMProcess, SCMProcessDAL, int, SCMProcess>
    {
        #region Inherited Constructors

        public SCMProcessBLL(LoginInfo li)
            : base(li)
        {
        }

        #endregion

        #region Select Methods

        /// <summary>
        /// Returns the list the DAL produces for the finder; no transaction is opened here.
        /// </summary>
        public IList<SCMProcess> SelectSCMProcess(SCMProcess Finder)
        {
            var processDAO = new SCMProcessDAL();
            processDAO.Map = mapper;
            try
            {
                return processDAO.SelectSCMProcess(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: SCMProcess; Method: Select; Error " + ex.Message);
            }
        }

        /// <summary>
        /// Returns a single SCMProcess. Its errors carry the same "Method: Select" text as the list
        /// query, so the message alone does not tell the two apart.
        /// </summary>
        public SCMProcess SelectActorSCMProcessByID(SCMProcess Finder)
        {
            SCMProcessDAL processDAO = new SCMProcessDAL();
            processDAO.Map = mapper;
            try
            {
                return processDAO.SelectActorSCMProcessByID(Finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: SCMProcess; Method: Select; Error " + ex.Message);
            }
        }
      
        #endregion
    }
}
