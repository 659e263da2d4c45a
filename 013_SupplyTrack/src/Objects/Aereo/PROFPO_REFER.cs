/*
 * Holds one flat record made of public get/set properties, each backed by a protected field, with
 * no logic or validation. The fields are strings, apart from CONS_RV (int), TOT_DERE (float) and
 * the two DateTime values FEC_PDERE and FECHA_RV. Strings start empty and numbers start at zero,
 * but a setter accepts null. Subclasses can read or write the protected fields directly without
 * going through the setters.
 */
using System;

namespace SupplyTrack.Objects.EspejoCASA
{
	public class PROFPO_REFER
	{
		public string NUM_REFE
		{
			get { return nUM_REFE; }
			set { nUM_REFE = value; }
		}

		public int CONS_RV
		{
			get { return cONS_RV; }
			set { cONS_RV = value; }
		}

		public string TIP_OPER
		{
			get { return tIP_OPER; }
			set { tIP_OPER = value; }
		}

		public string CVE_DEST
		{
			get { return cVE_DEST; }
			set { cVE_DEST = value; }
		}

		public string CVE_INSP
		{
			get { return cVE_INSP; }
			set { cVE_INSP = value; }
		}

		public string CVE_DELE
		{
			get { return cVE_DELE; }
			set { cVE_DELE = value; }
		}

		public string OBS_REFE
		{
			get { return oBS_REFE; }
			set { oBS_REFE = value; }
		}

		public string OBJ_OPER
		{
			get { return oBJ_OPER; }
			set { oBJ_OPER = value; }
		}

		public string CVE_DERE
		{
			get { return cVE_DERE; }
			set { cVE_DERE = value; }
		}

		public string FRA_DERE
		{
			get { return fRA_DERE; }
			set { fRA_DERE = value; }
		}

		public float TOT_DERE
		{
			get { return tOT_DERE; }
			set { tOT_DERE = value; }
		}

		public DateTime FEC_PDERE
		{
			get { return fEC_PDERE; }
			set { fEC_PDERE = value; }
		}

		public string TIP_RV
		{
			get { return tIP_RV; }
			set { tIP_RV = value; }
		}

		public string PTO_INSP
		{
			get { return pTO_INSP; }
			set { pTO_INSP = value; }
		}

		public string COMP_TRAT
		{
			get { return cOMP_TRAT; }
			set { cOMP_TRAT = value; }
		}

		public string FIR_ELECT
		{
			get { return fIR_ELECT; }
			set { fIR_ELECT = value; }
		}

		public string FOLIO_RV
		{
			get { return fOLIO_RV; }
			set { fOLIO_RV = value; }
		}

		public DateTime FECHA_RV
		{
			get { return fECHA_RV; }
			set { fECHA_RV = value; }
		}

		public string DIC_TEC
		{
			get { return dIC_TEC; }
			set { dIC_TEC = value; }
		}

		public string MED_TRAN
		{
			get { return mED_TRAN; }
			set { mED_TRAN = value; }
		}

		public string TIP_TRAN
		{
			get { return tIP_TRAN; }
			set { tIP_TRAN = value; }
		}

		public string COL_DEST
		{
			get { return cOL_DEST; }
			set { cOL_DEST = value; }
		}

		public string TIP_RV2
		{
			get { return tIP_RV2; }
			set { tIP_RV2 = value; }
		}

		/// <summary>
		/// Strings are initialised to string.Empty, so a fresh instance never returns null until a
		/// setter is given null.
		/// </summary>
		protected string nUM_REFE = string.Empty;
		protected int cONS_RV = 0;
		protected string tIP_OPER = string.Empty;
		protected string cVE_DEST = string.Empty;
		protected string cVE_INSP = string.Empty;
		protected string cVE_DELE = string.Empty;
		protected string oBS_REFE = string.Empty;
		protected string oBJ_OPER = string.Empty;
		protected string cVE_DERE = string.Empty;
		protected string fRA_DERE = string.Empty;
		/// <summary>
		/// Single-precision float, so large or fractional totals are held to about seven
		/// significant digits.
		/// </summary>
		protected float tOT_DERE = 0;
		/// <summary>
		/// Neither date has an initializer, so both start as DateTime.MinValue, the value JS.Date
		/// writes as null.
		/// </summary>
		protected DateTime fEC_PDERE;
		protected string tIP_RV = string.Empty;
		protected string pTO_INSP = string.Empty;
		protected string cOMP_TRAT = string.Empty;
		protected string fIR_ELECT = string.Empty;
		protected string fOLIO_RV = string.Empty;
		protected DateTime fECHA_RV;
		protected string dIC_TEC = string.Empty;
		protected string mED_TRAN = string.Empty;
		protected string tIP_TRAN = string.Empty;
		protected string cOL_DEST = string.Empty;
		protected string tIP_RV2 = string.Empty;
	}
}
