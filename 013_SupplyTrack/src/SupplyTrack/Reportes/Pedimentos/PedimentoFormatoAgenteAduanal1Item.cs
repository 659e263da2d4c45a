/*
 * Picks one of two pedimento queries from the filter fields a caller sets and returns the
 * resulting DataSet. The Brimelor query takes priority over the GLOSA query, and any other
 * combination of filters throws. The report path and title are fixed, and this item supplies no
 * parameter values.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace SupplyTrack.Reportes.Pedimentos {
    
    /// <summary>
    /// Provides data for report named PedimentoFormatoAgenteAduanal1
    /// </summary>
    public class PedimentoFormatoAgenteAduanal1Item : Tools.ReportItem {
        
		public bool UseBrimelor;
		public int? IdPedimento;

		public bool UseGLOSA;
		public string SeccionAduanera;
		public string Patente;
		public string Pedimento;
		public string IdFile;
		public string CurpAA;

        public override DataSet GenerateDataSource() {

			// If both flags are set, this branch wins. For example, UseBrimelor true with
			// IdPedimento 42 ignores the GLOSA fields even when all of them are filled.
			if (UseBrimelor && IdPedimento.HasValue) 
			{
				return MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ST_GetPedimentoAgenteAduanal(Tools.ApplicationSettings.ConnectionString, IdPedimento.Value);
			}
			else if (UseGLOSA && !string.IsNullOrEmpty(SeccionAduanera) && !string.IsNullOrEmpty(Patente) && !string.IsNullOrEmpty(Pedimento) && !string.IsNullOrEmpty(IdFile))
			{
				return MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ST_GetPedimentoAgenteAduanalGLOSA(Tools.ApplicationSettings.ConnectionString, SeccionAduanera, Patente, Pedimento, IdFile, CurpAA);
			}
			else
				throw new Exception("invalid report filter");
		}
        
		public override IDictionary<string, object> GenerateParameters() 
		{
			// Null here means this item passes no parameter values to the report.
			return null;
        }

        public override string ReportVirtualPath  {
            get { return "~/Reportes/Pedimentos/PedimentoFormatoAgenteAduanal.rpt"; }
        }

        public override string ReportTitle {
            get { return "PedimentoFormatoAgenteAduanal"; }
        }
    }
}
