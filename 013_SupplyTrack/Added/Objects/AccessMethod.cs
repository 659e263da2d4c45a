// Written for the build: no first-commit file holds AccessMethod; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum AccessMethod
    {
        OperacoesWs,
        RESTWebService,
        SafisiWebService,
        SATWebService,
        SOAPWebService
    }
}
