/*
 * Fetches the Actions list by handing the filter object to a new ActionsDAL on each call.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ActionsBLL
    {

        public IList<Actions> SelectAllActions(Actions arg)
        {
            ActionsDAL objActionsDAL = new ActionsDAL();
            return objActionsDAL.SelectAllActions(arg);
        }
    }
}
