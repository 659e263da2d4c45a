// Written for the build: the members of Catalogo that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class Catalogo
    {
        // domains (IdDominio) PackageSettingsBLL names: 15 units of measure, 67 unit-of-measure types (the domain
        // searched before SelectCatalogTypeMeasureUnit), 60 package use types (Catalogos.aspx?IdDominio=60 "OpenWindowUse").
        public enum Dominios
        {
            UnidadesCapacidad = 15,
            TipoUnidadesCapacidad = 67,
            UsoEmpaque = 60
        }
    }
}
