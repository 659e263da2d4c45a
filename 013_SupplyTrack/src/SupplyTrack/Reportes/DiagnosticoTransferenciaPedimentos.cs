/*
 * Typed Crystal Reports class bound to the embedded DiagnosticoTransferenciaPedimentos.rpt
 * resource. It exposes the report's five sections and fifteen parameter fields through named
 * properties. Each accessor indexes the engine's collections by position, so every property is
 * only as correct as the order of sections and parameters inside the .rpt file. If that file is
 * edited and its parameters are reordered, added or removed, these properties return a different
 * field or throw on an index past the end. All accessors are hidden from the property grid and
 * from designer serialization, so they are only reachable from code.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
namespace SupplyTrack.Reportes
{
    public class DiagnosticoTransferenciaPedimentos : ReportClass
	{
        public DiagnosticoTransferenciaPedimentos()
		{
		}
        /// <summary>
        /// The resource name is fixed and its setter ignores any value, so the report file cannot
        /// be switched at run time through this property.
        /// </summary>
        public override string ResourceName
		{
            get { return "DiagnosticoTransferenciaPedimentos.rpt"; }
            set { /* do nothing */ }
		}
		/// <summary>
		/// Always reports true, and assignments are ignored.
		/// </summary>
		public override bool NewGenerator
		{
			get { return true; }
			set { /* do nothing */ }
		}
		/// <summary>
		/// Must match the manifest name of the embedded .rpt, which is the namespace plus the file
		/// name. Moving the file to another folder or namespace changes that name and the report
		/// would no longer be found.
		/// </summary>
		public override string FullResourceName
		{
            get { return "SupplyTrack.Reportes.DiagnosticoTransferenciaPedimentos.rpt"; }
			set { /* do nothing */ }
		}

		// The following methods can be used to programmatically assign
		// values to the report's parameter fields.
		#region Section Accessors

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			// Sections are read by position from ReportDefinition; index 0 is the first section as
			// stored in the .rpt.
			get { return this.ReportDefinition.Sections[0]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get { return this.ReportDefinition.Sections[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get { return this.ReportDefinition.Sections[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get { return this.ReportDefinition.Sections[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			// Index 4 is the last section exposed here; the report must define at least five
			// sections or this getter throws.
			get { return this.ReportDefinition.Sections[4]; }
		}

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramTitle
        {
            // Parameter fields are read by position from DataDefinition, so paramTitle is whatever
            // field sits at index 0 in the .rpt, not a lookup by name.
            get { return this.DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramNumeroPedimento
        {
            get { return this.DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramFechaPresentacion
        {
            get { return this.DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramReferencia
        {
            get { return this.DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramAutorizo
        {
            get { return this.DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramFechaSAAIM3
        {
            // Index 5; the name of the property and the name of the field in the report are tied
            // only by this position.
            get { return this.DataDefinition.ParameterFields[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramTransferidoOBRILIO
        {
            get { return this.DataDefinition.ParameterFields[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramErrorPartidas
        {
            get { return this.DataDefinition.ParameterFields[7]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramErrorFraccionPartidas
        {
            // Indices 8 to 11 are four consecutive error parameters; the position of each must
            // match its counterpart in the report.
            get { return this.DataDefinition.ParameterFields[8]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramErrorFraccionParte
        {
            get { return this.DataDefinition.ParameterFields[9]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramErrorFraccionDistintas
        {
            get { return this.DataDefinition.ParameterFields[10]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramErrorUnidadesMedida
        {
            get { return this.DataDefinition.ParameterFields[11]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramCuentaGastos
        {
            get { return this.DataDefinition.ParameterFields[12]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramSinDetalle
        {
            get { return this.DataDefinition.ParameterFields[13]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_paramTipo
        {
            // Index 14 is the last one, so the report must declare fifteen parameters for every
            // accessor here to work.
            get { return this.DataDefinition.ParameterFields[14]; }
        }

		#endregion
	}
}
