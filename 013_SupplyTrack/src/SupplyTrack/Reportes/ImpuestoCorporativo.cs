/*
 * Exposes one Crystal Reports report as a typed class. The base ReportClass finds the embedded
 * ImpuestoCorporativo.rpt through the fixed resource names. The read-only properties then return
 * that report's sections and parameter fields by position. Each accessor reads straight through to
 * ReportDefinition.Sections or DataDefinition.ParameterFields on every call, so the class keeps no
 * state of its own. There are eight section accessors and seventy-six parameter accessors, all
 * with hard-coded indices, so their names stay correct only while the .rpt keeps the order those
 * indices assume. The resource overrides ignore any value assigned to them.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.ComponentModel;
using System.Drawing.Design;

namespace SupplyTrack.Reportes
{
    /// <summary>
    /// ReportClass supplies the ReportDefinition and DataDefinition that every accessor below
    /// indexes into. CachedImpuestoCorporativo.CreateReport builds instances of this class.
    /// </summary>
    public class ImpuestoCorporativo : ReportClass
    {
        /// <summary>
        /// Does no setup; the report definition is found through ResourceName and FullResourceName,
        /// not in this constructor.
        /// </summary>
        public ImpuestoCorporativo()
        {
        }
        
        /// <summary>
        /// Short file name of the embedded report; FullResourceName gives the same name with the
        /// SupplyTrack.Reportes namespace prefix.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "ImpuestoCorporativo.rpt";
            }
            // An assigned value is dropped and the getter keeps returning the literal, so pointing
            // this class at a different .rpt means editing the string itself.
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true for every instance, whatever a caller assigns.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Namespace-qualified name of the embedded .rpt. The literal does not follow a rename of
        /// the namespace or of the file, so the string and the resource must be changed together.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "SupplyTrack.Reportes.ImpuestoCorporativo.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Browsable(false) keeps this accessor out of the property grid, and Hidden stops the
        /// designer from writing code for it. The same pair marks every section and parameter
        /// accessor below.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            // There is no setter, and the getter is evaluated on every call, so it reflects the
            // report definition as currently loaded.
            get
            {
                // Position alone picks the section. The name Section1 is never checked against the
                // section's name inside the .rpt.
                return ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get
            {
                // PageHeaderSection2 is the second section by position (index 1). The index, not
                // the number in the name, decides what is returned.
                return ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                // Index 2 is the third section, so here the number in the name matches its 1-based
                // position, as it does for Section1 at index 0.
                return ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                // Index 3 is the fourth section, which again matches the number in the name.
                return ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection1
        {
            get
            {
                // ReportFooterSection1 opens the run of footer-named accessors at indices 4, 5 and
                // 6.
                return ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection3
        {
            get
            {
                // ReportFooterSection3 sits at index 5, before ReportFooterSection2 at index 6, so
                // the numbers in these names do not follow section order. Go by the index when
                // choosing which section to change.
                return ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection2
        {
            get
            {
                // Index 6, one past ReportFooterSection3; swapping the two footers in the .rpt
                // would silently swap what these two properties return.
                return ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                // Section5 is the eighth section (index 7), so, unlike Section1, Section3 and
                // Section4, its number does not match its 1-based position. Index 7 is the highest
                // section index used here.
                return ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// The parameter accessors use positions 0 through 39 for the unprefixed names. Positions
        /// 40 through 75 then hold the CantidadesPedimentos_, Diferencias_, Rectificaciones_ and
        /// Resumen_ groups, in that order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ClaveCompania
        {
            get
            {
                // The lookup is purely positional. If a parameter were inserted at the front of
                // the .rpt, this getter would return the field that Parameter_Patente returns now.
                return DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Patente
        {
            get
            {
                // Index 1, directly after Parameter_ClaveCompania; together with it and
                // Parameter_Pedimento it forms the first three positions.
                return DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Pedimento
        {
            get
            {
                // Index 2. Distinct from Parameter_Diferencias_Pedimento at 47 and
                // Parameter_Rectificaciones_Pedimento at 56, which are separate fields with
                // similar names.
                return DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Aduana
        {
            get
            {
                // Index 3. Parameter_Diferencias_Aduana (48) and Parameter_Rectificaciones_Aduana
                // (57) are separate fields at other positions.
                return DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Seccion
        {
            get
            {
                // Index 4, the last of the first five positions (0 to 4).
                return DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ClavePedimento
        {
            get
            {
                // Index 5. Separate from Parameter_Rectificaciones_ClaveDocumento at 64, which has
                // a different name and position.
                return DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FechaPago
        {
            get
            {
                // Index 6. Parameter_WebFechaPago (25) and Parameter_Diferencias_FechaPago (49)
                // are separate fields, so setting one leaves the others untouched.
                return DataDefinition.ParameterFields[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FechaEntrada
        {
            get
            {
                // Index 7, immediately after Parameter_FechaPago.
                return DataDefinition.ParameterFields[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ValorDolares
        {
            get
            {
                // Index 8; the two positions after it are Parameter_TipoCambio (9) and
                // Parameter_ValorAduana (10).
                return DataDefinition.ParameterFields[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TipoCambio
        {
            get
            {
                // Index 9, between Parameter_ValorDolares and Parameter_ValorAduana.
                return DataDefinition.ParameterFields[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_ValorAduana
        {
            get
            {
                // Index 10. Parameter_Diferencias_ValorAduana at 50 is a different field with a
                // similar name.
                return DataDefinition.ParameterFields[10];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IGI
        {
            get
            {
                // Index 11. Parameter_BrimelorIGI at 26 is a separate field.
                return DataDefinition.ParameterFields[11];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DTA
        {
            get
            {
                // Index 12, between Parameter_IGI and Parameter_IVA.
                return DataDefinition.ParameterFields[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IVA
        {
            get
            {
                // Index 13. Five accessors carry IVA in their names: this one, Parameter_WebIVA
                // (27), Parameter_BrimelorIVA (28), Parameter_Diferencias_IVA (51) and
                // Parameter_Rectificaciones_IVA (62). Each reads its own position.
                return DataDefinition.ParameterFields[13];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Comprobacion
        {
            get
            {
                // Index 14, directly after Parameter_IVA.
                return DataDefinition.ParameterFields[14];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PREV
        {
            get
            {
                // Index 15, directly before Parameter_Total.
                return DataDefinition.ParameterFields[15];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Total
        {
            get
            {
                // Index 16. Not to be confused with Parameter_TotalRectificaciones (20) or the
                // Total-prefixed fields at 21 to 23.
                return DataDefinition.ParameterFields[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Proveedor
        {
            get
            {
                // Index 17, starting a run of three (17 to 19) that ends with Parameter_Pais.
                return DataDefinition.ParameterFields[17];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_RFC
        {
            get
            {
                // Index 18, the middle of that run.
                return DataDefinition.ParameterFields[18];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Pais
        {
            get
            {
                // Index 19, the last position before the Total-named fields begin at 20.
                return DataDefinition.ParameterFields[19];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TotalRectificaciones
        {
            get
            {
                // Index 20. Parameter_Rectificaciones_TotalRectificacciones at 63 is a separate
                // field, spelled differently.
                return DataDefinition.ParameterFields[20];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TotalGLOSADS
        {
            get
            {
                // Index 21; positions 21, 22 and 23 hold the three Total fields that follow
                // Parameter_TotalRectificaciones.
                return DataDefinition.ParameterFields[21];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TotalGLOSAWeb
        {
            get
            {
                // Index 22, between Parameter_TotalGLOSADS and Parameter_TotalBRIMELOR.
                return DataDefinition.ParameterFields[22];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TotalBRIMELOR
        {
            get
            {
                // Index 23, the last of the Total-named run that began at 20.
                return DataDefinition.ParameterFields[23];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TipoPedimento
        {
            get
            {
                // Index 24. Parameter_TipoDePedimento at 33 has a nearly identical name but is a
                // different field at a different position.
                return DataDefinition.ParameterFields[24];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_WebFechaPago
        {
            get
            {
                // Index 25. Separate from Parameter_FechaPago at 6.
                return DataDefinition.ParameterFields[25];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_BrimelorIGI
        {
            get
            {
                // Index 26. Paired by name with Parameter_IGI at 11, but read from its own
                // position.
                return DataDefinition.ParameterFields[26];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_WebIVA
        {
            get
            {
                // Index 27, directly before Parameter_BrimelorIVA at 28.
                return DataDefinition.ParameterFields[27];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_BrimelorIVA
        {
            get
            {
                // Index 28, the last of the Web and Brimelor amount fields at 25 to 28.
                return DataDefinition.ParameterFields[28];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IsMissingWeb
        {
            get
            {
                // Index 29. Positions 29 to 32 hold four similarly named missing-data fields;
                // mixing them up returns the wrong field without any error.
                return DataDefinition.ParameterFields[29];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_IsMissingBrimelor
        {
            get
            {
                // Index 30, after Parameter_IsMissingWeb and before Parameter_MissingOnBrimelor.
                return DataDefinition.ParameterFields[30];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_MissingOnBrimelor
        {
            get
            {
                // Index 31. Differs in name from Parameter_IsMissingBrimelor (30) only by prefix,
                // yet it is a separate field.
                return DataDefinition.ParameterFields[31];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_MissingOnGLOSAWEB
        {
            get
            {
                // Index 32, the last of the four missing-data fields.
                return DataDefinition.ParameterFields[32];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_TipoDePedimento
        {
            get
            {
                // Index 33. See Parameter_TipoPedimento at 24 for the similarly named field.
                return DataDefinition.ParameterFields[33];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Original
        {
            get
            {
                // Index 34, directly before Parameter_Rectificacion at 35.
                return DataDefinition.ParameterFields[34];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificacion
        {
            get
            {
                // Index 35. Separate from the Rectificaciones_ group that starts at 54.
                return DataDefinition.ParameterFields[35];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Periodo
        {
            get
            {
                // Index 36, between Parameter_Rectificacion and Parameter_DateFromTo.
                return DataDefinition.ParameterFields[36];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_DateFromTo
        {
            get
            {
                // Index 37, just before the two limit fields.
                return DataDefinition.ParameterFields[37];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_LowerLimit
        {
            get
            {
                // Index 38; together with Parameter_UpperLimit at 39 it forms an adjacent pair.
                return DataDefinition.ParameterFields[38];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_UpperLimit
        {
            get
            {
                // Index 39 is the last unprefixed parameter; the prefixed groups begin at 40.
                return DataDefinition.ParameterFields[39];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CantidadesPedimentos_CountDataStage
        {
            get
            {
                // Positions 40 to 44 hold the five CantidadesPedimentos_ fields. If a parameter is
                // added anywhere before 40, every index from here to 75 is off by one.
                return DataDefinition.ParameterFields[40];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CantidadesPedimentos_CountWeb
        {
            get
            {
                // Index 41, second in the CantidadesPedimentos_ group.
                return DataDefinition.ParameterFields[41];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CantidadesPedimentos_CountBrimelor
        {
            get
            {
                // Index 42, third in the CantidadesPedimentos_ group.
                return DataDefinition.ParameterFields[42];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CantidadesPedimentos_CountRectifications
        {
            get
            {
                // Index 43, fourth in the CantidadesPedimentos_ group.
                return DataDefinition.ParameterFields[43];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CantidadesPedimentos_CantidadesPedimentos
        {
            get
            {
                // Index 44 closes the CantidadesPedimentos_ group.
                return DataDefinition.ParameterFields[44];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Diferencias_ClaveCompania
        {
            get
            {
                // Positions 45 to 53 hold the nine Diferencias_ fields. If a parameter is inserted
                // before 45, this getter returns the field now at 44,
                // Parameter_CantidadesPedimentos_CantidadesPedimentos. It is also a different
                // field from Parameter_ClaveCompania at 0.
                return DataDefinition.ParameterFields[45];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Diferencias_Patente
        {
            get
            {
                // Index 46, second in the Diferencias_ group; distinct from Parameter_Patente at
                // 1.
                return DataDefinition.ParameterFields[46];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Diferencias_Pedimento
        {
            get
            {
                // Index 47, third in the Diferencias_ group.
                return DataDefinition.ParameterFields[47];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Diferencias_Aduana
        {
            get
            {
                // Index 48, fourth in the Diferencias_ group.
                return DataDefinition.ParameterFields[48];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Diferencias_FechaPago
        {
            get
            {
                // Index 49, fifth in the Diferencias_ group.
                return DataDefinition.ParameterFields[49];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Diferencias_ValorAduana
        {
            get
            {
                // Index 50, sixth in the Diferencias_ group.
                return DataDefinition.ParameterFields[50];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Diferencias_IVA
        {
            get
            {
                // Index 51, seventh in the Diferencias_ group.
                return DataDefinition.ParameterFields[51];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Diferencias_TotalDiferencia
        {
            get
            {
                // Index 52, eighth in the Diferencias_ group.
                return DataDefinition.ParameterFields[52];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Diferencias_DiferenciasIVA
        {
            get
            {
                // Index 53 is the last Diferencias_ field; the Rectificaciones_ group starts at
                // 54.
                return DataDefinition.ParameterFields[53];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_ClaveCompania
        {
            get
            {
                // Positions 54 to 65 hold the twelve Rectificaciones_ fields. Like the other
                // prefixed groups, they repeat some unprefixed names but are separate fields.
                return DataDefinition.ParameterFields[54];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_Patente
        {
            get
            {
                // Index 55, second in the Rectificaciones_ group.
                return DataDefinition.ParameterFields[55];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_Pedimento
        {
            get
            {
                // Index 56, third in the Rectificaciones_ group.
                return DataDefinition.ParameterFields[56];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_Aduana
        {
            get
            {
                // Index 57, fourth in the Rectificaciones_ group.
                return DataDefinition.ParameterFields[57];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_PatenteOriginal
        {
            get
            {
                // Index 58. Positions 58 to 61 hold the four Original-suffixed fields in the
                // Rectificaciones_ group.
                return DataDefinition.ParameterFields[58];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_PedimentoOriginal
        {
            get
            {
                // Index 59, second of the Original-suffixed fields.
                return DataDefinition.ParameterFields[59];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_AduanaOriginal
        {
            get
            {
                // Index 60, third of the Original-suffixed fields.
                return DataDefinition.ParameterFields[60];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_FechaOriginal
        {
            get
            {
                // Index 61, the last of the Original-suffixed fields.
                return DataDefinition.ParameterFields[61];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_IVA
        {
            get
            {
                // Index 62, one of the five IVA-named fields listed at Parameter_IVA.
                return DataDefinition.ParameterFields[62];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_TotalRectificacciones
        {
            get
            {
                // Index 63. Parameter_TotalRectificaciones at 20 is a separate field.
                return DataDefinition.ParameterFields[63];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_ClaveDocumento
        {
            get
            {
                // Index 64, second to last in the Rectificaciones_ group.
                return DataDefinition.ParameterFields[64];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Rectificaciones_Rectificaciones
        {
            get
            {
                // Index 65 closes the Rectificaciones_ group.
                return DataDefinition.ParameterFields[65];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Resumen_PedimentosExistInWeb
        {
            get
            {
                // Positions 66 to 75 hold the ten Resumen_ fields, the last group; a parameter
                // added after 75 in the .rpt has no accessor here.
                return DataDefinition.ParameterFields[66];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Resumen_PedimentosNotExistInWeb
        {
            get
            {
                // Index 67, paired with the field at 66.
                return DataDefinition.ParameterFields[67];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Resumen_PedimentosExistInBrimelor
        {
            get
            {
                // Index 68, third in the Resumen_ group.
                return DataDefinition.ParameterFields[68];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Resumen_PedimentosNotExistInBrimelor
        {
            get
            {
                // Index 69, paired with the field at 68.
                return DataDefinition.ParameterFields[69];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Resumen_CountDiffWebDate
        {
            get
            {
                // Index 70. Positions 70 to 73 hold the four CountDiff-named fields.
                return DataDefinition.ParameterFields[70];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Resumen_CountDiffWebIVA
        {
            get
            {
                // Index 71, second of the CountDiff-named fields.
                return DataDefinition.ParameterFields[71];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Resumen_CountDiffBrimelorIVA
        {
            get
            {
                // Index 72, third of the CountDiff-named fields.
                return DataDefinition.ParameterFields[72];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Resumen_CountDiffBrimelorIGI
        {
            get
            {
                // Index 73, the last of the CountDiff-named fields.
                return DataDefinition.ParameterFields[73];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Resumen_Resumen
        {
            get
            {
                // Index 74, second to last in the Resumen_ group.
                return DataDefinition.ParameterFields[74];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Resumen_Cantidad
        {
            get
            {
                // Index 75 is the highest parameter position read by this class.
                return DataDefinition.ParameterFields[75];
            }
        }
    }
}
