/*
 * Business-layer access to the error-message catalogue, scoped to the current session's culture.
 * Each lookup sets that culture on the query object before the data layer runs. As a result, the
 * same code or id returns the message text in the caller's language.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class CatErrorMessagesBLL : GenericBLL<CatErrorMessages, CatErrorMessagesDAL, int, CatErrorMessages>
    {
        private CatErrorMessagesDAL catErrorMessagesDAL = new CatErrorMessagesDAL();

        public CatErrorMessagesBLL(LoginInfo li)
            : base(li)
        {

        }

        public override IList<CatErrorMessages> Select(CatErrorMessages param)
        {
            param.Culture = Culture.ToString();
            // The caller's object is changed in place: its Culture is overwritten before the base
            // query runs, so any culture the caller set is ignored.
            return base.Select(param);
        }

        public CatErrorMessages SelectErrorMessageByCode(String Code)
        {
            CatErrorMessages ObjError = new CatErrorMessages { 
                Code = Code,
                Culture = Culture.ToString()
            };

            // Goes through this class's own DAL instance rather than the base query path, so only
            // Code and Culture are sent as filters.
            return catErrorMessagesDAL.SelectErrorMessageByCode(ObjError);
        }

        public CatErrorMessages SelectCatErrorMessagesById(int IdCatErrorMessages)
        {
            CatErrorMessages ObjError = new CatErrorMessages { 
                IdCatErrorMessages = IdCatErrorMessages,
                Culture = Culture.ToString()
            };

            return catErrorMessagesDAL.SelectCatErrorMessagesById(ObjError);
        }

}
}
