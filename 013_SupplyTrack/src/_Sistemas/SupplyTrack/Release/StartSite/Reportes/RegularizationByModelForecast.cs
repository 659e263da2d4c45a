/*
 * Ties a Crystal Reports document class to the embedded RegularizationByModelForecast.rpt layout
 * and gives typed access to its five sections and thirty-two parameter fields. The three resource
 * properties return constants and ignore assignment, so the base class always loads this layout.
 * Each accessor reads by position from ReportDefinition.Sections or
 * DataDefinition.ParameterFields, which ties every property name to the layout's current order.
 * CachedRegularizationByModelForecast creates instances of this class for the report cache.
 */
namespace SupplyTrack.Reportes
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    public class RegularizationByModelForecast : ReportClass
    {
        
        public RegularizationByModelForecast()
        {
        }
        
        /// <summary>
        /// Whatever is assigned through the base class, this name keeps being returned.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "RegularizationByModelForecast.rpt";
            }
            set
            {
                // Do nothing!. This abrogates the effect of base class property.
            }
        }
        
        /// <summary>
        /// Fixed at true; an assignment leaves it unchanged.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing!. This abrogates the effect of base class property.
            }
        }
        
        /// <summary>
        /// This pairs with ResourceName as the namespace-qualified form. If the layout file is
        /// renamed or moved to another namespace, both have to change together.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.RegularizationByModelForecast.rpt";
            }
            set
            {
                // Do nothing!. This abrogates the effect of base class property.
            }
        }
        
        /// <summary>
        /// Hidden from the property grid and from designer serialization, as is every section and
        /// parameter accessor in this class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Sections are numbered from zero: Section1 is index 0 and Section5 is index 4.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_Titulo
        {
            get
            {
                // Parameter indexes start at 0 with Label_Titulo. The Label_ fields fill 0 through
                // 26, then come the Model_ fields at 27 to 29, Report_Date at 30 and
                // Label_ValorDolares at 31.
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_Cantidad
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_VigenteAl
        {
            get
            {
                // Lookup is by index, not by parameter name. A parameter renamed in the layout
                // still resolves here, while one inserted before it shifts every later property by
                // one.
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_ElaboradoEl
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_Total
        {
            get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_Modelo
        {
            get
            {
                // As a worked case, a new field inserted at position 5 in the .rpt would make
                // Parameter_Label_Modelo return that field. Parameter_Label_Patente would then
                // return the former Label_Modelo.
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_Patente
        {
            get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_Pedimento
        {
            get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_SeccionAduanera
        {
            get
            {
                // Label_Patente, Label_Pedimento and Label_SeccionAduanera occupy consecutive
                // indexes 6, 7 and 8. Swapping any two of them in the layout would swap what these
                // properties return.
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_Clave
        {
            get
            {
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_FechaPago
        {
            get
            {
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_FechaEntrada
        {
            get
            {
                return this.DataDefinition.ParameterFields[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_TipoCambio
        {
            get
            {
                return this.DataDefinition.ParameterFields[12];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_Factura
        {
            get
            {
                // The accessor returns only the IParameterField object and assigns nothing.
                // Putting a value or label text into the field is left to the caller.
                return this.DataDefinition.ParameterFields[13];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_Proveedor
        {
            get
            {
                return this.DataDefinition.ParameterFields[14];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_FechaFactura
        {
            get
            {
                return this.DataDefinition.ParameterFields[15];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_FactorMoneda
        {
            get
            {
                // Label_FactorMoneda at 16 and Label_TipoMoneda at 17 are distinct fields even
                // though their names are close. Each is found only by its own index.
                return this.DataDefinition.ParameterFields[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_TipoMoneda
        {
            get
            {
                return this.DataDefinition.ParameterFields[17];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_NumeroParte
        {
            get
            {
                return this.DataDefinition.ParameterFields[18];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_Fraccion
        {
            get
            {
                return this.DataDefinition.ParameterFields[19];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_CantidadUMC
        {
            get
            {
                // The unit fields run in one block from 20 to 24: CantidadUMC, UMC,
                // FactorConversion, CantidadUMP and UMP. A layout change inside that block shifts
                // all the later ones.
                return this.DataDefinition.ParameterFields[20];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_UMC
        {
            get
            {
                return this.DataDefinition.ParameterFields[21];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_FactorConversion
        {
            get
            {
                return this.DataDefinition.ParameterFields[22];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_CantidadUMP
        {
            get
            {
                return this.DataDefinition.ParameterFields[23];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_UMP
        {
            get
            {
                return this.DataDefinition.ParameterFields[24];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_ValorComercial
        {
            get
            {
                return this.DataDefinition.ParameterFields[25];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_ValorAduana
        {
            get
            {
                // Index 26 is the last Label_ entry before the Model_ fields begin.
                return this.DataDefinition.ParameterFields[26];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Model_Description
        {
            get
            {
                // The Model_ parameters start here at index 27, directly after Label_ValorAduana
                // at 26.
                return this.DataDefinition.ParameterFields[27];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Model_Quantity
        {
            get
            {
                return this.DataDefinition.ParameterFields[28];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Model_Date
        {
            get
            {
                return this.DataDefinition.ParameterFields[29];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Report_Date
        {
            get
            {
                // Report_Date at 30 sits between the Model_ block and Label_ValorDolares, so the
                // names here do not follow index order.
                return this.DataDefinition.ParameterFields[30];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Label_ValorDolares
        {
            get
            {
                // Index 31 is the highest position this class reads, so the layout needs at least
                // thirty-two parameter fields for every accessor to resolve. A field added after
                // it gets no typed property.
                return this.DataDefinition.ParameterFields[31];
            }
        }
    }
}
