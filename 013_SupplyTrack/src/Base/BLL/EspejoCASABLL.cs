/*
 * Builds XML documents from the records linked to one or more prepedimento ids, one document per
 * table type. GenerateXMLEspejoCASA works in four phases. First it queries every related table for
 * each id through a fresh EspejoCASABLL and appends the rows to shared per-table lists. Then it
 * copies each row into a CASASystem renglon object, converting some fields, and records every row
 * that lacks a required key. If any key is missing it throws one SupplyTrackValidationException
 * that lists them all. Otherwise it serializes every wrapper with XMLObject.XMLCASA, checks 33 of
 * them against XSD files, and returns a 76-slot array whose slot positions are fixed in code.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SupplyTrack.Objects.EspejoCASA;
using SupplyTrack.Tools;
using MELTEMEX.SupplyTrack.Clases;
using CASASystem = SupplyTrack.Objects.WSV2.CASASystem;

namespace SupplyTrack.BLL
{
    public partial class EspejoCASABLL : GenericBLL<SAAIO_PEDIME, DAL.EspejoCASADAL, Int32, SAAIO_PEDIME>
    {
        /// <summary>
        /// Takes the ids to export and returns 76 XmlDocument references. The method either returns
        /// with every populated table checked against its schema, or throws
        /// SupplyTrackValidationException. It throws first for missing keys and then for the first
        /// table whose XML fails its XSD. An empty id list skips the gathering loop, so every row
        /// array has length zero and only the empty wrappers are serialized and checked.
        /// </summary>
        public XmlDocument[] GenerateXMLEspejoCASA(IList<Int32> lstIdPrepedimentos)
        {
            // These 33 lists collect rows from all ids together. Each one later becomes the
            // renglon array of one wrapper, so the output holds one merged document per table
            // type, not one per id. Rows are ordered by id first, then by the order in which each
            // query returned them.
            IList<CTRAC_CLIENT> lstCTRAC_CLIENT = new List<CTRAC_CLIENT>();
            IList<CTRAC_DESTIN> lstCTRAC_DESTIN = new List<CTRAC_DESTIN>();
            IList<CTRAC_PROVED> lstCTRAC_PROVED = new List<CTRAC_PROVED>();
            IList<CTRAC_TRANSP> lstCTRAC_TRANSP = new List<CTRAC_TRANSP>();
            IList<CTRAO_EMBAR2> lstCTRAO_EMBAR2 = new List<CTRAO_EMBAR2>();
            IList<CTRAO_FACGUI> lstCTRAO_FACGUI = new List<CTRAO_FACGUI>();
            IList<CTRAO_LISREM> lstCTRAO_LISREM = new List<CTRAO_LISREM>();
            IList<SAAIC_REPRES> lstSAAIC_REPRES = new List<SAAIC_REPRES>();
            IList<SAAIO_CANDOS> lstSAAIO_CANDOS = new List<SAAIO_CANDOS>();
            IList<SAAIO_CONTEN> lstSAAIO_CONTEN = new List<SAAIO_CONTEN>();
            IList<SAAIO_CONTFRA> lstSAAIO_CONTFRA = new List<SAAIO_CONTFRA>();
            IList<SAAIO_CONTPED> lstSAAIO_CONTPED = new List<SAAIO_CONTPED>();
            IList<SAAIO_COVE> lstSAAIO_COVE = new List<SAAIO_COVE>();
            IList<SAAIO_COVESER> lstSAAIO_COVESER = new List<SAAIO_COVESER>();
            IList<SAAIO_DESCAR> lstSAAIO_DESCAR = new List<SAAIO_DESCAR>();
            IList<SAAIO_FACPAR> lstSAAIO_FACPAR = new List<SAAIO_FACPAR>();
            IList<SAAIO_FACTUR> lstSAAIO_FACTUR = new List<SAAIO_FACTUR>();
            IList<SAAIO_FRACCI> lstSAAIO_FRACCI = new List<SAAIO_FRACCI>();
            IList<SAAIO_GUIAS> lstSAAIO_GUIAS = new List<SAAIO_GUIAS>();
            IList<SAAIO_IDEFRA> lstSAAIO_IDEFRA = new List<SAAIO_IDEFRA>();
            IList<SAAIO_IDEPAR> lstSAAIO_IDEPAR = new List<SAAIO_IDEPAR>();
            IList<SAAIO_IDEPED> lstSAAIO_IDEPED = new List<SAAIO_IDEPED>();
            IList<SAAIO_INCREM> lstSAAIO_INCREM = new List<SAAIO_INCREM>();
            IList<SAAIO_PEDIME> lstSAAIO_PEDIME = new List<SAAIO_PEDIME>();
            IList<SAAIO_PERMIS> lstSAAIO_PERMIS = new List<SAAIO_PERMIS>();
            IList<SAAIO_PERPAR> lstSAAIO_PERPAR = new List<SAAIO_PERPAR>();
            IList<SAAIO_PREVAL> lstSAAIO_PREVAL = new List<SAAIO_PREVAL>();
            IList<SAAIO_TRANSP> lstSAAIO_TRANSP = new List<SAAIO_TRANSP>();
            IList<SAAIO_CONTREC> lstSAAIO_CONTREC = new List<SAAIO_CONTREC>();
            IList<SAAIO_DESTIN> lstSAAIO_DESTIN = new List<SAAIO_DESTIN>();
            IList<SAAIO_FEA> lstSAAIO_FEA = new List<SAAIO_FEA>();
            IList<SAAIO_PEDIME2> lstSAAIO_PEDIME2 = new List<SAAIO_PEDIME2>();
            IList<SAAIO_RECTI> lstSAAIO_RECTI = new List<SAAIO_RECTI>();

            //Hacemos un ciclo para insertar todos los pedimentos que vienen en el listado IdsPrepedimentados
            foreach (Int32 iIdPrepedimento in lstIdPrepedimentos)
            {
                // Per-id staging lists, declared inside the loop so that each id starts empty.
                // COVE, COVESER, FACPAR and IDEPAR have no staging list here because those rows
                // are fetched per invoice further down. PEDIME has none because it is fetched as a
                // single record.
                IList<CTRAC_CLIENT> lstCTRAC_CLIENTPed = new List<CTRAC_CLIENT>();
                IList<CTRAC_DESTIN> lstCTRAC_DESTINPed = new List<CTRAC_DESTIN>();
                IList<CTRAC_PROVED> lstCTRAC_PROVEDPed = new List<CTRAC_PROVED>();
                IList<CTRAC_TRANSP> lstCTRAC_TRANSPPed = new List<CTRAC_TRANSP>();
                IList<CTRAO_EMBAR2> lstCTRAO_EMBAR2Ped = new List<CTRAO_EMBAR2>();
                IList<CTRAO_FACGUI> lstCTRAO_FACGUIPed = new List<CTRAO_FACGUI>();
                IList<CTRAO_LISREM> lstCTRAO_LISREMPed = new List<CTRAO_LISREM>();
                IList<SAAIC_REPRES> lstSAAIC_REPRESPed = new List<SAAIC_REPRES>();
                IList<SAAIO_CANDOS> lstSAAIO_CANDOSPed = new List<SAAIO_CANDOS>();
                IList<SAAIO_CONTEN> lstSAAIO_CONTENPed = new List<SAAIO_CONTEN>();
                IList<SAAIO_CONTFRA> lstSAAIO_CONTFRAPed = new List<SAAIO_CONTFRA>();
                IList<SAAIO_CONTPED> lstSAAIO_CONTPEDPed = new List<SAAIO_CONTPED>();
                IList<SAAIO_DESCAR> lstSAAIO_DESCARPed = new List<SAAIO_DESCAR>();
                IList<SAAIO_FACTUR> lstSAAIO_FACTURPed = new List<SAAIO_FACTUR>();
                IList<SAAIO_FRACCI> lstSAAIO_FRACCIPed = new List<SAAIO_FRACCI>();
                IList<SAAIO_GUIAS> lstSAAIO_GUIASPed = new List<SAAIO_GUIAS>();
                IList<SAAIO_IDEFRA> lstSAAIO_IDEFRAPed = new List<SAAIO_IDEFRA>();
                IList<SAAIO_IDEPED> lstSAAIO_IDEPEDPed = new List<SAAIO_IDEPED>();
                IList<SAAIO_INCREM> lstSAAIO_INCREMPed = new List<SAAIO_INCREM>();
                IList<SAAIO_PERMIS> lstSAAIO_PERMISPed = new List<SAAIO_PERMIS>();
                IList<SAAIO_PERPAR> lstSAAIO_PERPARPed = new List<SAAIO_PERPAR>();
                IList<SAAIO_PREVAL> lstSAAIO_PREVALPed = new List<SAAIO_PREVAL>();
                IList<SAAIO_TRANSP> lstSAAIO_TRANSPPed = new List<SAAIO_TRANSP>();
                IList<SAAIO_PEDIME2> lstSAAIO_PEDIME2Ped = new List<SAAIO_PEDIME2>();
                IList<SAAIO_FEA> lstSAAIO_FEAPed = new List<SAAIO_FEA>();
                IList<SAAIO_DESTIN> lstSAAIO_DESTINPed = new List<SAAIO_DESTIN>();
                IList<SAAIO_CONTREC> lstSAAIO_CONTRECPed = new List<SAAIO_CONTREC>();
                IList<SAAIO_RECTI> lstSAAIO_RECTIPed = new List<SAAIO_RECTI>();

                // A new EspejoCASABLL is created for each id. Every query for that id goes through
                // this instance, including the per-invoice queries near the end of the loop.
                EspejoCASABLL obj = new EspejoCASABLL(me);
                // The code reads .Count on each SelectRegister result directly, so it relies on
                // these queries returning a list, possibly empty, and not null. Client rows
                // appended here are checked later for an empty CVE_IMP, and one such row blocks
                // the whole export.
                lstCTRAC_CLIENTPed = obj.SelectRegisterCTRAC_CLIENT(iIdPrepedimento);
                if (lstCTRAC_CLIENTPed.Count > 0)
                {
                    foreach (CTRAC_CLIENT myCTRAC_CLIENT2 in lstCTRAC_CLIENTPed)
                    {
                        // Rows are appended without any duplicate check. A client returned for two
                        // ids appears twice in the CTRAC_CLIENT document. Only its missing-key log
                        // entry is deduplicated.
                        lstCTRAC_CLIENT.Add(myCTRAC_CLIENT2);
                    }
                }
                // Destination rows are filtered during mapping, not here. A row whose listed
                // fields are all empty strings and whose VIN_PRO is null gets no renglon object,
                // so its array slot stays null.
                lstCTRAC_DESTINPed = obj.SelectRegisterCTRAC_DESTIN(iIdPrepedimento);
                if (lstCTRAC_DESTINPed.Count > 0)
                {
                    foreach (CTRAC_DESTIN myCTRAC_DESTIN2 in lstCTRAC_DESTINPed)
                    {
                        lstCTRAC_DESTIN.Add(myCTRAC_DESTIN2);
                    }
                }
                // Supplier rows with an empty CVE_PRO are accepted here. They stop the export
                // later, when the mapping phase logs them and the single missing-key exception is
                // thrown.
                lstCTRAC_PROVEDPed = obj.SelectRegisterCTRAC_PROVED(iIdPrepedimento);
                if (lstCTRAC_PROVEDPed.Count > 0)
                {
                    foreach (CTRAC_PROVED myCTRAC_PROVED2 in lstCTRAC_PROVEDPed)
                    {
                        lstCTRAC_PROVED.Add(myCTRAC_PROVED2);
                    }
                }
                // A carrier whose CVE_TRAN turns out empty during mapping is logged by NOM_TRAN,
                // or by RAZ_SOC when NOM_TRAN is empty.
                lstCTRAC_TRANSPPed = obj.SelectRegisterCTRAC_TRANSP(iIdPrepedimento);
                if (lstCTRAC_TRANSPPed.Count > 0)
                {
                    foreach (CTRAC_TRANSP myCTRAC_TRANSP2 in lstCTRAC_TRANSPPed)
                    {
                        lstCTRAC_TRANSP.Add(myCTRAC_TRANSP2);
                    }
                }
                // EMBAR2 rows are later copied field by field, with no key check and no
                // conversion.
                lstCTRAO_EMBAR2Ped = obj.SelectRegisterCTRAO_EMBAR2(iIdPrepedimento);
                if (lstCTRAO_EMBAR2Ped.Count > 0)
                {
                    foreach (CTRAO_EMBAR2 myCTRAO_EMBAR22 in lstCTRAO_EMBAR2Ped)
                    {
                        lstCTRAO_EMBAR2.Add(myCTRAO_EMBAR22);
                    }
                }
                lstCTRAO_FACGUIPed = obj.SelectRegisterCTRAO_FACGUI(iIdPrepedimento);
                if (lstCTRAO_FACGUIPed.Count > 0)
                {
                    foreach (CTRAO_FACGUI myCTRAO_FACGUI2 in lstCTRAO_FACGUIPed)
                    {
                        lstCTRAO_FACGUI.Add(myCTRAO_FACGUI2);
                    }
                }
                // LISREM rows carry the only date in this method that is written with the
                // round-trip "o" format instead of the shared custom pattern.
                lstCTRAO_LISREMPed = obj.SelectRegisterCTRAO_LISREM(iIdPrepedimento);
                if (lstCTRAO_LISREMPed.Count > 0)
                {
                    foreach (CTRAO_LISREM myCTRAO_LISREM2 in lstCTRAO_LISREMPed)
                    {
                        lstCTRAO_LISREM.Add(myCTRAO_LISREM2);
                    }
                }
                // Representative rows must have a CVE_REP. One empty value anywhere in the merged
                // list makes the method throw before any XML is built.
                lstSAAIC_REPRESPed = obj.SelectRegisterSAAIC_REPRES(iIdPrepedimento);
                if (lstSAAIC_REPRESPed.Count > 0)
                {
                    foreach (SAAIC_REPRES mySAAIC_REPRES2 in lstSAAIC_REPRESPed)
                    {
                        lstSAAIC_REPRES.Add(mySAAIC_REPRES2);
                    }
                }
                // CANDOS, CONTEN and CONTFRA are not key-checked during mapping. Their rows pass
                // through with only type conversions applied.
                lstSAAIO_CANDOSPed = obj.SelectRegisterSAAIO_CANDOS(iIdPrepedimento);
                if (lstSAAIO_CANDOSPed.Count > 0)
                {
                    foreach (SAAIO_CANDOS mySAAIO_CANDOS2 in lstSAAIO_CANDOSPed)
                    {
                        lstSAAIO_CANDOS.Add(mySAAIO_CANDOS2);
                    }
                }
                lstSAAIO_CONTENPed = obj.SelectRegisterSAAIO_CONTEN(iIdPrepedimento);
                if (lstSAAIO_CONTENPed.Count > 0)
                {
                    foreach (SAAIO_CONTEN mySAAIO_CONTEN2 in lstSAAIO_CONTENPed)
                    {
                        lstSAAIO_CONTEN.Add(mySAAIO_CONTEN2);
                    }
                }
                // CONTFRA rows do not go through the IVA PRV fold that CONTPED gets below. Their
                // TOT_IMPU values reach the output unchanged.
                lstSAAIO_CONTFRAPed = obj.SelectRegisterSAAIO_CONTFRA(iIdPrepedimento);
                if (lstSAAIO_CONTFRAPed.Count > 0)
                {
                    foreach (SAAIO_CONTFRA mySAAIO_CONTFRA2 in lstSAAIO_CONTFRAPed)
                    {
                        lstSAAIO_CONTFRA.Add(mySAAIO_CONTFRA2);
                    }
                }
                // CONTPED is the only per-id list that is filtered and changed before merging, so
                // its rows are walked one at a time instead of being copied as a block.
                lstSAAIO_CONTPEDPed = obj.SelectRegisterSAAIO_CONTPED(iIdPrepedimento);
                // dIVA is declared inside the id loop, so an IVA PRV amount can only be carried
                // into a PRV row of the same id. Each id starts again at 0.
                decimal dIVA = 0;
                if (lstSAAIO_CONTPEDPed.Count > 0)
                {
                    foreach (SAAIO_CONTPED mySAAIO_CONTPED2 in lstSAAIO_CONTPEDPed)
                    {
                        // Rows whose Clave is "IVA PRV" are never appended; only their TOT_IMPU is
                        // remembered. If several appear before a PRV row, the last one seen is the
                        // amount that gets added.
                        if (mySAAIO_CONTPED2.Clave == "IVA PRV")
                        {
                            dIVA = mySAAIO_CONTPED2.TOT_IMPU;
                        }
                        else
                        {
                            if (mySAAIO_CONTPED2.Clave == "PRV")
                            {
                                // The PRV total absorbs the remembered IVA PRV amount, and the row
                                // object itself is changed. Example: IVA PRV with TOT_IMPU 16
                                // followed by PRV with 100 exports one PRV row of 116. The fold
                                // depends on query order. If PRV comes before IVA PRV, dIVA is
                                // still 0 and the PRV row keeps 100.
                                mySAAIO_CONTPED2.TOT_IMPU = mySAAIO_CONTPED2.TOT_IMPU + dIVA;
                            }
                            // Every row except IVA PRV reaches the merged list, including PRV and
                            // rows with any other Clave.
                            lstSAAIO_CONTPED.Add(mySAAIO_CONTPED2);
                        }
                    }
                }

                // DESCAR rows have their FEC_OPOR formatted directly during mapping, with no
                // HasValue check like the one applied to the nullable dates.
                lstSAAIO_DESCARPed = obj.SelectRegisterSAAIO_DESCAR(iIdPrepedimento);
                if (lstSAAIO_DESCARPed.Count > 0)
                {
                    foreach (SAAIO_DESCAR mySAAIO_DESCAR2 in lstSAAIO_DESCARPed)
                    {
                        lstSAAIO_DESCAR.Add(mySAAIO_DESCAR2);
                    }
                }
                // The full invoice list for this id goes into the merged SAAIO_FACTUR list,
                // duplicates included. The same per-id list is reused below to pick distinct
                // invoices for the per-invoice queries.
                lstSAAIO_FACTURPed = obj.SelectRegisterSAAIO_FACTUR(iIdPrepedimento);
                if (lstSAAIO_FACTURPed.Count > 0)
                {
                    foreach (SAAIO_FACTUR mySAAIO_FACTUR2 in lstSAAIO_FACTURPed)
                    {
                        lstSAAIO_FACTUR.Add(mySAAIO_FACTUR2);
                    }
                }
                // FRACCI rows get the most conversions during mapping, including the leading zero
                // added to SUB_PART values below 10.
                lstSAAIO_FRACCIPed = obj.SelectRegisterSAAIO_FRACCI(iIdPrepedimento);
                if (lstSAAIO_FRACCIPed.Count > 0)
                {
                    foreach (SAAIO_FRACCI mySAAIO_FRACCI2 in lstSAAIO_FRACCIPed)
                    {
                        lstSAAIO_FRACCI.Add(mySAAIO_FRACCI2);
                    }
                }
                // GUIAS rows later have CONS_GUIA and IDE_MH turned into text with ToString().
                lstSAAIO_GUIASPed = obj.SelectRegisterSAAIO_GUIAS(iIdPrepedimento);
                if (lstSAAIO_GUIASPed.Count > 0)
                {
                    foreach (SAAIO_GUIAS mySAAIO_GUIAS2 in lstSAAIO_GUIASPed)
                    {
                        lstSAAIO_GUIAS.Add(mySAAIO_GUIAS2);
                    }
                }
                // IDEFRA rows are keyed by id. The similar IDEPAR rows are fetched per invoice
                // further down.
                lstSAAIO_IDEFRAPed = obj.SelectRegisterSAAIO_IDEFRA(iIdPrepedimento);
                if (lstSAAIO_IDEFRAPed.Count > 0)
                {
                    foreach (SAAIO_IDEFRA mySAAIO_IDEFRA2 in lstSAAIO_IDEFRAPed)
                    {
                        lstSAAIO_IDEFRA.Add(mySAAIO_IDEFRA2);
                    }
                }
                // IDEPED, PEDIME2 and FEA are queried through one finder object instead of the
                // plain id. The finder is filled once here and reused for all three calls.
                var myIDEPEDFinder = new SAAIO_IDEPEDFinder();
                myIDEPEDFinder.IdPrepedimento = iIdPrepedimento;
                AppSettingsBLL appsettingsbll = new AppSettingsBLL(me);
                // The DatabaseBinaryFileName setting is read through a new AppSettingsBLL on every
                // pass of the loop. The three finder-based queries for this id all use the value
                // read here.
                myIDEPEDFinder.DatabaseBinaryFileName = appsettingsbll.GetValueString("DatabaseBinaryFileName");
                lstSAAIO_IDEPEDPed = obj.SelectRegisterSAAIO_IDEPED(myIDEPEDFinder);
                if (lstSAAIO_IDEPEDPed.Count > 0)
                {
                    foreach (SAAIO_IDEPED mySAAIO_IDEPED2 in lstSAAIO_IDEPEDPed)
                    {
                        lstSAAIO_IDEPED.Add(mySAAIO_IDEPED2);
                    }
                }
                // INCREM rows are checked for an empty CVE_INCR during mapping. For such rows, the
                // Incrementable code picks the label written to the error log.
                lstSAAIO_INCREMPed = obj.SelectRegisterSAAIO_INCREM(iIdPrepedimento);
                if (lstSAAIO_INCREMPed.Count > 0)
                {
                    foreach (SAAIO_INCREM mySAAIO_INCREM2 in lstSAAIO_INCREMPed)
                    {
                        lstSAAIO_INCREM.Add(mySAAIO_INCREM2);
                    }
                }
                // PEDIME comes back as one object per id. The instance created on this line is
                // replaced by the query result straight away.
                SAAIO_PEDIME mySAAIO_PEDIME = new SAAIO_PEDIME();
                mySAAIO_PEDIME = obj.SelectRegisterSAAIO_PEDIME(iIdPrepedimento);
                // A record is kept only when its NUM_PEDI is not the empty string. An id whose
                // record has an empty NUM_PEDI adds no PEDIME row, but its rows in every other
                // table are still exported.
                if (mySAAIO_PEDIME.NUM_PEDI != "")
                {
                    lstSAAIO_PEDIME.Add(mySAAIO_PEDIME);
                }
                // PERMIS and PERPAR are both keyed by id, but their CAN_TARI and VAL_CDLL fields
                // are converted differently during mapping.
                lstSAAIO_PERMISPed = obj.SelectRegisterSAAIO_PERMIS(iIdPrepedimento);
                if (lstSAAIO_PERMISPed.Count > 0)
                {
                    foreach (SAAIO_PERMIS mySAAIO_PERMIS2 in lstSAAIO_PERMISPed)
                    {
                        lstSAAIO_PERMIS.Add(mySAAIO_PERMIS2);
                    }
                }
                lstSAAIO_PERPARPed = obj.SelectRegisterSAAIO_PERPAR(iIdPrepedimento);
                if (lstSAAIO_PERPARPed.Count > 0)
                {
                    foreach (SAAIO_PERPAR mySAAIO_PERPAR2 in lstSAAIO_PERPARPed)
                    {
                        lstSAAIO_PERPAR.Add(mySAAIO_PERPAR2);
                    }
                }
                lstSAAIO_PREVALPed = obj.SelectRegisterSAAIO_PREVAL(iIdPrepedimento);
                if (lstSAAIO_PREVALPed.Count > 0)
                {
                    foreach (SAAIO_PREVAL mySAAIO_PREVAL2 in lstSAAIO_PREVALPed)
                    {
                        lstSAAIO_PREVAL.Add(mySAAIO_PREVAL2);
                    }
                }
                // These SAAIO_TRANSP rows are separate from the CTRAC_TRANSP carrier rows above
                // and have no key check.
                lstSAAIO_TRANSPPed = obj.SelectRegisterSAAIO_TRANSP(iIdPrepedimento);
                if (lstSAAIO_TRANSPPed.Count > 0)
                {
                    foreach (SAAIO_TRANSP mySAAIO_TRANSP2 in lstSAAIO_TRANSPPed)
                    {
                        lstSAAIO_TRANSP.Add(mySAAIO_TRANSP2);
                    }
                }
                // PEDIME2 uses the same finder as IDEPED, so it sees the same
                // DatabaseBinaryFileName value.
                lstSAAIO_PEDIME2Ped = obj.SelectRegisterSAAIO_PEDIME2(myIDEPEDFinder);
                if (lstSAAIO_PEDIME2Ped.Count > 0)
                {
                    foreach (SAAIO_PEDIME2 mySAAIO_PEDIME22 in lstSAAIO_PEDIME2Ped)
                    {
                        lstSAAIO_PEDIME2.Add(mySAAIO_PEDIME22);
                    }
                }
                // FEA also reuses that finder. IDEPED, PEDIME2 and FEA are the only per-id queries
                // that receive more than the bare id.
                lstSAAIO_FEAPed = obj.SelectRegisterSAAIO_FEA(myIDEPEDFinder);
                if (lstSAAIO_FEAPed.Count > 0)
                {
                    foreach (SAAIO_FEA mySAAIO_FEA2 in lstSAAIO_FEAPed)
                    {
                        lstSAAIO_FEA.Add(mySAAIO_FEA2);
                    }
                }
                // SAAIO_DESTIN, CONTREC and RECTI are validated against their XSDs later, but they
                // are placed in high slots of the result (47, 42 and 66) instead of the run from 1
                // to 28.
                lstSAAIO_DESTINPed = obj.SelectRegisterSAAIO_DESTIN(iIdPrepedimento);
                if (lstSAAIO_DESTINPed.Count > 0)
                {
                    foreach (SAAIO_DESTIN mySAAIO_DESTIN2 in lstSAAIO_DESTINPed)
                    {
                        lstSAAIO_DESTIN.Add(mySAAIO_DESTIN2);
                    }
                }
                lstSAAIO_CONTRECPed = obj.SelectRegisterSAAIO_CONTREC(iIdPrepedimento);
                if (lstSAAIO_CONTRECPed.Count > 0)
                {
                    foreach (SAAIO_CONTREC mySAAIO_CONTREC2 in lstSAAIO_CONTRECPed)
                    {
                        lstSAAIO_CONTREC.Add(mySAAIO_CONTREC2);
                    }
                }
                lstSAAIO_RECTIPed = obj.SelectRegisterSAAIO_RECTI(iIdPrepedimento);
                if (lstSAAIO_RECTIPed.Count > 0)
                {
                    foreach (SAAIO_RECTI mySAAIO_RECTI2 in lstSAAIO_RECTIPed)
                    {
                        lstSAAIO_RECTI.Add(mySAAIO_RECTI2);
                    }
                }
                // Keeps one invoice per IdFactura, the first in query order, so the four
                // per-invoice queries below run once per distinct invoice of this id. Example:
                // IdFactura values 5, 5, 7 give a selection of 5 and 7.
                IList<SAAIO_FACTUR> lstSAAIO_FACTURSel = new List<SAAIO_FACTUR>();
                foreach (SAAIO_FACTUR myFActuritem in lstSAAIO_FACTURPed)
                {
                    int iIDItem = myFActuritem.IdFactura;

                    // TieneNumCove starts true and is set to false when this IdFactura is already
                    // in the selection. True means the invoice has not been seen yet.
                    bool TieneNumCove = true;
                    foreach (SAAIO_FACTUR myItem in lstSAAIO_FACTURSel)
                    {

                        // Invoices are compared by IdFactura only. Two entries with the same
                        // IdFactura count as one even if their other fields differ.
                        if (iIDItem == myItem.IdFactura)
                        {
                            TieneNumCove = false;
                        }
                    }
                    if (TieneNumCove)
                    {
                        lstSAAIO_FACTURSel.Add(myFActuritem);
                    }
                }
                // The selection only stops repeated queries for an IdFactura that appears twice
                // within one id. An invoice that appears under two different ids is queried once
                // per id, and its child rows then appear twice in the merged lists.
                foreach (SAAIO_FACTUR myISAAIO_FACTURitem in lstSAAIO_FACTURSel)
                {

                    IList<SAAIO_COVE> lstSAAIO_COVE2 = new List<SAAIO_COVE>();
                    IList<SAAIO_COVESER> lstSAAIO_COVESER2 = new List<SAAIO_COVESER>();
                    IList<SAAIO_FACPAR> lstSAAIO_FACPAR2 = new List<SAAIO_FACPAR>();
                    IList<SAAIO_IDEPAR> lstSAAIO_IDEPAR2 = new List<SAAIO_IDEPAR>();

                    // All four queries receive the invoice object itself, not an id. Their results
                    // are staged in the lists ending in 2 and then appended in invoice order.
                    lstSAAIO_COVE2 = obj.SelectRegisterSAAIO_COVE(myISAAIO_FACTURitem);
                    lstSAAIO_COVESER2 = obj.SelectRegisterSAAIO_COVESER(myISAAIO_FACTURitem);
                    lstSAAIO_FACPAR2 = obj.SelectRegisterSAAIO_FACPAR(myISAAIO_FACTURitem);
                    lstSAAIO_IDEPAR2 = obj.SelectRegisterSAAIO_IDEPAR(myISAAIO_FACTURitem);

                    // COVE, COVESER, FACPAR and IDEPAR rows from all invoices of all ids end up in
                    // one merged list per table.
                    if (lstSAAIO_COVE2.Count > 0)
                    {
                        foreach (SAAIO_COVE mySAAIO_IDEPEDItem2 in lstSAAIO_COVE2)
                        {
                            lstSAAIO_COVE.Add(mySAAIO_IDEPEDItem2);
                        }
                    }
                    if (lstSAAIO_COVESER2.Count > 0)
                    {
                        foreach (SAAIO_COVESER mySAAIO_COVESERItem2 in lstSAAIO_COVESER2)
                        {
                            lstSAAIO_COVESER.Add(mySAAIO_COVESERItem2);
                        }
                    }
                    if (lstSAAIO_FACPAR2.Count > 0)
                    {
                        foreach (SAAIO_FACPAR mySAAIO_FACPARItem2 in lstSAAIO_FACPAR2)
                        {
                            lstSAAIO_FACPAR.Add(mySAAIO_FACPARItem2);
                        }
                    }
                    if (lstSAAIO_IDEPAR2.Count > 0)
                    {
                        foreach (SAAIO_IDEPAR mySAAIO_IDEPARItem2 in lstSAAIO_IDEPAR2)
                        {
                            lstSAAIO_IDEPAR.Add(mySAAIO_IDEPARItem2);
                        }
                    }

                }
            }
            // Each output array is sized from its merged count, so the counters below index it
            // from 0 to Count - 1. A table with no rows gets a zero-length array.
            CASASystem.CTRAC_CLIENTRenglon[] myCTRAC_CLIENTRenglon = new CASASystem.CTRAC_CLIENTRenglon[lstCTRAC_CLIENT.Count];
            CASASystem.CTRAC_DESTINRenglon[] myCTRAC_DESTINRenglon = new CASASystem.CTRAC_DESTINRenglon[lstCTRAC_DESTIN.Count];
            CASASystem.CTRAC_PROVEDRenglon[] myCTRAC_PROVEDRenglon = new CASASystem.CTRAC_PROVEDRenglon[lstCTRAC_PROVED.Count];
            CASASystem.CTRAC_TRANSPRenglon[] myCTRAC_TRANSPRenglon = new CASASystem.CTRAC_TRANSPRenglon[lstCTRAC_TRANSP.Count];
            CASASystem.CTRAO_EMBAR2Renglon[] myCTRAO_EMBAR2Renglon = new CASASystem.CTRAO_EMBAR2Renglon[lstCTRAO_EMBAR2.Count];
            CASASystem.CTRAO_FACGUIRenglon[] myCTRAO_FACGUIRenglon = new CASASystem.CTRAO_FACGUIRenglon[lstCTRAO_FACGUI.Count];
            CASASystem.CTRAO_LISREMRenglon[] myCTRAO_LISREMRenglon = new CASASystem.CTRAO_LISREMRenglon[lstCTRAO_LISREM.Count];
            CASASystem.SAAIC_REPRESRenglon[] mySAAIC_REPRESRenglon = new CASASystem.SAAIC_REPRESRenglon[lstSAAIC_REPRES.Count];
            CASASystem.SAAIO_CANDOSRenglon[] mySAAIO_CANDOSRenglon = new CASASystem.SAAIO_CANDOSRenglon[lstSAAIO_CANDOS.Count];
            CASASystem.SAAIO_CONTENRenglon[] mySAAIO_CONTENRenglon = new CASASystem.SAAIO_CONTENRenglon[lstSAAIO_CONTEN.Count];
            CASASystem.SAAIO_CONTFRARenglon[] mySAAIO_CONTFRARenglon = new CASASystem.SAAIO_CONTFRARenglon[lstSAAIO_CONTFRA.Count];
            CASASystem.SAAIO_CONTPEDRenglon[] mySAAIO_CONTPEDRenglon = new CASASystem.SAAIO_CONTPEDRenglon[lstSAAIO_CONTPED.Count];
            CASASystem.SAAIO_COVERenglon[] mySAAIO_COVERenglon = new CASASystem.SAAIO_COVERenglon[lstSAAIO_COVE.Count];
            CASASystem.SAAIO_COVESERRenglon[] mySAAIO_COVESERRenglon = new CASASystem.SAAIO_COVESERRenglon[lstSAAIO_COVESER.Count];
            CASASystem.SAAIO_DESCARRenglon[] mySAAIO_DESCARRenglon = new CASASystem.SAAIO_DESCARRenglon[lstSAAIO_DESCAR.Count];
            CASASystem.SAAIO_FACPARRenglon[] mySAAIO_FACPARRenglon = new CASASystem.SAAIO_FACPARRenglon[lstSAAIO_FACPAR.Count];
            CASASystem.SAAIO_FACTURRenglon[] mySAAIO_FACTURRenglon = new CASASystem.SAAIO_FACTURRenglon[lstSAAIO_FACTUR.Count];
            CASASystem.SAAIO_FRACCIRenglon[] mySAAIO_FRACCIRenglon = new CASASystem.SAAIO_FRACCIRenglon[lstSAAIO_FRACCI.Count];
            CASASystem.SAAIO_GUIASRenglon[] mySAAIO_GUIASRenglon = new CASASystem.SAAIO_GUIASRenglon[lstSAAIO_GUIAS.Count];
            CASASystem.SAAIO_IDEFRARenglon[] mySAAIO_IDEFRARenglon = new CASASystem.SAAIO_IDEFRARenglon[lstSAAIO_IDEFRA.Count];
            CASASystem.SAAIO_IDEPARRenglon[] mySAAIO_IDEPARRenglon = new CASASystem.SAAIO_IDEPARRenglon[lstSAAIO_IDEPAR.Count];
            CASASystem.SAAIO_IDEPEDRenglon[] mySAAIO_IDEPEDRenglon = new CASASystem.SAAIO_IDEPEDRenglon[lstSAAIO_IDEPED.Count];
            CASASystem.SAAIO_INCREMRenglon[] mySAAIO_INCREMRenglon = new CASASystem.SAAIO_INCREMRenglon[lstSAAIO_INCREM.Count];
            CASASystem.SAAIO_PEDIMERenglon[] mySAAIO_PEDIMERenglon = new CASASystem.SAAIO_PEDIMERenglon[lstSAAIO_PEDIME.Count];
            CASASystem.SAAIO_PERMISRenglon[] mySAAIO_PERMISRenglon = new CASASystem.SAAIO_PERMISRenglon[lstSAAIO_PERMIS.Count];
            CASASystem.SAAIO_PERPARRenglon[] mySAAIO_PERPARRenglon = new CASASystem.SAAIO_PERPARRenglon[lstSAAIO_PERPAR.Count];
            CASASystem.SAAIO_PREVALRenglon[] mySAAIO_PREVALRenglon = new CASASystem.SAAIO_PREVALRenglon[lstSAAIO_PREVAL.Count];
            CASASystem.SAAIO_TRANSPRenglon[] mySAAIO_TRANSPRenglon = new CASASystem.SAAIO_TRANSPRenglon[lstSAAIO_TRANSP.Count];
            CASASystem.SAAIO_PEDIME2Renglon[] mySAAIO_PEDIME2Renglon = new CASASystem.SAAIO_PEDIME2Renglon[lstSAAIO_PEDIME2.Count];
            CASASystem.SAAIO_FEARenglon[] mySAAIO_FEARenglon = new CASASystem.SAAIO_FEARenglon[lstSAAIO_FEA.Count];
            CASASystem.SAAIO_DESTINRenglon[] mySAAIO_DESTINRenglon = new CASASystem.SAAIO_DESTINRenglon[lstSAAIO_DESTIN.Count];
            CASASystem.SAAIO_CONTRECRenglon[] mySAAIO_CONTRECRenglon = new CASASystem.SAAIO_CONTRECRenglon[lstSAAIO_CONTREC.Count];
            CASASystem.SAAIO_RECTIRenglon[] mySAAIO_RECTIRenglon = new CASASystem.SAAIO_RECTIRenglon[lstSAAIO_RECTI.Count];
            // One write index per table. Each is reset to 0 again just before its loop. Only the
            // CTRAC_CLIENT counter is used again afterwards, as the position counter when the
            // error message is built.
            Int32 iContColCTRAC_CLIENT = 0;
            Int32 iContColCTRAC_DESTIN = 0;
            Int32 iContColCTRAC_PROVED = 0;
            Int32 iContColCTRAC_TRANSP = 0;
            Int32 iContColCTRAO_EMBAR2 = 0;
            Int32 iContColCTRAO_FACGUI = 0;
            Int32 iContColCTRAO_LISREM = 0;
            Int32 iContColSAAIC_REPRES = 0;
            Int32 iContColSAAIO_CANDOS = 0;
            Int32 iContColSAAIO_CONTEN = 0;
            Int32 iContColSAAIO_CONTFRA = 0;
            Int32 iContColSAAIO_CONTPED = 0;
            Int32 iContColSAAIO_COVE = 0;
            Int32 iContColSAAIO_COVESER = 0;
            Int32 iContColSAAIO_DESCAR = 0;
            Int32 iContColSAAIO_FACPAR = 0;
            Int32 iContColSAAIO_FACTUR = 0;
            Int32 iContColSAAIO_FRACCI = 0;
            Int32 iContColSAAIO_GUIAS = 0;
            Int32 iContColSAAIO_IDEFRA = 0;
            Int32 iContColSAAIO_IDEPAR = 0;
            Int32 iContColSAAIO_IDEPED = 0;
            Int32 iContColSAAIO_INCREM = 0;
            Int32 iContColSAAIO_PEDIME = 0;
            Int32 iContColSAAIO_PERMIS = 0;
            Int32 iContColSAAIO_PERPAR = 0;
            Int32 iContColSAAIO_PREVAL = 0;
            Int32 iContColSAAIO_TRANSP = 0;
            Int32 iContColSAAIO_PEDIME2 = 0;
            Int32 iContColSAAIO_FEA = 0;
            Int32 iContColSAAIO_DESTIN = 0;
            Int32 iContColSAAIO_CONTREC = 0;
            Int32 iContColSAAIO_RECTI = 0;
            // bValidQuery starts true and is cleared by any missing key found during mapping.
            // Mapping carries on after a failure so that every problem is collected before the
            // single exception is thrown.
            bool bValidQuery = true;
            // strIncrementable holds the readable label for the Incrementable code of the current
            // INCREM row. It is set only when that row's CVE_INCR is empty.
            string strIncrementable = "";
            // lisLog holds one message per distinct missing-key record. Before each add, a linear
            // scan looks for an equal string, so a record repeated across ids is reported once.
            IList<string> lisLog = new List<string>();

            //CTRAC_CLIENT
            foreach (CTRAC_CLIENT myCTRAC_CLIENT3 in lstCTRAC_CLIENT)
            {
                // Client rows are copied field by field into a new renglon. The index advances for
                // every client, so array positions match the merged list one to one.
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT] = new CASASystem.CTRAC_CLIENTRenglon();
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].NOM_IMP = myCTRAC_CLIENT3.NOM_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].APE_MATE = myCTRAC_CLIENT3.APE_MATE;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].APE_PATE = myCTRAC_CLIENT3.APE_PATE;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].ATN_IMP = myCTRAC_CLIENT3.ATN_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].ATN_IMP2 = myCTRAC_CLIENT3.ATN_IMP2;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].BAJ_DESC = myCTRAC_CLIENT3.BAJ_DESC;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].BAJ_IMP = myCTRAC_CLIENT3.BAJ_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].COL_IMP = myCTRAC_CLIENT3.COL_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].COM_ENOM = myCTRAC_CLIENT3.COM_ENOM;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].CONV_BANC = myCTRAC_CLIENT3.CONV_BANC;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].CP_IMP = myCTRAC_CLIENT3.CP_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].CUR_IMP = myCTRAC_CLIENT3.CUR_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].CVE_COMI = myCTRAC_CLIENT3.CVE_COMI;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].CVE_CTABAN = myCTRAC_CLIENT3.CVE_CTABAN;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].CVE_EJEC = myCTRAC_CLIENT3.CVE_EJEC;
                // An empty CVE_IMP marks the export invalid and leaves the renglon's CVE_IMP unset
                // instead of copying the empty string. The log names the client by NOM_IMP. A null
                // CVE_IMP is not equal to "" and is copied as it is.
                if (myCTRAC_CLIENT3.CVE_IMP == "")
                {
                    bValidQuery = false;
                    bool Val = true;
                    string valor1 = Resources.SupplyTrack.Client + ": " + myCTRAC_CLIENT3.NOM_IMP;
                    foreach (string valor in lisLog)
                    {
                        // The scan checks every logged entry without stopping at a match. Val only
                        // records whether the same text is already present.
                        if (valor == valor1) { Val = false; }
                    }
                    // The message is the Client resource text, a colon and NOM_IMP. Two client
                    // records with the same name therefore share one log entry.
                    if (Val) { lisLog.Add(Resources.SupplyTrack.Client + ": " + myCTRAC_CLIENT3.NOM_IMP); }
                }
                else
                {
                    // Only a non-empty key is copied. A renglon built for a failing row is never
                    // serialized, because the export throws before the XML phase.
                    myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].CVE_IMP = myCTRAC_CLIENT3.CVE_IMP;
                }
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].CVE_PROVE = myCTRAC_CLIENT3.CVE_PROVE;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].DAT_ADIC = myCTRAC_CLIENT3.DAT_ADIC;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].DES_ORIG = myCTRAC_CLIENT3.DES_ORIG;
                // A non-empty street gets the literal prefix "CALLE: ", so a value X becomes
                // "CALLE: X". An empty street stays empty, so the prefix never appears on its own
                // for empty input.
                if (myCTRAC_CLIENT3.DIR_IMP != "")
                {
                    myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].DIR_IMP = "CALLE: " + myCTRAC_CLIENT3.DIR_IMP;
                }
                else
                {
                    myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].DIR_IMP = "";
                }
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].EFE_DESI = myCTRAC_CLIENT3.EFE_DESI;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].EFE_IMP = myCTRAC_CLIENT3.EFE_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].FAX_IMP = myCTRAC_CLIENT3.FAX_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].FEC_ALTA = myCTRAC_CLIENT3.FEC_ALTA;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].FIR_TRAD = myCTRAC_CLIENT3.FIR_TRAD;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].LOC_IMP = myCTRAC_CLIENT3.LOC_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].MOD_FACPAR = myCTRAC_CLIENT3.MOD_FACPAR;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].MUN_COVE = myCTRAC_CLIENT3.MUN_COVE;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].NOE_IMP = myCTRAC_CLIENT3.NOE_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].NOI_IMP = myCTRAC_CLIENT3.NOI_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].NOM_COVE = myCTRAC_CLIENT3.NOM_COVE;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].NOM_IMP = myCTRAC_CLIENT3.NOM_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].PAG_ELEC = myCTRAC_CLIENT3.PAG_ELEC;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].PAI_IMP = myCTRAC_CLIENT3.PAI_IMP;
                // Only the exact text ", " is blanked. Any other value, including one with extra
                // spaces around the comma, is copied unchanged.
                if (myCTRAC_CLIENT3.POB_IMP == ", ")
                {
                    myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].POB_IMP = "";
                }
                else
                {
                    myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].POB_IMP = myCTRAC_CLIENT3.POB_IMP;
                }
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].PUE_FIRM = myCTRAC_CLIENT3.PUE_FIRM;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].REFE_IMP = myCTRAC_CLIENT3.REFE_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].RFC_IMP = myCTRAC_CLIENT3.RFC_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].RUT_IMAG = myCTRAC_CLIENT3.RUT_IMAG;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].RUTA_FPPI = myCTRAC_CLIENT3.RUTA_FPPI;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].TEL_IMP = myCTRAC_CLIENT3.TEL_IMP;
                myCTRAC_CLIENTRenglon[iContColCTRAC_CLIENT].VCOM_VAGRE = myCTRAC_CLIENT3.VCOM_VAGRE;
                iContColCTRAC_CLIENT += 1;
            }
            //CTRAC_DESTIN
            iContColCTRAC_DESTIN = 0;
            // Here the counter advances for every row, but a renglon is created only for rows that
            // pass the filter. Filtered rows therefore leave a null element at their index in the
            // array handed to XMLCASA.
            foreach (CTRAC_DESTIN myCTRAC_DESTIN3 in lstCTRAC_DESTIN)
            {
                // A row passes if VIN_PRO is not null, or if any of NOM_PRO, DIR_PRO, POB_PRO,
                // ZIP_PRO, TAX_PRO, PAI_PRO, EFE_PRO, NOI_PRO or NOE_PRO is not the empty string.
                // A null in one of those string fields also counts as not empty.
                if (myCTRAC_DESTIN3.VIN_PRO != null || myCTRAC_DESTIN3.NOM_PRO != "" || myCTRAC_DESTIN3.DIR_PRO != "" || myCTRAC_DESTIN3.POB_PRO != "" || myCTRAC_DESTIN3.ZIP_PRO != "" || myCTRAC_DESTIN3.TAX_PRO != "" || myCTRAC_DESTIN3.PAI_PRO != "" || myCTRAC_DESTIN3.EFE_PRO != "" || myCTRAC_DESTIN3.NOI_PRO != "" || myCTRAC_DESTIN3.NOE_PRO != "")
                {
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN] = new CASASystem.CTRAC_DESTINRenglon();
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].APE_MATE = myCTRAC_DESTIN3.APE_MATE;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].APE_PATE = myCTRAC_DESTIN3.APE_PATE;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].COL_PRO = myCTRAC_DESTIN3.COL_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].CTA_PRO = myCTRAC_DESTIN3.CTA_PRO;
                    // Within kept rows, an empty CVE_PRO fails the export and is logged with the
                    // DeliveryTo label and NOM_PRO. Rows dropped by the filter are never
                    // key-checked, so they cannot cause the exception.
                    if (myCTRAC_DESTIN3.CVE_PRO == "")
                    {
                        bValidQuery = false;
                        bool Val = true;
                        string valor1 = Resources.SupplyTrack.DeliveryTo + ": " + myCTRAC_DESTIN3.NOM_PRO;
                        foreach (string valor in lisLog)
                        {
                            if (valor == valor1) { Val = false; }
                        }
                        if (Val) { lisLog.Add(Resources.SupplyTrack.DeliveryTo + ": " + myCTRAC_DESTIN3.NOM_PRO); }
                    }
                    else
                    {
                        myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].CVE_PRO = myCTRAC_DESTIN3.CVE_PRO;
                    }
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].CVE_PROC = myCTRAC_DESTIN3.CVE_PROC;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].DIR_PRO = myCTRAC_DESTIN3.DIR_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].EFE_COVE = myCTRAC_DESTIN3.EFE_COVE;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].EFE_DESP = myCTRAC_DESTIN3.EFE_DESP;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].EFE_PRO = myCTRAC_DESTIN3.EFE_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].EXP_CONF = myCTRAC_DESTIN3.EXP_CONF;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].FEC_BAJA = myCTRAC_DESTIN3.FEC_BAJA;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].INT_PRO = myCTRAC_DESTIN3.INT_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].LOC_PRO = myCTRAC_DESTIN3.LOC_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].MAIL_COVE = myCTRAC_DESTIN3.MAIL_COVE;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].MUN_COVE = myCTRAC_DESTIN3.MUN_COVE;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].NOE_PRO = myCTRAC_DESTIN3.NOE_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].NOI_PRO = myCTRAC_DESTIN3.NOI_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].NOM_COVE = myCTRAC_DESTIN3.NOM_COVE;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].NOM_PRO = myCTRAC_DESTIN3.NOM_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].PAI_PRO = myCTRAC_DESTIN3.PAI_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].POB_PRO = myCTRAC_DESTIN3.POB_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].REFE_PRO = myCTRAC_DESTIN3.REFE_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].TAX_PRO = myCTRAC_DESTIN3.TAX_PRO;
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].TEL_PRO = myCTRAC_DESTIN3.TEL_PRO;
                    // A null VIN_PRO is written as the empty string. The supplier mapping below
                    // copies VIN_PRO without this substitution.
                    if (myCTRAC_DESTIN3.VIN_PRO != null)
                    {
                        myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].VIN_PRO = myCTRAC_DESTIN3.VIN_PRO;
                    }
                    else
                    {
                        myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].VIN_PRO = "";
                    }
                    myCTRAC_DESTINRenglon[iContColCTRAC_DESTIN].ZIP_PRO = myCTRAC_DESTIN3.ZIP_PRO;
                }

                iContColCTRAC_DESTIN += 1;
            }
            //CTRAC_PROVED
            iContColCTRAC_PROVED = 0;
            // Every supplier row is mapped. There is no row filter here as there is for
            // destinations.
            foreach (CTRAC_PROVED myCTRAC_PROVED3 in lstCTRAC_PROVED)
            {
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED] = new CASASystem.CTRAC_PROVEDRenglon();
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].AFE_PREC = myCTRAC_PROVED3.AFE_PREC;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].APE_MATE = myCTRAC_PROVED3.APE_MATE;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].APE_PATE = myCTRAC_PROVED3.APE_PATE;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].COL_PRO = myCTRAC_PROVED3.COL_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].CTA_PRO = myCTRAC_PROVED3.CTA_PRO;
                // An empty CVE_PRO fails the export. The log label is the
                // HeaderLayoutConversionFactorBySupplier2 resource text followed by a colon and
                // NOM_PRO.
                if (myCTRAC_PROVED3.CVE_PRO == "")
                {
                    bValidQuery = false;
                    bool Val = true;
                    string valor1 = Resources.SupplyTrack.HeaderLayoutConversionFactorBySupplier2 + ": " + myCTRAC_PROVED3.NOM_PRO;
                    foreach (string valor in lisLog)
                    {
                        if (valor == valor1) { Val = false; }
                    }
                    if (Val) { lisLog.Add(Resources.SupplyTrack.HeaderLayoutConversionFactorBySupplier2 + ": " + myCTRAC_PROVED3.NOM_PRO); }
                }
                else
                {
                    myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].CVE_PRO = myCTRAC_PROVED3.CVE_PRO;
                }
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].CVE_PROC = myCTRAC_PROVED3.CVE_PROC;
                // The same "CALLE: " rule as for the client street applies: only non-empty DIR_PRO
                // values get the prefix.
                if (myCTRAC_PROVED3.DIR_PRO != "")
                {
                    myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].DIR_PRO = "CALLE: " + myCTRAC_PROVED3.DIR_PRO;
                }
                else
                {
                    myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].DIR_PRO = "";
                }
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].EFE_COVE = myCTRAC_PROVED3.EFE_COVE;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].EFE_DESP = myCTRAC_PROVED3.EFE_DESP;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].EFE_PRO = myCTRAC_PROVED3.EFE_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].EXP_CONF = myCTRAC_PROVED3.EXP_CONF;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].FEC_BAJA = myCTRAC_PROVED3.FEC_BAJA;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].INT_PRO = myCTRAC_PROVED3.INT_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].LOC_PRO = myCTRAC_PROVED3.LOC_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].MAIL_COVE = myCTRAC_PROVED3.MAIL_COVE;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].MUN_COVE = myCTRAC_PROVED3.MUN_COVE;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].NOE_PRO = myCTRAC_PROVED3.NOE_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].NOI_PRO = myCTRAC_PROVED3.NOI_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].NOM_COVE = myCTRAC_PROVED3.NOM_COVE;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].NOM_PRO = myCTRAC_PROVED3.NOM_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].PAI_PRO = myCTRAC_PROVED3.PAI_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].POB_PRO = myCTRAC_PROVED3.POB_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].REFE_PRO = myCTRAC_PROVED3.REFE_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].RUTA_USPPI = myCTRAC_PROVED3.RUTA_USPPI;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].TAX_PRO = myCTRAC_PROVED3.TAX_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].TEL_PRO = myCTRAC_PROVED3.TEL_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].TIP_OPER = myCTRAC_PROVED3.TIP_OPER;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].VIN_PRO = myCTRAC_PROVED3.VIN_PRO;
                myCTRAC_PROVEDRenglon[iContColCTRAC_PROVED].ZIP_PRO = myCTRAC_PROVED3.ZIP_PRO;
                iContColCTRAC_PROVED += 1;
            }
            //CTRAC_TRANSP
            iContColCTRAC_TRANSP = 0;
            foreach (CTRAC_TRANSP myCTRAC_TRANSP3 in lstCTRAC_TRANSP)
            {
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP] = new CASASystem.CTRAC_TRANSPRenglon();
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].CUR_TRAN = myCTRAC_TRANSP3.CUR_TRAN;
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].CVE_BENEFI = myCTRAC_TRANSP3.CVE_BENEFI;
                // An empty CVE_TRAN fails the export. The log names the carrier by NOM_TRAN,
                // falling back to RAZ_SOC when NOM_TRAN is empty. A carrier with both empty is
                // logged as the Carrier label followed by a colon and nothing else.
                if (myCTRAC_TRANSP3.CVE_TRAN == "")
                {
                    bValidQuery = false;
                    if (myCTRAC_TRANSP3.NOM_TRAN == "")
                    {
                        bool Val = true;
                        string valor1 = Resources.SupplyTrack.Carrier + ": " + myCTRAC_TRANSP3.RAZ_SOC;
                        foreach (string valor in lisLog)
                        {
                            if (valor == valor1) { Val = false; }
                        }
                        if (Val) { lisLog.Add(Resources.SupplyTrack.Carrier + ": " + myCTRAC_TRANSP3.RAZ_SOC); }
                    }
                    else
                    {
                        bool Val = true;
                        string valor1 = Resources.SupplyTrack.Carrier + ": " + myCTRAC_TRANSP3.NOM_TRAN;
                        foreach (string valor in lisLog)
                        {
                            if (valor == valor1) { Val = false; }
                        }
                        if (Val) { lisLog.Add(Resources.SupplyTrack.Carrier + ": " + myCTRAC_TRANSP3.NOM_TRAN); }
                    }
                }
                else
                {
                    myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].CVE_TRAN = myCTRAC_TRANSP3.CVE_TRAN;
                }
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].DOM_TRA = myCTRAC_TRANSP3.DOM_TRA;
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].FEC_BAJA = myCTRAC_TRANSP3.FEC_BAJA;
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].NOM_REPR = myCTRAC_TRANSP3.NOM_REPR;
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].NOM_TRAN = myCTRAC_TRANSP3.NOM_TRAN;
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].PAI_TRAN = myCTRAC_TRANSP3.PAI_TRAN;
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].RAZ_SOC = myCTRAC_TRANSP3.RAZ_SOC;
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].REG_TRAN = myCTRAC_TRANSP3.REG_TRAN;
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].RFC_REPR = myCTRAC_TRANSP3.RFC_REPR;
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].RFC_TRAN = myCTRAC_TRANSP3.RFC_TRAN;
                myCTRAC_TRANSPRenglon[iContColCTRAC_TRANSP].TIP_TRAN = myCTRAC_TRANSP3.TIP_TRAN;
                iContColCTRAC_TRANSP += 1;
            }

            //CTRAO_EMBAR2
            iContColCTRAO_EMBAR2 = 0;
            // EMBAR2 rows are a straight field copy with no checks or conversions.
            foreach (CTRAO_EMBAR2 myCTRAO_EMBAR23 in lstCTRAO_EMBAR2)
            {
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2] = new CASASystem.CTRAO_EMBAR2Renglon();
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].ALMACEN = myCTRAO_EMBAR23.ALMACEN;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].AVERIAS = myCTRAO_EMBAR23.AVERIAS;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].CVE_EJEC = myCTRAO_EMBAR23.CVE_EJEC;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].CVE_OFNA = myCTRAO_EMBAR23.CVE_OFNA;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].DET_MASTER = myCTRAO_EMBAR23.DET_MASTER;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].DIM_CARGA = myCTRAO_EMBAR23.DIM_CARGA;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].FEC_FACT = myCTRAO_EMBAR23.FEC_FACT;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].FEC_FIN2 = myCTRAO_EMBAR23.FEC_FIN2;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].FEC_INI2 = myCTRAO_EMBAR23.FEC_INI2;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].FEC_PROG = myCTRAO_EMBAR23.FEC_PROG;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].FEC_PROG1 = myCTRAO_EMBAR23.FEC_PROG1;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].FEC_PROG2 = myCTRAO_EMBAR23.FEC_PROG2;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].FEC_RECO = myCTRAO_EMBAR23.FEC_RECO;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].FECHA = myCTRAO_EMBAR23.FECHA;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].HOR_FIN2 = myCTRAO_EMBAR23.HOR_FIN2;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].HOR_INI2 = myCTRAO_EMBAR23.HOR_INI2;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].INS_ESPE = myCTRAO_EMBAR23.INS_ESPE;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].INST_FAC = myCTRAO_EMBAR23.INST_FAC;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].MASTER = myCTRAO_EMBAR23.MASTER;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].NUM_FACT = myCTRAO_EMBAR23.NUM_FACT;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].NUM_REFE = myCTRAO_EMBAR23.NUM_REFE;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].OBS_ETAPAS = myCTRAO_EMBAR23.OBS_ETAPAS;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].PAI_GUIA = myCTRAO_EMBAR23.PAI_GUIA;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].REALIZO = myCTRAO_EMBAR23.REALIZO;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].REFAC = myCTRAO_EMBAR23.REFAC;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].SELLO_ORIG = myCTRAO_EMBAR23.SELLO_ORIG;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].TERMINAL = myCTRAO_EMBAR23.TERMINAL;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].TIP_CARGA = myCTRAO_EMBAR23.TIP_CARGA;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].TIP_EMBA = myCTRAO_EMBAR23.TIP_EMBA;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].TIP_REV = myCTRAO_EMBAR23.TIP_REV;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].TIPO = myCTRAO_EMBAR23.TIPO;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].TRANSPORTA = myCTRAO_EMBAR23.TRANSPORTA;
                myCTRAO_EMBAR2Renglon[iContColCTRAO_EMBAR2].USU_ARECT = myCTRAO_EMBAR23.USU_ARECT;
                iContColCTRAO_EMBAR2 += 1;
            }
            //CTRAO_FACGUI
            iContColCTRAO_FACGUI = 0;
            // FACGUI rows are copied with only NUM_LISTA turned into text.
            foreach (CTRAO_FACGUI myCTRAO_FACGUI3 in lstCTRAO_FACGUI)
            {
                myCTRAO_FACGUIRenglon[iContColCTRAO_FACGUI] = new CASASystem.CTRAO_FACGUIRenglon();
                myCTRAO_FACGUIRenglon[iContColCTRAO_FACGUI].CONS_FACT = myCTRAO_FACGUI3.CONS_FACT;
                myCTRAO_FACGUIRenglon[iContColCTRAO_FACGUI].CONS_GUIA = myCTRAO_FACGUI3.CONS_GUIA;
                myCTRAO_FACGUIRenglon[iContColCTRAO_FACGUI].CONS_SIST = myCTRAO_FACGUI3.CONS_SIST;
                myCTRAO_FACGUIRenglon[iContColCTRAO_FACGUI].NUM_LISTA = myCTRAO_FACGUI3.NUM_LISTA.ToString();
                myCTRAO_FACGUIRenglon[iContColCTRAO_FACGUI].NUM_OPER = myCTRAO_FACGUI3.NUM_OPER;
                myCTRAO_FACGUIRenglon[iContColCTRAO_FACGUI].NUM_REFE = myCTRAO_FACGUI3.NUM_REFE;
                iContColCTRAO_FACGUI += 1;
            }
            //CTRAO_LISREM
            iContColCTRAO_LISREM = 0;
            foreach (CTRAO_LISREM myCTRAO_LISREM3 in lstCTRAO_LISREM)
            {
                myCTRAO_LISREMRenglon[iContColCTRAO_LISREM] = new CASASystem.CTRAO_LISREMRenglon();
                myCTRAO_LISREMRenglon[iContColCTRAO_LISREM].CAN_FISC = myCTRAO_LISREM3.CAN_FISC;
                myCTRAO_LISREMRenglon[iContColCTRAO_LISREM].DAT_VEHI = myCTRAO_LISREM3.DAT_VEHI;
                // FEC_LIST uses the round-trip "o" format: ISO 8601 with seven fractional digits,
                // plus Z or an offset when the DateTime kind carries one. The other dates here use
                // the custom yyyyMMddTHH:mm:ssfff pattern instead.
                myCTRAO_LISREMRenglon[iContColCTRAO_LISREM].FEC_LIST = myCTRAO_LISREM3.FEC_LIST.ToString("o");
                myCTRAO_LISREMRenglon[iContColCTRAO_LISREM].NUM_LISTA = myCTRAO_LISREM3.NUM_LISTA.ToString();
                myCTRAO_LISREMRenglon[iContColCTRAO_LISREM].NUM_REFE = myCTRAO_LISREM3.NUM_REFE;
                myCTRAO_LISREMRenglon[iContColCTRAO_LISREM].OBS_LIST = myCTRAO_LISREM3.OBS_LIST;
                iContColCTRAO_LISREM += 1;
            }
            //SAAIC_REPRES
            iContColSAAIC_REPRES = 0;
            foreach (SAAIC_REPRES mySAAIC_REPRES3 in lstSAAIC_REPRES)
            {
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES] = new CASASystem.SAAIC_REPRESRenglon();
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].ARCH_CERT = mySAAIC_REPRES3.ARCH_CERT;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].ARCH_KEY = mySAAIC_REPRES3.ARCH_KEY;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].BAJ_DESC = mySAAIC_REPRES3.BAJ_DESC;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].BAJ_REPR = mySAAIC_REPRES3.BAJ_REPR;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].CER_FIRM = mySAAIC_REPRES3.CER_FIRM;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].CORR_COVE = mySAAIC_REPRES3.CORR_COVE;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].CUR_REP = mySAAIC_REPRES3.CUR_REP;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].CVE_ARCHVAL = mySAAIC_REPRES3.CVE_ARCHVAL;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].CVE_CIEC = mySAAIC_REPRES3.CVE_CIEC;
                // An empty CVE_REP fails the export. The log names the representative with the
                // CustomsBroker label and NOM_REP.
                if (mySAAIC_REPRES3.CVE_REP == "")
                {
                    bValidQuery = false;
                    bool Val = true;
                    string valor1 = Resources.SupplyTrack.CustomsBroker + ": " + mySAAIC_REPRES3.NOM_REP;
                    foreach (string valor in lisLog)
                    {
                        if (valor == valor1) { Val = false; }
                    }
                    if (Val) { lisLog.Add(Resources.SupplyTrack.CustomsBroker + ": " + mySAAIC_REPRES3.NOM_REP); }
                }
                else
                {
                    mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].CVE_REP = mySAAIC_REPRES3.CVE_REP;
                }
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].FEC_VIG = mySAAIC_REPRES3.FEC_VIG;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].IMAG_FIR = mySAAIC_REPRES3.IMAG_FIR;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].NOM_REP = mySAAIC_REPRES3.NOM_REP;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].NUM_FIRM = mySAAIC_REPRES3.NUM_FIRM;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].PASS_VU = mySAAIC_REPRES3.PASS_VU;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].RFC_REP = mySAAIC_REPRES3.RFC_REP;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].RUTA_ARCHCER = mySAAIC_REPRES3.RUTA_ARCHCER;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].RUTA_ARCHVAL = mySAAIC_REPRES3.RUTA_ARCHVAL;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].TIP_REPRE = mySAAIC_REPRES3.TIP_REPRE;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].USR_VU = mySAAIC_REPRES3.USR_VU;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].USER_AVC = mySAAIC_REPRES3.USER_AVC;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].PASS_AVC = mySAAIC_REPRES3.PASS_AVC;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].TOKEN_AVC = mySAAIC_REPRES3.TOKEN_AVC;
                mySAAIC_REPRESRenglon[iContColSAAIC_REPRES].AVC_VIG = mySAAIC_REPRES3.AVC_VIG;
                iContColSAAIC_REPRES += 1;
            }
            //SAAIO_CANDOS
            iContColSAAIO_CANDOS = 0;
            // CONS_CAND is written as text. The other fields of this table are copied as they are.
            foreach (SAAIO_CANDOS mySAAIO_CANDOS3 in lstSAAIO_CANDOS)
            {
                mySAAIO_CANDOSRenglon[iContColSAAIO_CANDOS] = new CASASystem.SAAIO_CANDOSRenglon();
                mySAAIO_CANDOSRenglon[iContColSAAIO_CANDOS].CONS_CAND = mySAAIO_CANDOS3.CONS_CAND.ToString();
                mySAAIO_CANDOSRenglon[iContColSAAIO_CANDOS].CVEIDE_TRA = mySAAIO_CANDOS3.CVEIDE_TRA;
                mySAAIO_CANDOSRenglon[iContColSAAIO_CANDOS].NUM_1REV = mySAAIO_CANDOS3.NUM_1REV;
                mySAAIO_CANDOSRenglon[iContColSAAIO_CANDOS].NUM_2REV = mySAAIO_CANDOS3.NUM_2REV;
                mySAAIO_CANDOSRenglon[iContColSAAIO_CANDOS].NUM_CAND = mySAAIO_CANDOS3.NUM_CAND;
                mySAAIO_CANDOSRenglon[iContColSAAIO_CANDOS].NUM_REFE = mySAAIO_CANDOS3.NUM_REFE;
                iContColSAAIO_CANDOS += 1;
            }
            //SAAIO_CONTEN
            iContColSAAIO_CONTEN = 0;
            foreach (SAAIO_CONTEN mySAAIO_CONTEN3 in lstSAAIO_CONTEN)
            {
                mySAAIO_CONTENRenglon[iContColSAAIO_CONTEN] = new CASASystem.SAAIO_CONTENRenglon();
                mySAAIO_CONTENRenglon[iContColSAAIO_CONTEN].CONS_CONT = mySAAIO_CONTEN3.CONS_CONT.ToString();
                mySAAIO_CONTENRenglon[iContColSAAIO_CONTEN].CVE_CONT = mySAAIO_CONTEN3.CVE_CONT;
                mySAAIO_CONTENRenglon[iContColSAAIO_CONTEN].NUM_CONT = mySAAIO_CONTEN3.NUM_CONT;
                mySAAIO_CONTENRenglon[iContColSAAIO_CONTEN].NUM_REFE = mySAAIO_CONTEN3.NUM_REFE;
                mySAAIO_CONTENRenglon[iContColSAAIO_CONTEN].NUM_SELLOS = mySAAIO_CONTEN3.NUM_SELLOS;
                iContColSAAIO_CONTEN += 1;
            }
            //SAAIO_CONTFRA
            iContColSAAIO_CONTFRA = 0;
            foreach (SAAIO_CONTFRA mySAAIO_CONTFRA3 in lstSAAIO_CONTFRA)
            {
                mySAAIO_CONTFRARenglon[iContColSAAIO_CONTFRA] = new CASASystem.SAAIO_CONTFRARenglon();
                mySAAIO_CONTFRARenglon[iContColSAAIO_CONTFRA].CVE_IMPU = mySAAIO_CONTFRA3.CVE_IMPU;
                mySAAIO_CONTFRARenglon[iContColSAAIO_CONTFRA].FPA_IMPU = mySAAIO_CONTFRA3.FPA_IMPU;
                // NUM_PART is cast explicitly to Decimal. FRACCI, IDEFRA and PERMIS do the same
                // with their NUM_PART, and IDEPAR with its CONS_FACT. COVESER and FACPAR copy
                // NUM_PART without a cast.
                mySAAIO_CONTFRARenglon[iContColSAAIO_CONTFRA].NUM_PART = (Decimal)mySAAIO_CONTFRA3.NUM_PART;
                mySAAIO_CONTFRARenglon[iContColSAAIO_CONTFRA].NUM_REFE = mySAAIO_CONTFRA3.NUM_REFE;
                mySAAIO_CONTFRARenglon[iContColSAAIO_CONTFRA].TIP_TASA = mySAAIO_CONTFRA3.TIP_TASA;
                mySAAIO_CONTFRARenglon[iContColSAAIO_CONTFRA].TOT_IMPU = mySAAIO_CONTFRA3.TOT_IMPU;
                // VAL_TASA goes through RemoveDecimals here and in CONTPED. CONTREC copies its
                // VAL_TASA unchanged.
                mySAAIO_CONTFRARenglon[iContColSAAIO_CONTFRA].VAL_TASA = RemoveDecimals(mySAAIO_CONTFRA3.VAL_TASA);
                iContColSAAIO_CONTFRA += 1;
            }
            //SAAIO_CONTPED
            iContColSAAIO_CONTPED = 0;
            // The CONTPED rows mapped here are already folded: no IVA PRV rows remain, and each
            // PRV TOT_IMPU already includes the IVA amount added during gathering.
            foreach (SAAIO_CONTPED mySAAIO_CONTPED3 in lstSAAIO_CONTPED)
            {
                mySAAIO_CONTPEDRenglon[iContColSAAIO_CONTPED] = new CASASystem.SAAIO_CONTPEDRenglon();
                mySAAIO_CONTPEDRenglon[iContColSAAIO_CONTPED].CVE_IMPU = mySAAIO_CONTPED3.CVE_IMPU;
                mySAAIO_CONTPEDRenglon[iContColSAAIO_CONTPED].FPA_IMPU = mySAAIO_CONTPED3.FPA_IMPU;
                mySAAIO_CONTPEDRenglon[iContColSAAIO_CONTPED].NUM_REFE = mySAAIO_CONTPED3.NUM_REFE;
                mySAAIO_CONTPEDRenglon[iContColSAAIO_CONTPED].TIP_TASA = mySAAIO_CONTPED3.TIP_TASA;
                mySAAIO_CONTPEDRenglon[iContColSAAIO_CONTPED].TOT_IMPU = mySAAIO_CONTPED3.TOT_IMPU;
                mySAAIO_CONTPEDRenglon[iContColSAAIO_CONTPED].VAL_TASA = RemoveDecimals(mySAAIO_CONTPED3.VAL_TASA);
                iContColSAAIO_CONTPED += 1;
            }
            //SAAIO_COVE
            iContColSAAIO_COVE = 0;
            // COVE rows came from the per-invoice queries, so this array covers every distinct
            // invoice of every id.
            foreach (SAAIO_COVE mySAAIO_COVE3 in lstSAAIO_COVE)
            {
                mySAAIO_COVERenglon[iContColSAAIO_COVE] = new CASASystem.SAAIO_COVERenglon();
                mySAAIO_COVERenglon[iContColSAAIO_COVE].CONS_COVE = mySAAIO_COVE3.CONS_COVE.ToString();
                mySAAIO_COVERenglon[iContColSAAIO_COVE].CONS_FACT = mySAAIO_COVE3.CONS_FACT.ToString();
                mySAAIO_COVERenglon[iContColSAAIO_COVE].CVE_REPR = mySAAIO_COVE3.CVE_REPR;
                mySAAIO_COVERenglon[iContColSAAIO_COVE].E_DOCUMENT = mySAAIO_COVE3.E_DOCUMENT;
                mySAAIO_COVERenglon[iContColSAAIO_COVE].ERR_COVE = mySAAIO_COVE3.ERR_COVE;
                mySAAIO_COVERenglon[iContColSAAIO_COVE].ERR_COVE2 = mySAAIO_COVE3.ERR_COVE2;
                // FEC_ENV is nullable, and a missing value becomes the empty string. A present
                // value uses yyyyMMddTHH:mm:ssfff. In that pattern T is copied literally, each
                // colon is the current culture's time separator, and fff is milliseconds written
                // straight after the seconds with no separator.
                if (mySAAIO_COVE3.FEC_ENV.HasValue)
                {
                    mySAAIO_COVERenglon[iContColSAAIO_COVE].FEC_ENV = mySAAIO_COVE3.FEC_ENV.Value.ToString("yyyyMMddTHH:mm:ssfff");
                }
                else
                {
                    mySAAIO_COVERenglon[iContColSAAIO_COVE].FEC_ENV = "";
                }
                mySAAIO_COVERenglon[iContColSAAIO_COVE].FIG_FIRM = mySAAIO_COVE3.FIG_FIRM;
                mySAAIO_COVERenglon[iContColSAAIO_COVE].FIR_DIGIT = mySAAIO_COVE3.FIR_DIGIT;
                mySAAIO_COVERenglon[iContColSAAIO_COVE].FIR_DIGIT2 = mySAAIO_COVE3.FIR_DIGIT2;
                // FOL_COVE is turned into text here. FACTUR and PEDIME2 copy their FOL_COVE fields
                // without ToString().
                mySAAIO_COVERenglon[iContColSAAIO_COVE].FOL_COVE = mySAAIO_COVE3.FOL_COVE.ToString();
                mySAAIO_COVERenglon[iContColSAAIO_COVE].NUM_CER = mySAAIO_COVE3.NUM_CER;
                mySAAIO_COVERenglon[iContColSAAIO_COVE].NUM_REFE = mySAAIO_COVE3.NUM_REFE;
                mySAAIO_COVERenglon[iContColSAAIO_COVE].MED_TRANSP = mySAAIO_COVE3.MED_TRANSP;
                mySAAIO_COVERenglon[iContColSAAIO_COVE].RFC_TRANSP = mySAAIO_COVE3.RFC_TRANSP;
                mySAAIO_COVERenglon[iContColSAAIO_COVE].NUM_ECON = mySAAIO_COVE3.NUM_ECON;
                mySAAIO_COVERenglon[iContColSAAIO_COVE].NUM_PLAC = mySAAIO_COVE3.NUM_PLAC;
                iContColSAAIO_COVE += 1;
            }
            //SAAIO_COVESER
            iContColSAAIO_COVESER = 0;
            // COVESER writes CONS_FACT, CONS_PART and CONS_SERI as text but copies NUM_PART as it
            // is.
            foreach (SAAIO_COVESER mySAAIO_COVESER3 in lstSAAIO_COVESER)
            {
                mySAAIO_COVESERRenglon[iContColSAAIO_COVESER] = new CASASystem.SAAIO_COVESERRenglon();
                mySAAIO_COVESERRenglon[iContColSAAIO_COVESER].CONS_FACT = mySAAIO_COVESER3.CONS_FACT.ToString();
                mySAAIO_COVESERRenglon[iContColSAAIO_COVESER].CONS_PART = mySAAIO_COVESER3.CONS_PART.ToString();
                mySAAIO_COVESERRenglon[iContColSAAIO_COVESER].CONS_SERI = mySAAIO_COVESER3.CONS_SERI.ToString();
                mySAAIO_COVESERRenglon[iContColSAAIO_COVESER].MAR_MERC = mySAAIO_COVESER3.MAR_MERC;
                mySAAIO_COVESERRenglon[iContColSAAIO_COVESER].NUM_PART = mySAAIO_COVESER3.NUM_PART;
                mySAAIO_COVESERRenglon[iContColSAAIO_COVESER].NUM_REFE = mySAAIO_COVESER3.NUM_REFE;
                mySAAIO_COVESERRenglon[iContColSAAIO_COVESER].NUM_SERI = mySAAIO_COVESER3.NUM_SERI;
                mySAAIO_COVESERRenglon[iContColSAAIO_COVESER].SUB_MODE = mySAAIO_COVESER3.SUB_MODE;
                iContColSAAIO_COVESER += 1;
            }
            //SAAIO_DESCAR
            iContColSAAIO_DESCAR = 0;
            foreach (SAAIO_DESCAR mySAAIO_DESCAR3 in lstSAAIO_DESCAR)
            {
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR] = new CASASystem.SAAIO_DESCARRenglon();
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR].CAN_DESC = mySAAIO_DESCAR3.CAN_DESC;
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR].CONS_DESC = mySAAIO_DESCAR3.CONS_DESC.ToString();
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR].CVE_ADOR = mySAAIO_DESCAR3.CVE_ADOR;
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR].CVE_PEOR = mySAAIO_DESCAR3.CVE_PEOR;
                // FEC_OPOR uses the same pattern as the nullable dates, but it is formatted
                // directly because it is not read through HasValue and Value.
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR].FEC_OPOR = mySAAIO_DESCAR3.FEC_OPOR.ToString("yyyyMMddTHH:mm:ssfff");
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR].FRA_OPOR = mySAAIO_DESCAR3.FRA_OPOR;
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR].NUM_PEOR = mySAAIO_DESCAR3.NUM_PEOR;
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR].NUM_REFE = mySAAIO_DESCAR3.NUM_REFE;
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR].PAT_AAOR = mySAAIO_DESCAR3.PAT_AAOR;
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR].UNI_DESC = mySAAIO_DESCAR3.UNI_DESC;
                mySAAIO_DESCARRenglon[iContColSAAIO_DESCAR].PREF_PED = mySAAIO_DESCAR3.PREF_PED;
                iContColSAAIO_DESCAR += 1;
            }
            //SAAIO_FACPAR
            iContColSAAIO_FACPAR = 0;
            foreach (SAAIO_FACPAR mySAAIO_FACPAR3 in lstSAAIO_FACPAR)
            {
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR] = new CASASystem.SAAIO_FACPARRenglon();
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].ADVAL = mySAAIO_FACPAR3.ADVAL;
                // FACPAR writes its quantities, weights and values with ToString(). FRACCI passes
                // its CAN_FACT, CAN_TARI and MON_FACT through RemoveDecimals instead.
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].CAN_FACT = mySAAIO_FACPAR3.CAN_FACT.ToString();
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].CAN_TARI = mySAAIO_FACPAR3.CAN_TARI.ToString();
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].CANT_COVE = mySAAIO_FACPAR3.CANT_COVE.ToString();
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].CAS_TLCS = mySAAIO_FACPAR3.CAS_TLCS;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].COM_TLC = mySAAIO_FACPAR3.COM_TLC;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].CONS_FACT = mySAAIO_FACPAR3.CONS_FACT.ToString();
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].CONS_PART = mySAAIO_FACPAR3.CONS_PART.ToString();
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].CVE_VALO = mySAAIO_FACPAR3.CVE_VALO;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].CVE_VINC = mySAAIO_FACPAR3.CVE_VINC;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].DECR_TLC = mySAAIO_FACPAR3.DECR_TLC;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].DES_MERC = mySAAIO_FACPAR3.DES_MERC;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].DESC_COVE = mySAAIO_FACPAR3.DESC_COVE;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].FEC_TLC = mySAAIO_FACPAR3.FEC_TLC;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].FRACCION = mySAAIO_FACPAR3.FRACCION;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].MAR_MERC = mySAAIO_FACPAR3.MAR_MERC;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].MON_FACT = mySAAIO_FACPAR3.MON_FACT.ToString();
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].NOTA_PART = mySAAIO_FACPAR3.NOTA_PART;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].NUM_PART = mySAAIO_FACPAR3.NUM_PART;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].NUM_PEDIDO = mySAAIO_FACPAR3.NUM_PEDIDO;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].NUM_REFE = mySAAIO_FACPAR3.NUM_REFE;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].NUM_SERI = mySAAIO_FACPAR3.NUM_SERI;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].OBS_ADIC = mySAAIO_FACPAR3.OBS_ADIC;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].OBS_FRAC = mySAAIO_FACPAR3.OBS_FRAC;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].PAI_ORIG = mySAAIO_FACPAR3.PAI_ORIG;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].PAI_VEND = mySAAIO_FACPAR3.PAI_VEND;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].PES_NETO = mySAAIO_FACPAR3.PES_NETO.ToString();
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].PES_UNIT = mySAAIO_FACPAR3.PES_UNIT.ToString();
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].PORC_IVA = mySAAIO_FACPAR3.PORC_IVA;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].POS_PEDIDO = mySAAIO_FACPAR3.POS_PEDIDO;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].SUB_MODE = mySAAIO_FACPAR3.SUB_MODE;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].SUB_PART = mySAAIO_FACPAR3.SUB_PART;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].TIP_MERC = mySAAIO_FACPAR3.TIP_MERC;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].TIP_MONE = mySAAIO_FACPAR3.TIP_MONE;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].UNI_COVE = mySAAIO_FACPAR3.UNI_COVE;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].UNI_FACT = mySAAIO_FACPAR3.UNI_FACT;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].UNI_PESO = mySAAIO_FACPAR3.UNI_PESO;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].UNI_TARI = mySAAIO_FACPAR3.UNI_TARI;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].USO_CARA = mySAAIO_FACPAR3.USO_CARA;
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].VAL_AGRE = mySAAIO_FACPAR3.VAL_AGRE.ToString();
                mySAAIO_FACPARRenglon[iContColSAAIO_FACPAR].VAL_UNIT = mySAAIO_FACPAR3.VAL_UNIT;
                iContColSAAIO_FACPAR += 1;
            }
            //SAAIO_FACTUR
            iContColSAAIO_FACTUR = 0;
            // Invoices come from the merged list, which can hold the same invoice more than once.
            // Only the per-invoice child queries were deduplicated.
            foreach (SAAIO_FACTUR mySAAIO_FACTUR3 in lstSAAIO_FACTUR)
            {
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR] = new CASASystem.SAAIO_FACTURRenglon();

                // An empty CAN_BULT stays empty. Otherwise the first space-separated token that
                // parses as a Decimal is kept, in its original text rather than reformatted from
                // the parsed value, and the rest of the text is dropped.
                if (mySAAIO_FACTUR3.CAN_BULT != "")
                {
                    // Example: "12 CAJAS" gives "12", "CAJAS 3" gives "3", and "CAJAS" alone gives
                    // "". Splitting on a single space leaves empty tokens where spaces are
                    // doubled. Those tokens fail to parse and are skipped.
                    string[] sCAN_BULT = mySAAIO_FACTUR3.CAN_BULT.Split(' ');
                    if (sCAN_BULT.Length > 0)
                    {
                        for (Int32 i = 0; i < sCAN_BULT.Length; i++)
                        {
                            decimal der;
                            // Decimal.TryParse uses the current culture's decimal and group
                            // separators to decide which tokens count as numbers.
                            if (Decimal.TryParse(sCAN_BULT[i], out der))
                            {
                                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].CAN_BULT = sCAN_BULT[i];
                                // Setting i to Length ends the loop after the first match, so
                                // later numeric tokens cannot overwrite it. Before a match, each
                                // failing token resets the field to "".
                                i = sCAN_BULT.Length;
                            }
                            else
                            {
                                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].CAN_BULT = "";
                            }
                        }
                    }
                    else
                    {
                        mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].CAN_BULT = "";
                    }
                }
                else
                {
                    mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].CAN_BULT = "";
                }

                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].CAN_FISC = mySAAIO_FACTUR3.CAN_FISC;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].CANT_NIU = mySAAIO_FACTUR3.CANT_NIU;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].CER_ORIG = mySAAIO_FACTUR3.CER_ORIG;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].CONS_FACT = mySAAIO_FACTUR3.CONS_FACT.ToString();
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].CVE_PROV = mySAAIO_FACTUR3.CVE_PROV;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].CVE_PROV2 = mySAAIO_FACTUR3.CVE_PROV2;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].CVE_REFIS = mySAAIO_FACTUR3.CVE_REFIS;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].DAT_VEHI = mySAAIO_FACTUR3.DAT_VEHI;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].EQU_DLLS = RemoveDecimals(mySAAIO_FACTUR3.EQU_DLLS);
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].EXIS_VINC = mySAAIO_FACTUR3.EXIS_VINC.ToString();
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].EXP_CONF = mySAAIO_FACTUR3.EXP_CONF;
                // FEC_FACT is formatted directly with the shared pattern, while FEC_SALI is copied
                // untouched.
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].FEC_FACT = mySAAIO_FACTUR3.FEC_FACT.ToString("yyyyMMddTHH:mm:ssfff");
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].FEC_SALI = mySAAIO_FACTUR3.FEC_SALI;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].FOL_COVE = mySAAIO_FACTUR3.FOL_COVE;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].ICO_FACT = mySAAIO_FACTUR3.ICO_FACT;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].MAR_NUME = mySAAIO_FACTUR3.MAR_NUME;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].MON_FACT = mySAAIO_FACTUR3.MON_FACT;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].NUM_CONT = mySAAIO_FACTUR3.NUM_CONT;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].NUM_FACT = mySAAIO_FACTUR3.NUM_FACT;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].NUM_FACT2 = mySAAIO_FACTUR3.NUM_FACT2;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].NUM_GUIA = mySAAIO_FACTUR3.NUM_GUIA;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].NUM_IDU = mySAAIO_FACTUR3.NUM_IDU;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].NUM_PEDI = mySAAIO_FACTUR3.NUM_PEDI;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].NUM_PEDIDO = mySAAIO_FACTUR3.NUM_PEDIDO;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].NUM_REFE = mySAAIO_FACTUR3.NUM_REFE;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].NUM_REM = mySAAIO_FACTUR3.NUM_REM;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].OBS_COVE = mySAAIO_FACTUR3.OBS_COVE;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].OBS_COVE2 = mySAAIO_FACTUR3.OBS_COVE2;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].PES_BRUT = RemoveDecimals(mySAAIO_FACTUR3.PES_BRUT);
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].PESO_GRANEL = mySAAIO_FACTUR3.PESO_GRANEL;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].REL_FACT = mySAAIO_FACTUR3.REL_FACT;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].SUB_FACT = mySAAIO_FACTUR3.SUB_FACT;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].TIP_MOFA = mySAAIO_FACTUR3.TIP_MOFA;
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].VAL_DLLS = RemoveDecimals(mySAAIO_FACTUR3.VAL_DLLS);
                mySAAIO_FACTURRenglon[iContColSAAIO_FACTUR].VAL_EXTR = RemoveDecimals(mySAAIO_FACTUR3.VAL_EXTR);
                iContColSAAIO_FACTUR += 1;
            }
            //SAAIO_FRACCI
            iContColSAAIO_FRACCI = 0;
            // FRACCI rows are mapped with a mix of direct copies, RemoveDecimals, ToString() and
            // one Decimal cast. Each field keeps its own conversion, so changing one does not
            // affect its neighbours.
            foreach (SAAIO_FRACCI mySAAIO_FRACCI3 in lstSAAIO_FRACCI)
            {
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI] = new CASASystem.SAAIO_FRACCIRenglon();
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].ADVAL = RemoveDecimals(mySAAIO_FRACCI3.ADVAL);
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].ARA_ESPE = mySAAIO_FRACCI3.ARA_ESPE;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].CAL_COMP = mySAAIO_FRACCI3.CAL_COMP;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].CAL_IEPS = mySAAIO_FRACCI3.CAL_IEPS;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].CAL_ISAN = mySAAIO_FRACCI3.CAL_ISAN;
                // Quantities and amounts such as CAN_FACT, CAN_TARI, MON_FACT, MON_DTAP, MON_SUNT
                // and PRE_DETA go through RemoveDecimals. VAL_AGRE, VAL_COMF and VAL_NORF are
                // written with ToString().
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].CAN_FACT = RemoveDecimals(mySAAIO_FRACCI3.CAN_FACT);
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].CAN_TARI = RemoveDecimals(mySAAIO_FRACCI3.CAN_TARI);
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].CAS_PREF = mySAAIO_FRACCI3.CAS_PREF;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].CAS_TLCS = mySAAIO_FRACCI3.CAS_TLCS;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].COD_PROD = mySAAIO_FRACCI3.COD_PROD;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].COM_PREF = mySAAIO_FRACCI3.COM_PREF;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].COM_TLC = mySAAIO_FRACCI3.COM_TLC;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].CON_AZUC = mySAAIO_FRACCI3.CON_AZUC;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].CVE_VALO = mySAAIO_FRACCI3.CVE_VALO;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].CVE_VINC = mySAAIO_FRACCI3.CVE_VINC.ToString();
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].DECR_TLC = mySAAIO_FRACCI3.DECR_TLC;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].DES_MERC = mySAAIO_FRACCI3.DES_MERC;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].EFE_COMP = mySAAIO_FRACCI3.EFE_COMP;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].EFE_DEST = mySAAIO_FRACCI3.EFE_DEST;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].EFE_ORIG = mySAAIO_FRACCI3.EFE_ORIG;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].EFE_VEND = mySAAIO_FRACCI3.EFE_VEND;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FAC_PROR = mySAAIO_FRACCI3.FAC_PROR;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FEC_TLC = mySAAIO_FRACCI3.FEC_TLC;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FPA_ADV1 = mySAAIO_FRACCI3.FPA_ADV1;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FPA_ADV2 = mySAAIO_FRACCI3.FPA_ADV2;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FPA_COM1 = mySAAIO_FRACCI3.FPA_COM1;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FPA_COM2 = mySAAIO_FRACCI3.FPA_COM2;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FPA_ESPE = mySAAIO_FRACCI3.FPA_ESPE;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FPA_IEPS = mySAAIO_FRACCI3.FPA_IEPS;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FPA_ISAN = mySAAIO_FRACCI3.FPA_ISAN;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FPA_IVA1 = mySAAIO_FRACCI3.FPA_IVA1;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FPA_IVA2 = mySAAIO_FRACCI3.FPA_IVA2;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].FRACCION = mySAAIO_FRACCI3.FRACCION;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].IMP_GARA = mySAAIO_FRACCI3.IMP_GARA;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].KMT_VEHI = mySAAIO_FRACCI3.KMT_VEHI;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].MAR_MERC = mySAAIO_FRACCI3.MAR_MERC;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].MOD_MERC = mySAAIO_FRACCI3.MOD_MERC;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].MON_COM1 = mySAAIO_FRACCI3.MON_COM1;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].MON_COM2 = mySAAIO_FRACCI3.MON_COM2;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].MON_DTAP = RemoveDecimals(mySAAIO_FRACCI3.MON_DTAP);
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].MON_ESPE = mySAAIO_FRACCI3.MON_ESPE;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].MON_FACT = RemoveDecimals(mySAAIO_FRACCI3.MON_FACT);
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].MON_IEPS = mySAAIO_FRACCI3.MON_IEPS;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].MON_SUNT = RemoveDecimals(mySAAIO_FRACCI3.MON_SUNT);
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].NUM_PART = (Decimal)mySAAIO_FRACCI3.NUM_PART;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].NUM_REFE = mySAAIO_FRACCI3.NUM_REFE;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].NUM_UNID = mySAAIO_FRACCI3.NUM_UNID;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].OBS_FRAC = mySAAIO_FRACCI3.OBS_FRAC;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].PAI_ORIG = mySAAIO_FRACCI3.PAI_ORIG;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].PAI_VEND = mySAAIO_FRACCI3.PAI_VEND;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].POR_ADV1 = mySAAIO_FRACCI3.POR_ADV1;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].POR_ADV2 = mySAAIO_FRACCI3.POR_ADV2;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].POR_COMP = mySAAIO_FRACCI3.POR_COMP;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].POR_IVA1 = mySAAIO_FRACCI3.POR_IVA1;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].POR_IVA2 = mySAAIO_FRACCI3.POR_IVA2;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].PORC_IVA = RemoveDecimals(mySAAIO_FRACCI3.PORC_IVA);
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].PRE_DETA = RemoveDecimals(mySAAIO_FRACCI3.PRE_DETA);
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].PRE_ESTI = mySAAIO_FRACCI3.PRE_ESTI;
                // SUB_PART is written with at least two digits: values below 10 get a leading
                // zero, so 7 becomes "07" and 12 stays "12". FACPAR copies its SUB_PART without
                // this padding.
                if (mySAAIO_FRACCI3.SUB_PART < 10)
                {
                    mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].SUB_PART = "0"+mySAAIO_FRACCI3.SUB_PART.ToString();
                }
                else
                {
                    mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].SUB_PART = mySAAIO_FRACCI3.SUB_PART.ToString();
                }
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].TIP_MCO1 = mySAAIO_FRACCI3.TIP_MCO1;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].TIP_MCO2 = mySAAIO_FRACCI3.TIP_MCO2;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].TIP_MERC = mySAAIO_FRACCI3.TIP_MERC;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].TIP_MONE = mySAAIO_FRACCI3.TIP_MONE;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].UNI_ESTI = mySAAIO_FRACCI3.UNI_ESTI;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].UNI_FACT = mySAAIO_FRACCI3.UNI_FACT;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].UNI_TARI = mySAAIO_FRACCI3.UNI_TARI;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].USO_CARA = mySAAIO_FRACCI3.USO_CARA;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].VAL_AGRE = mySAAIO_FRACCI3.VAL_AGRE.ToString();
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].VAL_COMF = mySAAIO_FRACCI3.VAL_COMF.ToString();
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].VAL_NORF = mySAAIO_FRACCI3.VAL_NORF.ToString();
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].VAL_RETORNO = mySAAIO_FRACCI3.VAL_RETORNO;
                mySAAIO_FRACCIRenglon[iContColSAAIO_FRACCI].VIN_VEHI = mySAAIO_FRACCI3.VIN_VEHI;
                iContColSAAIO_FRACCI += 1;
            }
            //SAAIO_GUIAS
            iContColSAAIO_GUIAS = 0;
            foreach (SAAIO_GUIAS mySAAIO_GUIAS3 in lstSAAIO_GUIAS)
            {
                mySAAIO_GUIASRenglon[iContColSAAIO_GUIAS] = new CASASystem.SAAIO_GUIASRenglon();
                mySAAIO_GUIASRenglon[iContColSAAIO_GUIAS].CONS_GUIA = mySAAIO_GUIAS3.CONS_GUIA.ToString();
                mySAAIO_GUIASRenglon[iContColSAAIO_GUIAS].GUIA = mySAAIO_GUIAS3.GUIA;
                mySAAIO_GUIASRenglon[iContColSAAIO_GUIAS].IDE_MH = mySAAIO_GUIAS3.IDE_MH.ToString();
                mySAAIO_GUIASRenglon[iContColSAAIO_GUIAS].NUM_REFE = mySAAIO_GUIAS3.NUM_REFE;
                iContColSAAIO_GUIAS += 1;
            }
            //SAAIO_IDEFRA
            iContColSAAIO_IDEFRA = 0;
            foreach (SAAIO_IDEFRA mySAAIO_IDEFRA3 in lstSAAIO_IDEFRA)
            {
                mySAAIO_IDEFRARenglon[iContColSAAIO_IDEFRA] = new CASASystem.SAAIO_IDEFRARenglon();
                mySAAIO_IDEFRARenglon[iContColSAAIO_IDEFRA].CVE_PERM = mySAAIO_IDEFRA3.CVE_PERM;
                mySAAIO_IDEFRARenglon[iContColSAAIO_IDEFRA].FEC_PERM = mySAAIO_IDEFRA3.FEC_PERM;
                mySAAIO_IDEFRARenglon[iContColSAAIO_IDEFRA].NUM_IDE = mySAAIO_IDEFRA3.NUM_IDE.ToString();
                mySAAIO_IDEFRARenglon[iContColSAAIO_IDEFRA].NUM_PART = (Decimal)mySAAIO_IDEFRA3.NUM_PART;
                mySAAIO_IDEFRARenglon[iContColSAAIO_IDEFRA].NUM_PERM = mySAAIO_IDEFRA3.NUM_PERM;
                mySAAIO_IDEFRARenglon[iContColSAAIO_IDEFRA].NUM_PERM2 = mySAAIO_IDEFRA3.NUM_PERM2;
                mySAAIO_IDEFRARenglon[iContColSAAIO_IDEFRA].NUM_PERM3 = mySAAIO_IDEFRA3.NUM_PERM3;
                mySAAIO_IDEFRARenglon[iContColSAAIO_IDEFRA].NUM_REFE = mySAAIO_IDEFRA3.NUM_REFE;
                iContColSAAIO_IDEFRA += 1;
            }
            //SAAIO_IDEPAR
            iContColSAAIO_IDEPAR = 0;
            // IDEPAR rows come from the per-invoice queries. CONS_FACT is cast to Decimal, while
            // CONS_PART, CVE_PERM and NUM_IDE are written with ToString().
            foreach (SAAIO_IDEPAR mySAAIO_IDEPAR3 in lstSAAIO_IDEPAR)
            {
                mySAAIO_IDEPARRenglon[iContColSAAIO_IDEPAR] = new CASASystem.SAAIO_IDEPARRenglon();
                mySAAIO_IDEPARRenglon[iContColSAAIO_IDEPAR].CONS_FACT = (Decimal)mySAAIO_IDEPAR3.CONS_FACT;
                mySAAIO_IDEPARRenglon[iContColSAAIO_IDEPAR].CONS_PART = mySAAIO_IDEPAR3.CONS_PART.ToString();
                mySAAIO_IDEPARRenglon[iContColSAAIO_IDEPAR].CVE_PERM = mySAAIO_IDEPAR3.CVE_PERM.ToString();
                mySAAIO_IDEPARRenglon[iContColSAAIO_IDEPAR].FEC_PERM = mySAAIO_IDEPAR3.FEC_PERM;
                mySAAIO_IDEPARRenglon[iContColSAAIO_IDEPAR].NUM_IDE = mySAAIO_IDEPAR3.NUM_IDE.ToString();
                mySAAIO_IDEPARRenglon[iContColSAAIO_IDEPAR].NUM_PERM = mySAAIO_IDEPAR3.NUM_PERM;
                mySAAIO_IDEPARRenglon[iContColSAAIO_IDEPAR].NUM_PERM2 = mySAAIO_IDEPAR3.NUM_PERM2;
                mySAAIO_IDEPARRenglon[iContColSAAIO_IDEPAR].NUM_PERM3 = mySAAIO_IDEPAR3.NUM_PERM3;
                mySAAIO_IDEPARRenglon[iContColSAAIO_IDEPAR].NUM_REFE = mySAAIO_IDEPAR3.NUM_REFE;
                iContColSAAIO_IDEPAR += 1;
            }
            //SAAIO_IDEPED
            iContColSAAIO_IDEPED = 0;
            foreach (SAAIO_IDEPED mySAAIO_IDEPED3 in lstSAAIO_IDEPED)
            {
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED] = new CASASystem.SAAIO_IDEPEDRenglon();
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].COM_IDEN = mySAAIO_IDEPED3.COM_IDEN;
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].COM_IDEN2 = mySAAIO_IDEPED3.COM_IDEN2;
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].COM_IDEN3 = mySAAIO_IDEPED3.COM_IDEN3;
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].CVE_IDEN = mySAAIO_IDEPED3.CVE_IDEN;
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].CVE_REPR = mySAAIO_IDEPED3.CVE_REPR;
                // Same nullable handling as COVE's FEC_ENV: no value gives "", and a present value
                // uses the yyyyMMddTHH:mm:ssfff pattern.
                if (mySAAIO_IDEPED3.FEC_ENV.HasValue)
                {
                    mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].FEC_ENV = mySAAIO_IDEPED3.FEC_ENV.Value.ToString("yyyyMMddTHH:mm:ssfff");
                }
                else
                {
                    mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].FEC_ENV = "";
                }
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].FIG_FIRM = mySAAIO_IDEPED3.FIG_FIRM;
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].FOL_TRAMI = mySAAIO_IDEPED3.FOL_TRAMI;
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].NOM_ARCH = mySAAIO_IDEPED3.NOM_ARCH;
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].NUM_IDE = mySAAIO_IDEPED3.NUM_IDE.ToString();
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].NUM_OPER = mySAAIO_IDEPED3.NUM_OPER;
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].NUM_REFE = mySAAIO_IDEPED3.NUM_REFE;
                mySAAIO_IDEPEDRenglon[iContColSAAIO_IDEPED].TIP_ARCH = mySAAIO_IDEPED3.TIP_ARCH;
                iContColSAAIO_IDEPED += 1;
            }
            //SAAIO_INCREM
            iContColSAAIO_INCREM = 0;
            foreach (SAAIO_INCREM mySAAIO_INCREM3 in lstSAAIO_INCREM)
            {
                mySAAIO_INCREMRenglon[iContColSAAIO_INCREM] = new CASASystem.SAAIO_INCREMRenglon();
                // An empty CVE_INCR fails the export. The log entry names the category with a
                // label chosen from the single-letter Incrementable code, then repeats the raw
                // code in parentheses so that unknown codes stay visible.
                if (mySAAIO_INCREM3.CVE_INCR == "")
                {
                    strIncrementable = "";
                    bValidQuery = false;
                    bool Val = true;
                    // The codes F, O, E and S map to the Fletes, OtrosIncremental, Packagings and
                    // Safe resource texts. Any other value, null included, uses
                    // UndeclaredCategory. Example: code "X" is logged as the Incrementable label,
                    // a colon, the UndeclaredCategory text and "(X)", with no space before the
                    // parenthesis.
                    switch (mySAAIO_INCREM3.Incrementable)
                    {
                        case "F":
                            strIncrementable = Resources.SupplyTrack.Fletes;
                            break;
                        case "O":
                            strIncrementable = Resources.SupplyTrack.OtrosIncremental;
                            break;
                        case "E":
                            strIncrementable = Resources.SupplyTrack.Packagings;
                            break;
                        case "S":
                            strIncrementable = Resources.SupplyTrack.Safe;
                            break;
                        default:
                            strIncrementable = Resources.SupplyTrack.UndeclaredCategory;
                            break;
                    }
                    string valor1 = Resources.SupplyTrack.Incrementable + ": " + strIncrementable + "(" + mySAAIO_INCREM3.Incrementable + ")";
                    foreach (string valor in lisLog)
                    {
                        if (valor == valor1) { Val = false; }
                    }
                    if (Val) { lisLog.Add(valor1); }
                }
                else
                {
                    mySAAIO_INCREMRenglon[iContColSAAIO_INCREM].CVE_INCR = mySAAIO_INCREM3.CVE_INCR;
                }
                mySAAIO_INCREMRenglon[iContColSAAIO_INCREM].IMP_INCR = RemoveDecimals(mySAAIO_INCREM3.IMP_INCR);
                mySAAIO_INCREMRenglon[iContColSAAIO_INCREM].MON_INCR = mySAAIO_INCREM3.MON_INCR;
                mySAAIO_INCREMRenglon[iContColSAAIO_INCREM].NUM_REFE = mySAAIO_INCREM3.NUM_REFE;
                iContColSAAIO_INCREM += 1;
            }
            //SAAIO_PEDIME
            iContColSAAIO_PEDIME = 0;
            // There is at most one PEDIME row per id, and only for ids whose record had a
            // non-empty NUM_PEDI, so this array can be shorter than the id list.
            foreach (SAAIO_PEDIME mySAAIO_PEDIME3 in lstSAAIO_PEDIME)
            {
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME] = new CASASystem.SAAIO_PEDIMERenglon();
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].ADU_DESP = mySAAIO_PEDIME3.ADU_DESP;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].ADU_DESPO = mySAAIO_PEDIME3.ADU_DESPO;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].ADU_ENTR = mySAAIO_PEDIME3.ADU_ENTR;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].ADU_TRAN = mySAAIO_PEDIME3.ADU_TRAN;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].AUT_OBSE = mySAAIO_PEDIME3.AUT_OBSE;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].AUT_REGI = mySAAIO_PEDIME3.AUT_REGI;
                // PEDIME's CAN_BULT is simply turned into text. The token parsing above applies
                // only to FACTUR's CAN_BULT.
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].CAN_BULT = mySAAIO_PEDIME3.CAN_BULT.ToString();
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].CAN_BULTSUBD = mySAAIO_PEDIME3.CAN_BULTSUBD;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].COP_REFE = mySAAIO_PEDIME3.COP_REFE;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].CVE_ALMA = mySAAIO_PEDIME3.CVE_ALMA;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].CVE_BANC = mySAAIO_PEDIME3.CVE_BANC;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].CVE_CAPT = mySAAIO_PEDIME3.CVE_CAPT;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].CVE_CNTA = mySAAIO_PEDIME3.CVE_CNTA;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].CVE_IMPO = mySAAIO_PEDIME3.CVE_IMPO;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].CVE_PEDI = mySAAIO_PEDIME3.CVE_PEDI;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].CVE_PEDIO = mySAAIO_PEDIME3.CVE_PEDIO;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].CVE_REFIS = mySAAIO_PEDIME3.CVE_REFIS;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].CVE_REPR = mySAAIO_PEDIME3.CVE_REPR;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].DES_ORIG = mySAAIO_PEDIME3.DES_ORIG;
                // DIA_PAGO, FEC_ENTR and FEC_PAGO are nullable. Each becomes either the shared
                // pattern or the empty string.
                if (mySAAIO_PEDIME3.DIA_PAGO.HasValue)
                {
                    mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].DIA_PAGO = mySAAIO_PEDIME3.DIA_PAGO.Value.ToString("yyyyMMddTHH:mm:ssfff");
                }
                else
                {
                    mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].DIA_PAGO = "";
                }
                // EMP_FACT has three cases. A non-empty value is copied. An empty value with a
                // non-empty AgenteFacturante fails the export and logs that agent. An empty value
                // with an empty AgenteFacturante passes and is copied as the empty string.
                if (mySAAIO_PEDIME3.EMP_FACT == "")
                {
                    if (mySAAIO_PEDIME3.AgenteFacturante != "")
                    {
                        bValidQuery = false;
                        bool Val = true;
                        string valor1 = Resources.SupplyTrack.CompanyOrCustomsBrokerThatInvoices + ": " + mySAAIO_PEDIME3.AgenteFacturante;
                        foreach (string valor in lisLog)
                        {
                            if (valor == valor1) { Val = false; }
                        }
                        if (Val) { lisLog.Add(valor1); }
                    }
                    else
                    {
                        // This branch is reached only when EMP_FACT and AgenteFacturante are both
                        // empty, so it copies the empty string.
                        mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].EMP_FACT = mySAAIO_PEDIME3.EMP_FACT;
                    }
                }
                else
                {
                    mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].EMP_FACT = mySAAIO_PEDIME3.EMP_FACT;
                }
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FAC_ACTU = mySAAIO_PEDIME3.FAC_ACTU;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FAC_AJUS = RemoveDecimals(mySAAIO_PEDIME3.FAC_AJUS);
                if (mySAAIO_PEDIME3.FEC_ENTR.HasValue)
                {
                    mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FEC_ENTR = mySAAIO_PEDIME3.FEC_ENTR.Value.ToString("yyyyMMddTHH:mm:ssfff");
                }
                else
                {
                    mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FEC_ENTR = "";
                }
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FEC_ESPE = mySAAIO_PEDIME3.FEC_ESPE;
                if (mySAAIO_PEDIME3.FEC_PAGO.HasValue)
                {
                    mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FEC_PAGO = mySAAIO_PEDIME3.FEC_PAGO.Value.ToString("yyyyMMddTHH:mm:ssfff");
                }
                else
                {
                    mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FEC_PAGO = "";
                }
                // FEC_PAGOO is text, not a date. Every hyphen is removed and a fixed midnight
                // suffix is appended so that it resembles the formatted dates. Example:
                // "YYYY-MM-DD" becomes "YYYYMMDDT00:00:00000". The text is never parsed, so any
                // other layout passes through with only its hyphens removed. The suffix always
                // uses literal colons.
                if (mySAAIO_PEDIME3.FEC_PAGOO != "")
                {
                    string Fecha1 = mySAAIO_PEDIME3.FEC_PAGOO.Replace("-", "");
                    mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FEC_PAGOO = Fecha1 + "T00:00:00000";
                }
                else
                {
                    mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FEC_PAGOO = "";
                }
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FIR_ELEC = mySAAIO_PEDIME3.FIR_ELEC;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FIR_PAGO = mySAAIO_PEDIME3.FIR_PAGO;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].FIR_REME = mySAAIO_PEDIME3.FIR_REME;
                // Every colon is removed from HOR_PAGO, so "08:30" becomes "0830". Nothing else in
                // the value is changed.
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].HOR_PAGO = mySAAIO_PEDIME3.HOR_PAGO.Replace(":", "");
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].IMP_EXPO = mySAAIO_PEDIME3.IMP_EXPO.ToString();
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].MAR_NUME = mySAAIO_PEDIME3.MAR_NUME;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].MON_VASE = mySAAIO_PEDIME3.MON_VASE;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].MTR_ARRI = mySAAIO_PEDIME3.MTR_ARRI;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].MTR_ENTR = mySAAIO_PEDIME3.MTR_ENTR;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].MTR_SALI = mySAAIO_PEDIME3.MTR_SALI;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].NUM_CAJA = mySAAIO_PEDIME3.NUM_CAJA.ToString();
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].NUM_CAND = mySAAIO_PEDIME3.NUM_CAND;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].NUM_FRAC = mySAAIO_PEDIME3.NUM_FRAC;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].NUM_OPER = mySAAIO_PEDIME3.NUM_OPER;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].NUM_PEDI = mySAAIO_PEDIME3.NUM_PEDI;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].NUM_PEDIO = mySAAIO_PEDIME3.NUM_PEDIO;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].NUM_REFE = mySAAIO_PEDIME3.NUM_REFE;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].NUM_REFEO = mySAAIO_PEDIME3.NUM_REFEO;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].PAR_2DTA = mySAAIO_PEDIME3.PAR_2DTA;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].PAT_AGEN = mySAAIO_PEDIME3.PAT_AGEN;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].PAT_AGENO = mySAAIO_PEDIME3.PAT_AGENO;
                // PES_BRUT, TIP_CAMB, TOT_EFEC, TOT_INCR, TOT_OTRO, VAL_COME, VAL_DLLS and
                // VAL_NORM go through RemoveDecimals. TOT_DEDU, TOT_PAGO and TOT_VEHI are copied
                // directly.
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].PES_BRUT = RemoveDecimals(mySAAIO_PEDIME3.PES_BRUT);
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].REG_ADUA = mySAAIO_PEDIME3.REG_ADUA;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].REG_ENTRADA = mySAAIO_PEDIME3.REG_ENTRADA;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].SEC_DESP = mySAAIO_PEDIME3.SEC_DESP;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TAS_DTA = mySAAIO_PEDIME3.TAS_DTA;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TIP_ACTU = mySAAIO_PEDIME3.TIP_ACTU;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TIP_CAMB = RemoveDecimals(mySAAIO_PEDIME3.TIP_CAMB);
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TIP_MOVA = mySAAIO_PEDIME3.TIP_MOVA;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TIP_PEDI = mySAAIO_PEDIME3.TIP_PEDI;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TOT_DEDU = mySAAIO_PEDIME3.TOT_DEDU;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TOT_EFEC = RemoveDecimals(mySAAIO_PEDIME3.TOT_EFEC);
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TOT_INCR = RemoveDecimals(mySAAIO_PEDIME3.TOT_INCR);
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TOT_OTRO = RemoveDecimals(mySAAIO_PEDIME3.TOT_OTRO);
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TOT_PAGO = mySAAIO_PEDIME3.TOT_PAGO;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TOT_VEHI = mySAAIO_PEDIME3.TOT_VEHI;
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].TTA_DTA = mySAAIO_PEDIME3.TTA_DTA;

                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].VAL_COME = RemoveDecimals(mySAAIO_PEDIME3.VAL_COME);
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].VAL_DLLS = RemoveDecimals(mySAAIO_PEDIME3.VAL_DLLS);
                mySAAIO_PEDIMERenglon[iContColSAAIO_PEDIME].VAL_NORM = RemoveDecimals(mySAAIO_PEDIME3.VAL_NORM);
                iContColSAAIO_PEDIME += 1;
            }
            //SAAIO_PERMIS
            iContColSAAIO_PERMIS = 0;
            // PERMIS passes CAN_TARI and VAL_CDLL through RemoveDecimals and casts NUM_PART to
            // Decimal.
            foreach (SAAIO_PERMIS mySAAIO_PERMIS3 in lstSAAIO_PERMIS)
            {
                mySAAIO_PERMISRenglon[iContColSAAIO_PERMIS] = new CASASystem.SAAIO_PERMISRenglon();
                mySAAIO_PERMISRenglon[iContColSAAIO_PERMIS].CAN_TARI = RemoveDecimals(mySAAIO_PERMIS3.CAN_TARI);
                mySAAIO_PERMISRenglon[iContColSAAIO_PERMIS].CVE_PERM = mySAAIO_PERMIS3.CVE_PERM;
                mySAAIO_PERMISRenglon[iContColSAAIO_PERMIS].FEC_PERM = mySAAIO_PERMIS3.FEC_PERM;
                mySAAIO_PERMISRenglon[iContColSAAIO_PERMIS].FIR_ELEC = mySAAIO_PERMIS3.FIR_ELEC;
                mySAAIO_PERMISRenglon[iContColSAAIO_PERMIS].NUM_PART = (Decimal)mySAAIO_PERMIS3.NUM_PART;
                mySAAIO_PERMISRenglon[iContColSAAIO_PERMIS].NUM_PERM = mySAAIO_PERMIS3.NUM_PERM;
                mySAAIO_PERMISRenglon[iContColSAAIO_PERMIS].NUM_REFE = mySAAIO_PERMIS3.NUM_REFE;
                mySAAIO_PERMISRenglon[iContColSAAIO_PERMIS].PER_IDEN = mySAAIO_PERMIS3.PER_IDEN;
                mySAAIO_PERMISRenglon[iContColSAAIO_PERMIS].VAL_CDLL = RemoveDecimals(mySAAIO_PERMIS3.VAL_CDLL);
                iContColSAAIO_PERMIS += 1;
            }
            //SAAIO_PERPAR
            iContColSAAIO_PERPAR = 0;
            foreach (SAAIO_PERPAR mySAAIO_PERPAR3 in lstSAAIO_PERPAR)
            {
                mySAAIO_PERPARRenglon[iContColSAAIO_PERPAR] = new CASASystem.SAAIO_PERPARRenglon();
                // PERPAR writes CAN_TARI and VAL_CDLL with ToString(), while PERMIS passes the
                // same-named fields through RemoveDecimals.
                mySAAIO_PERPARRenglon[iContColSAAIO_PERPAR].CAN_TARI = mySAAIO_PERPAR3.CAN_TARI.ToString();
                mySAAIO_PERPARRenglon[iContColSAAIO_PERPAR].CONS_FACT = mySAAIO_PERPAR3.CONS_FACT;
                mySAAIO_PERPARRenglon[iContColSAAIO_PERPAR].CONS_PART = mySAAIO_PERPAR3.CONS_PART.ToString();
                mySAAIO_PERPARRenglon[iContColSAAIO_PERPAR].CVE_PERM = mySAAIO_PERPAR3.CVE_PERM;
                mySAAIO_PERPARRenglon[iContColSAAIO_PERPAR].FEC_PERM = mySAAIO_PERPAR3.FEC_PERM;
                mySAAIO_PERPARRenglon[iContColSAAIO_PERPAR].FIR_ELEC = mySAAIO_PERPAR3.FIR_ELEC;
                mySAAIO_PERPARRenglon[iContColSAAIO_PERPAR].NUM_PERM = mySAAIO_PERPAR3.NUM_PERM;
                mySAAIO_PERPARRenglon[iContColSAAIO_PERPAR].NUM_REFE = mySAAIO_PERPAR3.NUM_REFE;
                mySAAIO_PERPARRenglon[iContColSAAIO_PERPAR].PER_IDEN = mySAAIO_PERPAR3.PER_IDEN;
                mySAAIO_PERPARRenglon[iContColSAAIO_PERPAR].VAL_CDLL = mySAAIO_PERPAR3.VAL_CDLL.ToString();
                iContColSAAIO_PERPAR += 1;
            }
            //SAAIO_PREVAL
            iContColSAAIO_PREVAL = 0;
            foreach (SAAIO_PREVAL mySAAIO_PREVAL3 in lstSAAIO_PREVAL)
            {
                mySAAIO_PREVALRenglon[iContColSAAIO_PREVAL] = new CASASystem.SAAIO_PREVALRenglon();
                mySAAIO_PREVALRenglon[iContColSAAIO_PREVAL].CVE_PREV = mySAAIO_PREVAL3.CVE_PREV;
                mySAAIO_PREVALRenglon[iContColSAAIO_PREVAL].NUM_REFE = mySAAIO_PREVAL3.NUM_REFE;
                iContColSAAIO_PREVAL += 1;
            }
            //SAAIO_TRANSP
            iContColSAAIO_TRANSP = 0;
            // Transport rows are a straight copy of five fields, with no key check.
            foreach (SAAIO_TRANSP mySAAIO_TRANSP3 in lstSAAIO_TRANSP)
            {
                mySAAIO_TRANSPRenglon[iContColSAAIO_TRANSP] = new CASASystem.SAAIO_TRANSPRenglon();
                mySAAIO_TRANSPRenglon[iContColSAAIO_TRANSP].CAN_BULT = mySAAIO_TRANSP3.CAN_BULT;
                mySAAIO_TRANSPRenglon[iContColSAAIO_TRANSP].CVE_TRANSP = mySAAIO_TRANSP3.CVE_TRANSP;
                mySAAIO_TRANSPRenglon[iContColSAAIO_TRANSP].CVEIDE_TRA = mySAAIO_TRANSP3.CVEIDE_TRA;
                mySAAIO_TRANSPRenglon[iContColSAAIO_TRANSP].IDE_TRANSP = mySAAIO_TRANSP3.IDE_TRANSP;
                mySAAIO_TRANSPRenglon[iContColSAAIO_TRANSP].NUM_REFE = mySAAIO_TRANSP3.NUM_REFE;
                iContColSAAIO_TRANSP += 1;
            }
            //SAAIO_PEDIME2
            iContColSAAIO_PEDIME2 = 0;
            // In PEDIME2, PAG_IMP is the only field passed through RemoveDecimals. Every other
            // field is copied as it is.
            foreach (SAAIO_PEDIME2 mySAAIO_PEDIME23 in lstSAAIO_PEDIME2)
            {
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2] = new CASASystem.SAAIO_PEDIME2Renglon();
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].ANEX_PED = mySAAIO_PEDIME23.ANEX_PED;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].ARCH_CPAGO = mySAAIO_PEDIME23.ARCH_CPAGO;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].ARCH_LCAPT = mySAAIO_PEDIME23.ARCH_LCAPT;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].BLOQ_PEDI = mySAAIO_PEDIME23.BLOQ_PEDI;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].CMB_REG = mySAAIO_PEDIME23.CMB_REG;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].CVE_IMPOO = mySAAIO_PEDIME23.CVE_IMPOO;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].CVE_OFNA = mySAAIO_PEDIME23.CVE_OFNA;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].DAT_ADIC = mySAAIO_PEDIME23.DAT_ADIC;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].DAT_ADIC2 = mySAAIO_PEDIME23.DAT_ADIC2;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].DAT_ADIC3 = mySAAIO_PEDIME23.DAT_ADIC3;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].EXCL_FACT = mySAAIO_PEDIME23.EXCL_FACT;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].FEC_ULTRECT = mySAAIO_PEDIME23.FEC_ULTRECT;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].FOL_COVE = mySAAIO_PEDIME23.FOL_COVE;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].FRAC_VUL = mySAAIO_PEDIME23.FRAC_VUL;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].MCOBR_LCAPT = mySAAIO_PEDIME23.MCOBR_LCAPT;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].MECA_PAGO = mySAAIO_PEDIME23.MECA_PAGO;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].MPRES_LCAPT = mySAAIO_PEDIME23.MPRES_LCAPT;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].NUM_REFE = mySAAIO_PEDIME23.NUM_REFE;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].PAG_IMP = RemoveDecimals(mySAAIO_PEDIME23.PAG_IMP);
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].PAG_LCAP = mySAAIO_PEDIME23.PAG_LCAP;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].PLN_CODE = mySAAIO_PEDIME23.PLN_CODE;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].PROC_EDOC = mySAAIO_PEDIME23.PROC_EDOC;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].SUB_REFE = mySAAIO_PEDIME23.SUB_REFE;
                mySAAIO_PEDIME2Renglon[iContColSAAIO_PEDIME2].TRN_LCAPT = mySAAIO_PEDIME23.TRN_LACPT;
                iContColSAAIO_PEDIME2 += 1;
            }
            //SAAIO_FEA
            iContColSAAIO_FEA = 0;
            // FEA rows are a straight field copy.
            foreach (SAAIO_FEA mySAAIO_FEA3 in lstSAAIO_FEA)
            {
                mySAAIO_FEARenglon[iContColSAAIO_FEA] = new CASASystem.SAAIO_FEARenglon();
                mySAAIO_FEARenglon[iContColSAAIO_FEA].CVE_CAPT = mySAAIO_FEA3.CVE_CAPT;
                mySAAIO_FEARenglon[iContColSAAIO_FEA].NOM_ARCH = mySAAIO_FEA3.NOM_ARCH;
                mySAAIO_FEARenglon[iContColSAAIO_FEA].NUM_FEA = mySAAIO_FEA3.NUM_FEA;
                mySAAIO_FEARenglon[iContColSAAIO_FEA].NUM_FEA2 = mySAAIO_FEA3.NUM_FEA2;
                mySAAIO_FEARenglon[iContColSAAIO_FEA].NUM_REFE = mySAAIO_FEA3.NUM_REFE;
                iContColSAAIO_FEA += 1;
            }
            //SAAIO_DESTIN
            iContColSAAIO_DESTIN = 0;
            foreach (SAAIO_DESTIN mySAAIO_DESTIN3 in lstSAAIO_DESTIN)
            {
                mySAAIO_DESTINRenglon[iContColSAAIO_DESTIN] = new CASASystem.SAAIO_DESTINRenglon();
                mySAAIO_DESTINRenglon[iContColSAAIO_DESTIN].CVE_PRO = mySAAIO_DESTIN3.CVE_PRO;
                mySAAIO_DESTINRenglon[iContColSAAIO_DESTIN].NUM_REFE = mySAAIO_DESTIN3.NUM_REFE;
                iContColSAAIO_DESTIN += 1;
            }
            //SAAIO_CONTREC
            iContColSAAIO_CONTREC = 0;
            // CONTREC copies TOT_IMPU and VAL_TASA without conversion, unlike CONTPED and CONTFRA.
            foreach (SAAIO_CONTREC mySAAIO_CONTREC3 in lstSAAIO_CONTREC)
            {
                mySAAIO_CONTRECRenglon[iContColSAAIO_CONTREC] = new CASASystem.SAAIO_CONTRECRenglon();
                mySAAIO_CONTRECRenglon[iContColSAAIO_CONTREC].CVE_IMPU = mySAAIO_CONTREC3.CVE_IMPU;
                mySAAIO_CONTRECRenglon[iContColSAAIO_CONTREC].FPA_IMPU = mySAAIO_CONTREC3.FPA_IMPU;
                mySAAIO_CONTRECRenglon[iContColSAAIO_CONTREC].NUM_REFE = mySAAIO_CONTREC3.NUM_REFE;
                mySAAIO_CONTRECRenglon[iContColSAAIO_CONTREC].TIP_IMPU = mySAAIO_CONTREC3.TIP_IMPU;
                mySAAIO_CONTRECRenglon[iContColSAAIO_CONTREC].TIP_TASA = mySAAIO_CONTREC3.TIP_TASA;
                mySAAIO_CONTRECRenglon[iContColSAAIO_CONTREC].TOT_IMPU = mySAAIO_CONTREC3.TOT_IMPU;
                mySAAIO_CONTRECRenglon[iContColSAAIO_CONTREC].VAL_TASA = mySAAIO_CONTREC3.VAL_TASA;
                iContColSAAIO_CONTREC += 1;
            }
            //SAAIO_RECTI
            iContColSAAIO_RECTI = 0;
            // RECTI passes TOT_EFEC and TOT_OTRO through RemoveDecimals, the same treatment PEDIME
            // gives its fields of the same names.
            foreach (SAAIO_RECTI mySAAIO_RECTI3 in lstSAAIO_RECTI)
            {
                mySAAIO_RECTIRenglon[iContColSAAIO_RECTI] = new CASASystem.SAAIO_RECTIRenglon();
                mySAAIO_RECTIRenglon[iContColSAAIO_RECTI].FAC_RCON = mySAAIO_RECTI3.FAC_RCON;
                mySAAIO_RECTIRenglon[iContColSAAIO_RECTI].FAC_RECT = mySAAIO_RECTI3.FAC_RECT;
                mySAAIO_RECTIRenglon[iContColSAAIO_RECTI].NUM_REFE = mySAAIO_RECTI3.NUM_REFE;
                mySAAIO_RECTIRenglon[iContColSAAIO_RECTI].TOT_EFEC = RemoveDecimals(mySAAIO_RECTI3.TOT_EFEC);
                mySAAIO_RECTIRenglon[iContColSAAIO_RECTI].TOT_OTRO = RemoveDecimals(mySAAIO_RECTI3.TOT_OTRO);
                iContColSAAIO_RECTI += 1;
            }

            // These are the wrappers for the 33 gathered tables. Each receives its renglon array
            // below and is later serialized with XMLObject.XMLCASA.
            CASASystem.CTRAC_CLIENT myCTRAC_CLIENT4 = new CASASystem.CTRAC_CLIENT();
            CASASystem.CTRAC_DESTIN myCTRAC_DESTIN4 = new CASASystem.CTRAC_DESTIN();
            CASASystem.CTRAC_PROVED myCTRAC_PROVED4 = new CASASystem.CTRAC_PROVED();
            CASASystem.CTRAC_TRANSP myCTRAC_TRANSP4 = new CASASystem.CTRAC_TRANSP();
            CASASystem.CTRAO_EMBAR2 myCTRAO_EMBAR24 = new CASASystem.CTRAO_EMBAR2();
            CASASystem.CTRAO_FACGUI myCTRAO_FACGUI4 = new CASASystem.CTRAO_FACGUI();
            CASASystem.CTRAO_LISREM myCTRAO_LISREM4 = new CASASystem.CTRAO_LISREM();
            CASASystem.SAAIC_REPRES mySAAIC_REPRES4 = new CASASystem.SAAIC_REPRES();
            CASASystem.SAAIO_CANDOS mySAAIO_CANDOS4 = new CASASystem.SAAIO_CANDOS();
            CASASystem.SAAIO_CONTEN mySAAIO_CONTEN4 = new CASASystem.SAAIO_CONTEN();
            CASASystem.SAAIO_CONTFRA mySAAIO_CONTFRA4 = new CASASystem.SAAIO_CONTFRA();
            CASASystem.SAAIO_CONTPED mySAAIO_CONTPED4 = new CASASystem.SAAIO_CONTPED();
            CASASystem.SAAIO_COVE mySAAIO_COVE4 = new CASASystem.SAAIO_COVE();
            CASASystem.SAAIO_COVESER mySAAIO_COVESER4 = new CASASystem.SAAIO_COVESER();
            CASASystem.SAAIO_DESCAR mySAAIO_DESCAR4 = new CASASystem.SAAIO_DESCAR();
            CASASystem.SAAIO_FACPAR mySAAIO_FACPAR4 = new CASASystem.SAAIO_FACPAR();
            CASASystem.SAAIO_FACTUR mySAAIO_FACTUR4 = new CASASystem.SAAIO_FACTUR();
            CASASystem.SAAIO_FRACCI mySAAIO_FRACCI4 = new CASASystem.SAAIO_FRACCI();
            CASASystem.SAAIO_GUIAS mySAAIO_GUIAS4 = new CASASystem.SAAIO_GUIAS();
            CASASystem.SAAIO_IDEFRA mySAAIO_IDEFRA4 = new CASASystem.SAAIO_IDEFRA();
            CASASystem.SAAIO_IDEPAR mySAAIO_IDEPAR4 = new CASASystem.SAAIO_IDEPAR();
            CASASystem.SAAIO_IDEPED mySAAIO_IDEPED4 = new CASASystem.SAAIO_IDEPED();
            CASASystem.SAAIO_INCREM mySAAIO_INCREM4 = new CASASystem.SAAIO_INCREM();
            CASASystem.SAAIO_PEDIME mySAAIO_PEDIME4 = new CASASystem.SAAIO_PEDIME();
            CASASystem.SAAIO_PERMIS mySAAIO_PERMIS4 = new CASASystem.SAAIO_PERMIS();
            CASASystem.SAAIO_PERPAR mySAAIO_PERPAR4 = new CASASystem.SAAIO_PERPAR();
            CASASystem.SAAIO_PREVAL mySAAIO_PREVAL4 = new CASASystem.SAAIO_PREVAL();
            CASASystem.SAAIO_TRANSP mySAAIO_TRANSP4 = new CASASystem.SAAIO_TRANSP();
            // These 42 wrappers are created and serialized but never given rows. They fill the
            // remaining result slots and are not checked against any XSD.
            CASASystem.CTRAC_CLISFIJ myCTRAC_CLISFIJ4 = new CASASystem.CTRAC_CLISFIJ();
            CASASystem.CTRAO_GUILIS myCTRAO_GUILIS4 = new CASASystem.CTRAO_GUILIS();
            CASASystem.CTRAO_RECOADU myCTRAO_RECOADU4 = new CASASystem.CTRAO_RECOADU();
            CASASystem.PROFPO_DOCCER myPROFPO_DOCCER4 = new CASASystem.PROFPO_DOCCER();
            CASASystem.PROFPO_FRACCI myPROFPO_FRACCI4 = new CASASystem.PROFPO_FRACCI();
            CASASystem.PROFPO_REFER myPROFPO_REFER4 = new CASASystem.PROFPO_REFER();
            CASASystem.PROFPO_TRANS myPROFPO_TRANS4 = new CASASystem.PROFPO_TRANS();
            CASASystem.SAAIO_303FRA mySAAIO_303FRA4 = new CASASystem.SAAIO_303FRA();
            CASASystem.SAAIO_303PRU mySAAIO_303PRU4 = new CASASystem.SAAIO_303PRU();
            CASASystem.SAAIO_303TLC mySAAIO_303TLC4 = new CASASystem.SAAIO_303TLC();
            // Some of these types are written without the CASASystem alias, so they resolve from
            // the other imported namespaces.
            SAAIO_AVIELECT mySAAIO_AVIELECT4 = new SAAIO_AVIELECT();
            SAAIO_CLIENT mySAAIO_CLIENT4 = new SAAIO_CLIENT();
            CASASystem.SAAIO_COMPEN mySAAIO_COMPEN4 = new CASASystem.SAAIO_COMPEN();
            CASASystem.SAAIO_CONTREC mySAAIO_CONTREC4 = new CASASystem.SAAIO_CONTREC();
            CASASystem.SAAIO_COVEAD mySAAIO_COVEAD4 = new CASASystem.SAAIO_COVEAD();
            SAAIO_COVESER3 mySAAIO_COVESER34 = new SAAIO_COVESER3();
            SAAIO_COVETAP mySAAIO_COVETAP4 = new SAAIO_COVETAP();
            CASASystem.SAAIO_CTAGAR mySAAIO_CTAGAR4 = new CASASystem.SAAIO_CTAGAR();
            CASASystem.SAAIO_DESTIN mySAAIO_DESTIN4 = new CASASystem.SAAIO_DESTIN();
            SAAIO_DESTIN2 mySAAIO_DESTIN24 = new SAAIO_DESTIN2();
            CASASystem.SAAIO_DOCPAGO mySAAIO_DOCPAGO4 = new CASASystem.SAAIO_DOCPAGO();
            CASASystem.SAAIO_FACCAPT mySAAIO_FACCAPT4 = new CASASystem.SAAIO_FACCAPT();
            CASASystem.SAAIO_FACCAR mySAAIO_FACCAR4 = new CASASystem.SAAIO_FACCAR();
            CASASystem.SAAIO_FACCON mySAAIO_FACCON4 = new CASASystem.SAAIO_FACCON();
            SAAIO_FACPAR3 mySAAIO_FACPAR34 = new SAAIO_FACPAR3();
            SAAIO_FACTUR3 mySAAIO_FACTUR34 = new SAAIO_FACTUR3();
            CASASystem.SAAIO_FEA mySAAIO_FEA4 = new CASASystem.SAAIO_FEA();
            SAAIO_FRACAMZ2 mySAAIO_FRACAMZ24 = new SAAIO_FRACAMZ2();
            CASASystem.SAAIO_MONPED mySAAIO_MONPED4 = new CASASystem.SAAIO_MONPED();
            CASASystem.SAAIO_NOINCR mySAAIO_NOINCR4 = new CASASystem.SAAIO_NOINCR();
            CASASystem.SAAIO_PA2CONT mySAAIO_PA2CONT4 = new CASASystem.SAAIO_PA2CONT();
            CASASystem.SAAIO_PA2MER mySAAIO_PA2MER4 = new CASASystem.SAAIO_PA2MER();
            CASASystem.SAAIO_PA2REF mySAAIO_PA2REF4 = new CASASystem.SAAIO_PA2REF();
            CASASystem.SAAIO_PARCONS mySAAIO_PARCONS4 = new CASASystem.SAAIO_PARCONS();
            CASASystem.SAAIO_PARTID mySAAIO_PARTID4 = new CASASystem.SAAIO_PARTID();
            CASASystem.SAAIO_PEDIME2 mySAAIO_PEDIME24 = new CASASystem.SAAIO_PEDIME2();
            SAAIO_PROVED mySAAIO_PROVED4 = new SAAIO_PROVED();
            CASASystem.SAAIO_RECTI mySAAIO_RECTI4 = new CASASystem.SAAIO_RECTI();
            CASASystem.SAAIO_REGVAL mySAAIO_REGVAL4 = new CASASystem.SAAIO_REGVAL();
            CASASystem.SAAIO_VEHFRA mySAAIO_VEHFRA4 = new CASASystem.SAAIO_VEHFRA();
            CASASystem.SAGARO_ANALAB mySAGARO_ANALAB4 = new CASASystem.SAGARO_ANALAB();
            CASASystem.SAGARO_LOTES mySAGARO_LOTES4 = new CASASystem.SAGARO_LOTES();
            CASASystem.SAGARO_MERCA mySAGARO_MERCA4 = new CASASystem.SAGARO_MERCA();
            CASASystem.SAGARO_MUESTRA mySAGARO_MUESTRA4 = new CASASystem.SAGARO_MUESTRA();
            CASASystem.SAGARO_REFER mySAGARO_REFER4 = new CASASystem.SAGARO_REFER();
            CASASystem.SAGARO_SOLANA mySAGARO_SOLANA4 = new CASASystem.SAGARO_SOLANA();
            CASASystem.SAGARO_TRANSP mySAGARO_TRANSP4 = new CASASystem.SAGARO_TRANSP();
            // Row arrays are attached before the missing-key check, but nothing is serialized
            // until that check passes.
            myCTRAC_CLIENT4.renglon = myCTRAC_CLIENTRenglon;
            myCTRAC_DESTIN4.renglon = myCTRAC_DESTINRenglon;
            myCTRAC_PROVED4.renglon = myCTRAC_PROVEDRenglon;
            myCTRAC_TRANSP4.renglon = myCTRAC_TRANSPRenglon;
            myCTRAO_EMBAR24.renglon = myCTRAO_EMBAR2Renglon;
            myCTRAO_FACGUI4.renglon = myCTRAO_FACGUIRenglon;
            myCTRAO_LISREM4.renglon = myCTRAO_LISREMRenglon;
            mySAAIC_REPRES4.renglon = mySAAIC_REPRESRenglon;
            mySAAIO_CANDOS4.renglon = mySAAIO_CANDOSRenglon;
            mySAAIO_CONTEN4.renglon = mySAAIO_CONTENRenglon;
            mySAAIO_CONTFRA4.renglon = mySAAIO_CONTFRARenglon;
            mySAAIO_CONTPED4.renglon = mySAAIO_CONTPEDRenglon;
            mySAAIO_COVE4.renglon = mySAAIO_COVERenglon;
            mySAAIO_COVESER4.renglon = mySAAIO_COVESERRenglon;
            mySAAIO_DESCAR4.renglon = mySAAIO_DESCARRenglon;
            mySAAIO_FACPAR4.renglon = mySAAIO_FACPARRenglon;
            mySAAIO_FACTUR4.renglon = mySAAIO_FACTURRenglon;
            mySAAIO_FRACCI4.renglon = mySAAIO_FRACCIRenglon;
            mySAAIO_GUIAS4.renglon = mySAAIO_GUIASRenglon;
            mySAAIO_IDEFRA4.renglon = mySAAIO_IDEFRARenglon;
            mySAAIO_IDEPAR4.renglon = mySAAIO_IDEPARRenglon;
            mySAAIO_IDEPED4.renglon = mySAAIO_IDEPEDRenglon;
            mySAAIO_INCREM4.renglon = mySAAIO_INCREMRenglon;
            mySAAIO_PEDIME4.renglon = mySAAIO_PEDIMERenglon;
            mySAAIO_PERMIS4.renglon = mySAAIO_PERMISRenglon;
            mySAAIO_PERPAR4.renglon = mySAAIO_PERPARRenglon;
            mySAAIO_PREVAL4.renglon = mySAAIO_PREVALRenglon;
            mySAAIO_TRANSP4.renglon = mySAAIO_TRANSPRenglon;
            mySAAIO_PEDIME24.renglon = mySAAIO_PEDIME2Renglon;
            mySAAIO_FEA4.renglon = mySAAIO_FEARenglon;
            mySAAIO_DESTIN4.renglon = mySAAIO_DESTINRenglon;
            mySAAIO_CONTREC4.renglon = mySAAIO_CONTRECRenglon;
            mySAAIO_RECTI4.renglon = mySAAIO_RECTIRenglon;
            // The missing-key check runs only after all tables are mapped. One exception therefore
            // lists every distinct problem found among clients, destinations, suppliers, carriers,
            // representatives, incrementables and billing agents.
            if (!bValidQuery)
            {
                // The client counter is reused here as the current position in lisLog.
                iContColCTRAC_CLIENT = 0;
                string strMensaje = "";
                foreach (string valor in lisLog)
                {
                    // Entries are joined with HTML line breaks. The first gets a leading <br/> and
                    // a trailing comma, middle entries get a trailing comma, and the last gets
                    // none. Example with A, B, C: "<br/>A,<br/>B,<br/>C<br/>". With a single entry
                    // the first branch wins, which gives "<br/>A,<br/>".
                    if (iContColCTRAC_CLIENT == 0)
                    {
                        strMensaje = "<br/>" + strMensaje + valor + ",<br/>";
                    }
                    else if (iContColCTRAC_CLIENT == lisLog.Count - 1)
                    {
                        strMensaje = strMensaje + valor + "<br/>";
                    }
                    else
                    {
                        strMensaje = strMensaje + valor + ",<br/>";
                    }
                    iContColCTRAC_CLIENT += 1;
                }
                // The joined text fills the placeholder of the PedimentSinClaveCASA resource
                // through string.Format. No XML is produced on this path.
                throw new Exceptions.SupplyTrackValidationException(string.Format(Resources.SupplyTrack.PedimentSinClaveCASA, strMensaje));
            }

            IList<XmlDocument> lstXmlDoc = new List<XmlDocument>();
            // Slot 0 of the 76 is never assigned and stays null. Slots 1 to 75 each receive
            // exactly one document below.
            XmlDocument[] arrXmlDoc = new XmlDocument[76];
            // XMLCASA runs for every wrapper before any schema check. All documents are therefore
            // built even if the first validation later fails.
            XmlDocument xmlDocCTRAC_CLIENT = XMLObject.XMLCASA(myCTRAC_CLIENT4);
            XmlDocument xmlDocCTRAC_DESTIN = XMLObject.XMLCASA(myCTRAC_DESTIN4);
            XmlDocument xmlDocCTRAC_PROVED = XMLObject.XMLCASA(myCTRAC_PROVED4);
            XmlDocument xmlDocCTRAC_TRANSP = XMLObject.XMLCASA(myCTRAC_TRANSP4);
            XmlDocument xmlDocCTRAO_EMBAR2 = XMLObject.XMLCASA(myCTRAO_EMBAR24);
            XmlDocument xmlDocCTRAO_FACGUI = XMLObject.XMLCASA(myCTRAO_FACGUI4);
            XmlDocument xmlDocCTRAO_LISREM = XMLObject.XMLCASA(myCTRAO_LISREM4);
            XmlDocument xmlDocSAAIC_REPRES = XMLObject.XMLCASA(mySAAIC_REPRES4);
            XmlDocument xmlDocSAAIO_CANDOS = XMLObject.XMLCASA(mySAAIO_CANDOS4);
            XmlDocument xmlDocSAAIO_CONTEN = XMLObject.XMLCASA(mySAAIO_CONTEN4);
            XmlDocument xmlDocSAAIO_CONTFRA = XMLObject.XMLCASA(mySAAIO_CONTFRA4);
            XmlDocument xmlDocSAAIO_CONTPED = XMLObject.XMLCASA(mySAAIO_CONTPED4);
            XmlDocument xmlDocSAAIO_COVE = XMLObject.XMLCASA(mySAAIO_COVE4);
            XmlDocument xmlDocSAAIO_COVESER = XMLObject.XMLCASA(mySAAIO_COVESER4);
            XmlDocument xmlDocSAAIO_DESCAR = XMLObject.XMLCASA(mySAAIO_DESCAR4);
            XmlDocument xmlDocSAAIO_FACPAR = XMLObject.XMLCASA(mySAAIO_FACPAR4);
            XmlDocument xmlDocSAAIO_FACTUR = XMLObject.XMLCASA(mySAAIO_FACTUR4);
            XmlDocument xmlDocSAAIO_FRACCI = XMLObject.XMLCASA(mySAAIO_FRACCI4);
            XmlDocument xmlDocSAAIO_GUIAS = XMLObject.XMLCASA(mySAAIO_GUIAS4);
            XmlDocument xmlDocSAAIO_IDEFRA = XMLObject.XMLCASA(mySAAIO_IDEFRA4);
            XmlDocument xmlDocSAAIO_IDEPAR = XMLObject.XMLCASA(mySAAIO_IDEPAR4);
            XmlDocument xmlDocSAAIO_IDEPED = XMLObject.XMLCASA(mySAAIO_IDEPED4);
            XmlDocument xmlDocSAAIO_INCREM = XMLObject.XMLCASA(mySAAIO_INCREM4);
            XmlDocument xmlDocSAAIO_PEDIME = XMLObject.XMLCASA(mySAAIO_PEDIME4);
            XmlDocument xmlDocSAAIO_PERMIS = XMLObject.XMLCASA(mySAAIO_PERMIS4);
            XmlDocument xmlDocSAAIO_PERPAR = XMLObject.XMLCASA(mySAAIO_PERPAR4);
            XmlDocument xmlDocSAAIO_PREVAL = XMLObject.XMLCASA(mySAAIO_PREVAL4);
            XmlDocument xmlDocSAAIO_TRANSP = XMLObject.XMLCASA(mySAAIO_TRANSP4);
            // The empty wrappers are serialized in the same pass. Their documents go into the
            // result without validation.
            XmlDocument xmlDocCTRAC_CLISFIJ = XMLObject.XMLCASA(myCTRAC_CLISFIJ4);
            XmlDocument xmlDocCTRAO_GUILIS = XMLObject.XMLCASA(myCTRAO_GUILIS4);
            XmlDocument xmlDocCTRAO_RECOADU = XMLObject.XMLCASA(myCTRAO_RECOADU4);
            XmlDocument xmlDocPROFPO_DOCCER = XMLObject.XMLCASA(myPROFPO_DOCCER4);
            XmlDocument xmlDocPROFPO_FRACCI = XMLObject.XMLCASA(myPROFPO_FRACCI4);
            XmlDocument xmlDocPROFPO_REFER = XMLObject.XMLCASA(myPROFPO_REFER4);
            XmlDocument xmlDocPROFPO_TRANS = XMLObject.XMLCASA(myPROFPO_TRANS4);
            XmlDocument xmlDocSAAIO_303FRA = XMLObject.XMLCASA(mySAAIO_303FRA4);
            XmlDocument xmlDocSAAIO_303PRU = XMLObject.XMLCASA(mySAAIO_303PRU4);
            XmlDocument xmlDocSAAIO_303TLC = XMLObject.XMLCASA(mySAAIO_303TLC4);
            XmlDocument xmlDocSAAIO_AVIELECT = XMLObject.XMLCASA(mySAAIO_AVIELECT4);
            XmlDocument xmlDocSAAIO_CLIENT = XMLObject.XMLCASA(mySAAIO_CLIENT4);
            XmlDocument xmlDocSAAIO_COMPEN = XMLObject.XMLCASA(mySAAIO_COMPEN4);
            XmlDocument xmlDocSAAIO_CONTREC = XMLObject.XMLCASA(mySAAIO_CONTREC4);
            XmlDocument xmlDocSAAIO_COVEAD = XMLObject.XMLCASA(mySAAIO_COVEAD4);
            XmlDocument xmlDocSAAIO_COVESER3 = XMLObject.XMLCASA(mySAAIO_COVESER34);
            XmlDocument xmlDocSAAIO_COVETAP = XMLObject.XMLCASA(mySAAIO_COVETAP4);
            XmlDocument xmlDocSAAIO_CTAGAR = XMLObject.XMLCASA(mySAAIO_CTAGAR4);
            XmlDocument xmlDocSAAIO_DESTIN = XMLObject.XMLCASA(mySAAIO_DESTIN4);
            XmlDocument xmlDocSAAIO_DESTIN2 = XMLObject.XMLCASA(mySAAIO_DESTIN24);
            XmlDocument xmlDocSAAIO_DOCPAGO = XMLObject.XMLCASA(mySAAIO_DOCPAGO4);
            XmlDocument xmlDocSAAIO_FACCAPT = XMLObject.XMLCASA(mySAAIO_FACCAPT4);
            XmlDocument xmlDocSAAIO_FACCAR = XMLObject.XMLCASA(mySAAIO_FACCAR4);
            XmlDocument xmlDocSAAIO_FACCON = XMLObject.XMLCASA(mySAAIO_FACCON4);
            XmlDocument xmlDocSAAIO_FACPAR3 = XMLObject.XMLCASA(mySAAIO_FACPAR34);
            XmlDocument xmlDocSAAIO_FACTUR3 = XMLObject.XMLCASA(mySAAIO_FACTUR34);
            XmlDocument xmlDocSAAIO_FEA = XMLObject.XMLCASA(mySAAIO_FEA4);
            XmlDocument xmlDocSAAIO_FRACAMZ2 = XMLObject.XMLCASA(mySAAIO_FRACAMZ24);
            XmlDocument xmlDocSAAIO_MONPED = XMLObject.XMLCASA(mySAAIO_MONPED4);
            XmlDocument xmlDocSAAIO_NOINCR = XMLObject.XMLCASA(mySAAIO_NOINCR4);
            XmlDocument xmlDocSAAIO_PA2CONT = XMLObject.XMLCASA(mySAAIO_PA2CONT4);
            XmlDocument xmlDocSAAIO_PA2MER = XMLObject.XMLCASA(mySAAIO_PA2MER4);
            XmlDocument xmlDocSAAIO_PA2REF = XMLObject.XMLCASA(mySAAIO_PA2REF4);
            XmlDocument xmlDocSAAIO_PARCONS = XMLObject.XMLCASA(mySAAIO_PARCONS4);
            XmlDocument xmlDocSAAIO_PARTID = XMLObject.XMLCASA(mySAAIO_PARTID4);
            XmlDocument xmlDocSAAIO_PEDIME2 = XMLObject.XMLCASA(mySAAIO_PEDIME24);
            XmlDocument xmlDocSAAIO_PROVED = XMLObject.XMLCASA(mySAAIO_PROVED4);
            XmlDocument xmlDocSAAIO_RECTI = XMLObject.XMLCASA(mySAAIO_RECTI4);
            XmlDocument xmlDocSAAIO_REGVAL = XMLObject.XMLCASA(mySAAIO_REGVAL4);
            XmlDocument xmlDocSAAIO_VEHFRA = XMLObject.XMLCASA(mySAAIO_VEHFRA4);
            XmlDocument xmlDocSAGARO_ANALAB = XMLObject.XMLCASA(mySAGARO_ANALAB4);
            XmlDocument xmlDocSAGARO_LOTES = XMLObject.XMLCASA(mySAGARO_LOTES4);
            XmlDocument xmlDocSAGARO_MERCA = XMLObject.XMLCASA(mySAGARO_MERCA4);
            XmlDocument xmlDocSAGARO_MUESTRA = XMLObject.XMLCASA(mySAGARO_MUESTRA4);
            XmlDocument xmlDocSAGARO_REFER = XMLObject.XMLCASA(mySAGARO_REFER4);
            XmlDocument xmlDocSAGARO_SOLANA = XMLObject.XMLCASA(mySAGARO_SOLANA4);
            XmlDocument xmlDocSAGARO_TRANSP = XMLObject.XMLCASA(mySAGARO_TRANSP4);

            // Each ValidateXML call overwrites errors through its out parameter, so the list only
            // holds messages for the table being checked.
            List<string> errors = new List<string>();
            // Each schema path below is resolved through HttpContext.Current.Server.MapPath, so
            // the method needs an active ASP.NET request; outside a request HttpContext.Current is
            // null. The helper created here turns an error list into the text placed after the
            // table name in the exception.
            WebServiceExternalBLL wsbll = new WebServiceExternalBLL(me);
            //CTRAC_CLIENT
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/CTRAC_CLIENT.XSD"), xmlDocCTRAC_CLIENT, out errors))
            {
                // The two empty strings passed along with the error list are the only extra input
                // this helper gets here, and every block below calls it the same way.
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                // The first table that fails aborts the method. The message is the
                // XMLGenerationError text, the table name and the joined errors, and the tables
                // after it are never checked.
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " CTRAC_CLIENT: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocCTRAC_CLIENT);
            // Slot 1 holds the clients. A client with an empty CVE_IMP never reaches this point,
            // because the missing-key exception is thrown earlier.
            arrXmlDoc[1] = xmlDocCTRAC_CLIENT;
            //CTRAC_DESTIN
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/CTRAC_DESTIN.XSD"), xmlDocCTRAC_DESTIN, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " CTRAC_DESTIN: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocCTRAC_DESTIN);
            // Slot 2: the destination document is built from an array that can hold null entries
            // for filtered rows. The XSD check runs on whatever XMLCASA produced for them.
            arrXmlDoc[2] = xmlDocCTRAC_DESTIN;
            //CTRAC_PROVED
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/CTRAC_PROVED.XSD"), xmlDocCTRAC_PROVED, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " CTRAC_PROVED: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocCTRAC_PROVED);
            arrXmlDoc[3] = xmlDocCTRAC_PROVED;
            //CTRAC_TRANSP
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/CTRAC_TRANSP.XSD"), xmlDocCTRAC_TRANSP, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " CTRAC_TRANSP: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocCTRAC_TRANSP);
            // Slot 4 holds the CTRAC_TRANSP carriers. The SAAIO_TRANSP rows, a separate table, are
            // placed at slot 25.
            arrXmlDoc[4] = xmlDocCTRAC_TRANSP;
            //CTRAO_EMBAR2
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/CTRAO_EMBAR2.XSD"), xmlDocCTRAO_EMBAR2, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " CTRAO_EMBAR2: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocCTRAO_EMBAR2);
            arrXmlDoc[5] = xmlDocCTRAO_EMBAR2;
            //CTRAO_FACGUI
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/CTRAO_FACGUI.XSD"), xmlDocCTRAO_FACGUI, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " CTRAO_FACGUI: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocCTRAO_FACGUI);
            arrXmlDoc[6] = xmlDocCTRAO_FACGUI;
            //CTRAO_LISREM
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/CTRAO_LISREM.XSD"), xmlDocCTRAO_LISREM, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " CTRAO_LISREM: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocCTRAO_LISREM);
            arrXmlDoc[7] = xmlDocCTRAO_LISREM;
            //SAAIC_REPRES
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIC_REPRES.XSD"), xmlDocSAAIC_REPRES, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIC_REPRES: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIC_REPRES);
            arrXmlDoc[8] = xmlDocSAAIC_REPRES;
            //SAAIO_CANDOS
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_CANDOS.XSD"), xmlDocSAAIO_CANDOS, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_CANDOS: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_CANDOS);
            arrXmlDoc[9] = xmlDocSAAIO_CANDOS;
            //SAAIO_CONTEN
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_CONTEN.XSD"), xmlDocSAAIO_CONTEN, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_CONTEN: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_CONTEN);
            arrXmlDoc[10] = xmlDocSAAIO_CONTEN;
            //SAAIO_CONTFRA
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_CONTFRA.XSD"), xmlDocSAAIO_CONTFRA, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_CONTFRA: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_CONTFRA);
            arrXmlDoc[11] = xmlDocSAAIO_CONTFRA;
            //SAAIO_CONTPED
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_CONTPED.XSD"), xmlDocSAAIO_CONTPED, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_CONTPED: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_CONTPED);
            // Slot 12 carries the folded contribution rows: there are no IVA PRV rows, and the PRV
            // totals include the IVA amount.
            arrXmlDoc[12] = xmlDocSAAIO_CONTPED;
            //SAAIO_DESCAR
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_DESCAR.XSD"), xmlDocSAAIO_DESCAR, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_DESCAR: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_DESCAR);
            arrXmlDoc[13] = xmlDocSAAIO_DESCAR;
            //SAAIO_FACTUR
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_FACTUR.XSD"), xmlDocSAAIO_FACTUR, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_FACTUR: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_FACTUR);
            // Slot 14 can list an invoice more than once when a query returned it twice for one
            // id, because only the child queries were deduplicated.
            arrXmlDoc[14] = xmlDocSAAIO_FACTUR;
            //SAAIO_FRACCI
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_FRACCI.XSD"), xmlDocSAAIO_FRACCI, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_FRACCI: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_FRACCI);
            arrXmlDoc[15] = xmlDocSAAIO_FRACCI;
            //SAAIO_GUIAS
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_GUIAS.XSD"), xmlDocSAAIO_GUIAS, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_GUIAS: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_GUIAS);
            arrXmlDoc[16] = xmlDocSAAIO_GUIAS;
            //SAAIO_IDEFRA
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_IDEFRA.XSD"), xmlDocSAAIO_IDEFRA, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_IDEFRA: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_IDEFRA);
            arrXmlDoc[17] = xmlDocSAAIO_IDEFRA;
            //SAAIO_IDEPED
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_IDEPED.XSD"), xmlDocSAAIO_IDEPED, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_IDEPED: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_IDEPED);
            arrXmlDoc[18] = xmlDocSAAIO_IDEPED;
            //SAAIO_INCREM
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_INCREM.XSD"), xmlDocSAAIO_INCREM, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_INCREM: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_INCREM);
            arrXmlDoc[19] = xmlDocSAAIO_INCREM;
            //SAAIO_PEDIME
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_PEDIME.XSD"), xmlDocSAAIO_PEDIME, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_PEDIME: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_PEDIME);
            // Slot 20 has at most one row per id, and none for ids whose NUM_PEDI was empty.
            arrXmlDoc[20] = xmlDocSAAIO_PEDIME;
            //SAAIO_PERMIS
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_PERMIS.XSD"), xmlDocSAAIO_PERMIS, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_PERMIS: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_PERMIS);
            arrXmlDoc[21] = xmlDocSAAIO_PERMIS;
            //SAAIO_PERPAR
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_PERPAR.XSD"), xmlDocSAAIO_PERPAR, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_PERPAR: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_PERPAR);
            arrXmlDoc[22] = xmlDocSAAIO_PERPAR;
            //SAAIO_FACPAR
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_FACPAR.XSD"), xmlDocSAAIO_FACPAR, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_FACPAR: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_FACPAR);
            // Slots 1 to 28 follow the order of these validation blocks, not the order in which
            // the tables were gathered. FACPAR lands at 23, after PERPAR, and COVE, COVESER and
            // IDEPAR take 26 to 28.
            arrXmlDoc[23] = xmlDocSAAIO_FACPAR;
            //SAAIO_PREVAL
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_PREVAL.XSD"), xmlDocSAAIO_PREVAL, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_PREVAL: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_PREVAL);
            arrXmlDoc[24] = xmlDocSAAIO_PREVAL;
            //SAAIO_TRANSP
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_TRANSP.XSD"), xmlDocSAAIO_TRANSP, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_TRANSP: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_TRANSP);
            arrXmlDoc[25] = xmlDocSAAIO_TRANSP;
            //SAAIO_COVE
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_COVE.XSD"), xmlDocSAAIO_COVE, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_COVE: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_COVE);
            // Slot 26 holds COVE rows for every distinct invoice of every id, taken from the
            // per-invoice queries.
            arrXmlDoc[26] = xmlDocSAAIO_COVE;
            //SAAIO_COVESER
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_COVESER.XSD"), xmlDocSAAIO_COVESER, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_COVESER: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_COVESER);
            arrXmlDoc[27] = xmlDocSAAIO_COVESER;
            //SAAIO_IDEPAR
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_IDEPAR.XSD"), xmlDocSAAIO_IDEPAR, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_IDEPAR: " + strErrorsTexts);
            }
            lstXmlDoc.Add(xmlDocSAAIO_IDEPAR);
            arrXmlDoc[28] = xmlDocSAAIO_IDEPAR;
            //SAAIO_PEDIME2
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_PEDIME2.XSD"), xmlDocSAAIO_PEDIME2, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_PEDIME2: " + strErrorsTexts);
            }
            // From here on the validated documents leave the consecutive run: PEDIME2 takes 64,
            // FEA 55, SAAIO_DESTIN 47, CONTREC 42 and RECTI 66, in between the empty documents.
            arrXmlDoc[64] = xmlDocSAAIO_PEDIME2;
            //SAAIO_FEA
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_FEA.XSD"), xmlDocSAAIO_FEA, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_FEA: " + strErrorsTexts);
            }
            arrXmlDoc[55] = xmlDocSAAIO_FEA;
            //SAAIO_DESTIN
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_DESTIN.XSD"), xmlDocSAAIO_DESTIN, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_DESTIN: " + strErrorsTexts);
            }
            // SAAIO_DESTIN at slot 47 is a different table from CTRAC_DESTIN at slot 2, and it
            // gets no row filter.
            arrXmlDoc[47] = xmlDocSAAIO_DESTIN;
            //SAAIO_CONTREC
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_CONTREC.XSD"), xmlDocSAAIO_CONTREC, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_CONTREC: " + strErrorsTexts);
            }
            arrXmlDoc[42] = xmlDocSAAIO_CONTREC;
            //SAAIO_RECTI
            if (!XMLUtilities.ValidateXML(System.Web.HttpContext.Current.Server.MapPath("~/Servicios/V2/XSD/CASASystem/SAAIO_RECTI.XSD"), xmlDocSAAIO_RECTI, out errors))
            {
                string strErrorsTexts = wsbll.GenerateMessageFromListErrors(errors, "", "");
                throw new Exceptions.SupplyTrackValidationException(Resources.SupplyTrack.XMLGenerationError + " SAAIO_RECTI: " + strErrorsTexts);
            }
            arrXmlDoc[66] = xmlDocSAAIO_RECTI;
            // The slots from 29 to 75 not taken by the five validated tables above are filled with
            // the empty-wrapper documents, none of which is checked against a schema.
            arrXmlDoc[29] = xmlDocCTRAC_CLISFIJ;
            arrXmlDoc[30] = xmlDocCTRAO_GUILIS;
            arrXmlDoc[31] = xmlDocCTRAO_RECOADU;
            arrXmlDoc[32] = xmlDocPROFPO_DOCCER;
            arrXmlDoc[33] = xmlDocPROFPO_FRACCI;
            arrXmlDoc[34] = xmlDocPROFPO_REFER;
            arrXmlDoc[35] = xmlDocPROFPO_TRANS;
            arrXmlDoc[36] = xmlDocSAAIO_303FRA;
            arrXmlDoc[37] = xmlDocSAAIO_303PRU;
            arrXmlDoc[38] = xmlDocSAAIO_303TLC;
            arrXmlDoc[39] = xmlDocSAAIO_AVIELECT;
            arrXmlDoc[40] = xmlDocSAAIO_CLIENT;
            arrXmlDoc[41] = xmlDocSAAIO_COMPEN;
            arrXmlDoc[43] = xmlDocSAAIO_COVEAD;
            arrXmlDoc[44] = xmlDocSAAIO_COVESER3;
            arrXmlDoc[45] = xmlDocSAAIO_COVETAP;
            arrXmlDoc[46] = xmlDocSAAIO_CTAGAR;
            arrXmlDoc[48] = xmlDocSAAIO_DESTIN2;
            arrXmlDoc[49] = xmlDocSAAIO_DOCPAGO;
            arrXmlDoc[50] = xmlDocSAAIO_FACCAPT;
            arrXmlDoc[51] = xmlDocSAAIO_FACCAR;
            arrXmlDoc[52] = xmlDocSAAIO_FACCON;
            arrXmlDoc[53] = xmlDocSAAIO_FACPAR3;
            arrXmlDoc[54] = xmlDocSAAIO_FACTUR3;
            arrXmlDoc[56] = xmlDocSAAIO_FRACAMZ2;
            arrXmlDoc[57] = xmlDocSAAIO_MONPED;
            arrXmlDoc[58] = xmlDocSAAIO_NOINCR;
            arrXmlDoc[59] = xmlDocSAAIO_PA2CONT;
            arrXmlDoc[60] = xmlDocSAAIO_PA2MER;
            arrXmlDoc[61] = xmlDocSAAIO_PA2REF;
            arrXmlDoc[62] = xmlDocSAAIO_PARCONS;
            arrXmlDoc[63] = xmlDocSAAIO_PARTID;
            arrXmlDoc[65] = xmlDocSAAIO_PROVED;
            arrXmlDoc[67] = xmlDocSAAIO_REGVAL;
            arrXmlDoc[68] = xmlDocSAAIO_VEHFRA;
            arrXmlDoc[69] = xmlDocSAGARO_ANALAB;
            arrXmlDoc[70] = xmlDocSAGARO_LOTES;
            arrXmlDoc[71] = xmlDocSAGARO_MERCA;
            arrXmlDoc[72] = xmlDocSAGARO_MUESTRA;
            arrXmlDoc[73] = xmlDocSAGARO_REFER;
            arrXmlDoc[74] = xmlDocSAGARO_SOLANA;
            arrXmlDoc[75] = xmlDocSAGARO_TRANSP;

            // The caller receives all 76 slots. Slot 0 is null, and each table sits at the fixed
            // index assigned above, so moving an assignment changes what a caller finds at that
            // index.
            return arrXmlDoc;
        }
    }
}
