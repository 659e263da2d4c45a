/*
 * Base for business events that fire when an instance is disposed. Dispose runs OnEvent, which
 * finds the active business event configured for the concrete subclass's type. If one exists, it
 * triggers that event's milestones and then its notifications, passing this instance so they can
 * call FillReplacements and the other hooks.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.Events
{
    public abstract class BusinessEventRuntime : IDisposable
    {
        public abstract void FillReplacements( ReplacementValues replacements, IList<Replacement> required );

        public virtual DocumentIdentifier GetDocumentIdentifier()
        {
            return null;
        }

        public virtual int? GetIdMilestoneConfirmation()
        {
            return null;
        }

        public virtual ExceptionTrack GetExceptionTrack()
        {
            return null;
        }

        protected virtual void OnEvent()
        {
            var bll = new BusinessEventBLL( GetLoginInfo() );
            // The lookup is keyed by GetType(), so each subclass has its own configuration. A null
            // result means nothing is active and nothing fires.
            int? idActiveBE = bll.SelectActiveIdBusinessEvent( GetType() );
            if ( idActiveBE.HasValue ) {
                int idBusinessEvent = idActiveBE.Value;
                bll.TriggerMilestones( this, idBusinessEvent );
                bll.TriggerNotifications( this, idBusinessEvent, null );
            }
        }

        void IDisposable.Dispose()
        {
            try {
                // Any exception is logged and swallowed, so disposing the event never throws.
                OnEvent();
            } catch ( Exception ex ) {
                Objects.ErrorLog.Insert( ex );
            }
        }

        protected LoginInfo GetLoginInfo()
        {
            return LoginInfo.CurrentLoginInfo;
        }

        public virtual string GetResponsible()
        {
            return GetLoginInfo().Login;
        }

    }
}
