// Written for the build: no first-commit file holds ActivosFijosWS; an invoice of Pag_ActivosFijos' autocomplete
// (ActivosFijos.asmx SelectInvoicesAvtivosFijosWS), read as the other autocompletes' items are (ObjectWS: ID, Value).
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ActivosFijosWS : ObjectWS
    {
    }
}
