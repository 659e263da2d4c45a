/*
 * Reads record sets from the database through the IBatisNet data mapper, with one public method
 * per mapped row type, mostly keyed by an IdPedimento value. Each method first makes sure the
 * inherited mapper field holds a mapper, taking Mapper.Instance() on first use, then runs the SQL
 * map statement whose id is spelled exactly like the method name. Most methods take an Int32
 * IdPedimento; a few take a SAAIO_FACTUR row, so a caller can load invoices with
 * SelectRegisterSAAIO_FACTUR and then query per invoice, and a few take a SAAIO_IDEPEDFinder.
 * SelectRegisterSAAIO_PEDIME returns a single object; every other method returns a list.
 */
namespace SupplyTrack.DAL
{
    #region insert using references
    using SupplyTrack.Objects.EspejoCASA;
using System.Collections.Generic;
using System;
using Brimelor.Shared;
using IBatisNet.DataMapper;
    #endregion

    /// <summary>
    /// Data access class built on GenericDAL, closed over SAAIO_PEDIME and int; the methods here
    /// only use the mapper field they inherit from it. No method keeps state of its own between
    /// calls, so the methods can be called in any order and any number of times. The only ordering
    /// the signatures impose is that the SAAIO_FACTUR-keyed queries need a SAAIO_FACTUR instance
    /// first.
    /// </summary>
    public class EspejoCASADAL : GenericDAL<SAAIO_PEDIME, int, SAAIO_PEDIME>
    {
    
    /// <summary>
    /// Returns the CTRAC_CLIENT rows for the given IdPedimento. The Int32 is passed as the whole
    /// parameter object, so the mapped statement sees it as a single scalar value rather than as
    /// named properties.
    /// </summary>
    public IList<CTRAC_CLIENT> SelectRegisterCTRAC_CLIENT (Int32  IdPedimento)
        {
            // Lazy setup of the mapper. If this line were removed, a DAL whose mapper was never
            // set would throw a NullReferenceException on the query line below. Once the field is
            // set, later calls reuse that instance and skip Mapper.Instance().
            if(this.mapper == null) this.mapper = Mapper.Instance();
            // The statement id string must match an id in the SQL map configuration character for
            // character. A missing or misspelled id makes IBatisNet throw at call time rather than
            // at compile time. When no rows match, the result is an empty list, not null.
            return this.mapper.QueryForList<CTRAC_CLIENT>("SelectRegisterCTRAC_CLIENT" , IdPedimento );
           }
    
    public IList<CTRAC_CLISFIJ> SelectRegisterCTRAC_CLISFIJ (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            // Same pattern as the methods above: the key is passed straight through, and the
            // returned list is typed to CTRAC_CLISFIJ by the result mapping of the named
            // statement.
            return this.mapper.QueryForList<CTRAC_CLISFIJ>("SelectRegisterCTRAC_CLISFIJ" , IdPedimento );
           }
    
    public IList<CTRAC_DESTIN> SelectRegisterCTRAC_DESTIN (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<CTRAC_DESTIN>("SelectRegisterCTRAC_DESTIN" , IdPedimento );
           }
    
    public IList<CTRAC_PROVED> SelectRegisterCTRAC_PROVED (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            // Lookup by IdPedimento for CTRAC_PROVED rows. There is no validation of the key here:
            // zero or negative values go to the database unchanged and simply produce whatever
            // rows the SQL returns.
            return this.mapper.QueryForList<CTRAC_PROVED>("SelectRegisterCTRAC_PROVED" , IdPedimento );
           }
    
    public IList<CTRAC_TRANSP> SelectRegisterCTRAC_TRANSP (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<CTRAC_TRANSP>("SelectRegisterCTRAC_TRANSP" , IdPedimento );
           }
    
    public IList<CTRAO_EMBAR2> SelectRegisterCTRAO_EMBAR2 (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            // CTRAO_EMBAR2 has its own statement id. Renaming the method without renaming the
            // statement in the map, or the reverse, breaks the link only by convention, because
            // nothing in the code ties the two together.
            return this.mapper.QueryForList<CTRAO_EMBAR2>("SelectRegisterCTRAO_EMBAR2" , IdPedimento );
           }
    
    public IList<CTRAO_FACGUI> SelectRegisterCTRAO_FACGUI (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<CTRAO_FACGUI>("SelectRegisterCTRAO_FACGUI" , IdPedimento );
           }
    
    public IList<CTRAO_GUILIS> SelectRegisterCTRAO_GUILIS (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<CTRAO_GUILIS>("SelectRegisterCTRAO_GUILIS" , IdPedimento );
           }
    
    public IList<CTRAO_LISREM> SelectRegisterCTRAO_LISREM (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            // Returns CTRAO_LISREM rows for the IdPedimento. As in every list method here, the
            // list comes straight from the mapper and is not copied or filtered.
            return this.mapper.QueryForList<CTRAO_LISREM>("SelectRegisterCTRAO_LISREM" , IdPedimento );
           }
    
    public IList<CTRAO_RECOADU> SelectRegisterCTRAO_RECOADU (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<CTRAO_RECOADU>("SelectRegisterCTRAO_RECOADU" , IdPedimento );
           }
    
    public IList<PROFPO_DOCCER> SelectRegisterPROFPO_DOCCER (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            // Fetches PROFPO_DOCCER rows. The PROFPO_ methods follow the same shape as the CTRAC_
            // and CTRAO_ groups, differing only in the generic type argument and the statement id.
            return this.mapper.QueryForList<PROFPO_DOCCER>("SelectRegisterPROFPO_DOCCER" , IdPedimento );
           }
    
    public IList<PROFPO_FRACCI> SelectRegisterPROFPO_FRACCI (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<PROFPO_FRACCI>("SelectRegisterPROFPO_FRACCI" , IdPedimento );
           }
    
    public IList<PROFPO_REFER> SelectRegisterPROFPO_REFER (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<PROFPO_REFER>("SelectRegisterPROFPO_REFER" , IdPedimento );
           }
    
    public IList<PROFPO_TRANS> SelectRegisterPROFPO_TRANS (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<PROFPO_TRANS>("SelectRegisterPROFPO_TRANS" , IdPedimento );
           }
    
    public IList<SAAIC_REPRES> SelectRegisterSAAIC_REPRES (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            // SAAIC_REPRES rows keyed by IdPedimento. This is the only SAAIC_ query in this class;
            // the ones that follow are SAAIO_ statements.
            return this.mapper.QueryForList<SAAIC_REPRES>("SelectRegisterSAAIC_REPRES" , IdPedimento );
           }
    
    public IList<SAAIO_303FRA> SelectRegisterSAAIO_303FRA (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            // SAAIO_303FRA, SAAIO_303PRU and SAAIO_303TLC each have a separate statement even
            // though they share the 303 prefix. Each returns its own list, and nothing here
            // combines them.
            return this.mapper.QueryForList<SAAIO_303FRA>("SelectRegisterSAAIO_303FRA" , IdPedimento );
           }
    
    public IList<SAAIO_303PRU> SelectRegisterSAAIO_303PRU (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_303PRU>("SelectRegisterSAAIO_303PRU" , IdPedimento );
           }
    
    public IList<SAAIO_303TLC> SelectRegisterSAAIO_303TLC (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_303TLC>("SelectRegisterSAAIO_303TLC" , IdPedimento );
           }
    
    public IList<SAAIO_AVIELECT> SelectRegisterSAAIO_AVIELECT (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_AVIELECT>("SelectRegisterSAAIO_AVIELECT" , IdPedimento );
           }
    
    public IList<SAAIO_CANDOS> SelectRegisterSAAIO_CANDOS (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_CANDOS>("SelectRegisterSAAIO_CANDOS" , IdPedimento );
           }
    
    public IList<SAAIO_CLIENT> SelectRegisterSAAIO_CLIENT (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            // SAAIO_CLIENT is queried separately from CTRAC_CLIENT above. The two use different
            // statement ids and result types, so their rows are not merged here.
            return this.mapper.QueryForList<SAAIO_CLIENT>("SelectRegisterSAAIO_CLIENT" , IdPedimento );
           }
    
    public IList<SAAIO_COMPEN> SelectRegisterSAAIO_COMPEN (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_COMPEN>("SelectRegisterSAAIO_COMPEN" , IdPedimento );
           }
    
    public IList<SAAIO_CONTEN> SelectRegisterSAAIO_CONTEN (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_CONTEN>("SelectRegisterSAAIO_CONTEN" , IdPedimento );
           }
    
    public IList<SAAIO_CONTFRA> SelectRegisterSAAIO_CONTFRA (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_CONTFRA>("SelectRegisterSAAIO_CONTFRA" , IdPedimento );
           }
    
    public IList<SAAIO_CONTPED> SelectRegisterSAAIO_CONTPED (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_CONTPED>("SelectRegisterSAAIO_CONTPED" , IdPedimento );
           }
    
    public IList<SAAIO_CONTREC> SelectRegisterSAAIO_CONTREC (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_CONTREC>("SelectRegisterSAAIO_CONTREC" , IdPedimento );
           }
    
    /// <summary>
    /// Unlike the Int32 overloads, this query takes a SAAIO_FACTUR row as its parameter object. The
    /// mapped statement can then read that object's properties by name, so the properties the SQL
    /// reads must be populated. A typical source is a row returned by SelectRegisterSAAIO_FACTUR.
    /// </summary>
    public IList<SAAIO_COVE> SelectRegisterSAAIO_COVE (SAAIO_FACTUR  ObjSAAIO_FACTUR)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            // Passing the object rather than a scalar is what lets the statement filter on more
            // than one column. A null object is handed to the mapper unchanged, and the outcome
            // then depends on the statement's SQL.
            return this.mapper.QueryForList<SAAIO_COVE>("SelectRegisterSAAIO_COVE" , ObjSAAIO_FACTUR );
           }
    
    public IList<SAAIO_COVEAD> SelectRegisterSAAIO_COVEAD (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_COVEAD>("SelectRegisterSAAIO_COVEAD" , IdPedimento );
           }
    
    /// <summary>
    /// Another SAAIO_FACTUR-keyed query. Its results are per invoice, so a caller collecting data
    /// for a whole IdPedimento has to call it once for each SAAIO_FACTUR row and combine the lists
    /// itself.
    /// </summary>
    public IList<SAAIO_COVESER> SelectRegisterSAAIO_COVESER (SAAIO_FACTUR  ObjSAAIO_FACTUR)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_COVESER>("SelectRegisterSAAIO_COVESER" , ObjSAAIO_FACTUR );
           }
    
    /// <summary>
    /// SAAIO_COVESER3 takes a plain IdPedimento, unlike SAAIO_COVESER above. The two are therefore
    /// reached differently: one per invoice, the other per IdPedimento.
    /// </summary>
    public IList<SAAIO_COVESER3> SelectRegisterSAAIO_COVESER3 (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_COVESER3>("SelectRegisterSAAIO_COVESER3" , IdPedimento );
           }
    
    public IList<SAAIO_COVETAP> SelectRegisterSAAIO_COVETAP (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_COVETAP>("SelectRegisterSAAIO_COVETAP" , IdPedimento );
           }
    
    public IList<SAAIO_CTAGAR> SelectRegisterSAAIO_CTAGAR (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_CTAGAR>("SelectRegisterSAAIO_CTAGAR" , IdPedimento );
           }
    
    public IList<SAAIO_DESCAR> SelectRegisterSAAIO_DESCAR (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_DESCAR>("SelectRegisterSAAIO_DESCAR" , IdPedimento );
           }
    
    public IList<SAAIO_DESTIN> SelectRegisterSAAIO_DESTIN (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_DESTIN>("SelectRegisterSAAIO_DESTIN" , IdPedimento );
           }
    
    public IList<SAAIO_DESTIN2> SelectRegisterSAAIO_DESTIN2 (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_DESTIN2>("SelectRegisterSAAIO_DESTIN2" , IdPedimento );
           }
    
    public IList<SAAIO_DOCPAGO> SelectRegisterSAAIO_DOCPAGO (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_DOCPAGO>("SelectRegisterSAAIO_DOCPAGO" , IdPedimento );
           }
    
    public IList<SAAIO_FACCAPT> SelectRegisterSAAIO_FACCAPT (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_FACCAPT>("SelectRegisterSAAIO_FACCAPT" , IdPedimento );
           }
    
    public IList<SAAIO_FACCAR> SelectRegisterSAAIO_FACCAR (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_FACCAR>("SelectRegisterSAAIO_FACCAR" , IdPedimento );
           }
    
    public IList<SAAIO_FACCON> SelectRegisterSAAIO_FACCON (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_FACCON>("SelectRegisterSAAIO_FACCON" , IdPedimento );
           }
    
    /// <summary>
    /// SAAIO_FACPAR is looked up per SAAIO_FACTUR row, while SAAIO_FACPAR3 just below takes an
    /// IdPedimento. Check the signature before swapping one for the other.
    /// </summary>
    public IList<SAAIO_FACPAR> SelectRegisterSAAIO_FACPAR (SAAIO_FACTUR  ObjSAAIO_FACTUR)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_FACPAR>("SelectRegisterSAAIO_FACPAR" , ObjSAAIO_FACTUR );
           }
    
    public IList<SAAIO_FACPAR3> SelectRegisterSAAIO_FACPAR3 (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_FACPAR3>("SelectRegisterSAAIO_FACPAR3" , IdPedimento );
           }
    
    /// <summary>
    /// Source of the SAAIO_FACTUR instances that SelectRegisterSAAIO_COVE,
    /// SelectRegisterSAAIO_COVESER, SelectRegisterSAAIO_FACPAR and SelectRegisterSAAIO_IDEPAR take
    /// as their parameter. For example, if three rows come back, a caller wanting all SAAIO_FACPAR
    /// data makes three SelectRegisterSAAIO_FACPAR calls.
    /// </summary>
    public IList<SAAIO_FACTUR> SelectRegisterSAAIO_FACTUR (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_FACTUR>("SelectRegisterSAAIO_FACTUR" , IdPedimento );
           }
    
    public IList<SAAIO_FACTUR3> SelectRegisterSAAIO_FACTUR3 (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_FACTUR3>("SelectRegisterSAAIO_FACTUR3" , IdPedimento );
           }
    
    /// <summary>
    /// The parameter is named IdPedimento, but its type is SAAIO_IDEPEDFinder, so the statement
    /// receives an object and reads its properties, not a single integer. The same applies to
    /// SelectRegisterSAAIO_IDEPED and SelectRegisterSAAIO_PEDIME2.
    /// </summary>
    public IList<SAAIO_FEA> SelectRegisterSAAIO_FEA (SAAIO_IDEPEDFinder  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_FEA>("SelectRegisterSAAIO_FEA" , IdPedimento );
           }
    
    public IList<SAAIO_FRACAMZ2> SelectRegisterSAAIO_FRACAMZ2 (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_FRACAMZ2>("SelectRegisterSAAIO_FRACAMZ2" , IdPedimento );
           }
    
    public IList<SAAIO_FRACCI> SelectRegisterSAAIO_FRACCI (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_FRACCI>("SelectRegisterSAAIO_FRACCI" , IdPedimento );
           }
    
    public IList<SAAIO_GUIAS> SelectRegisterSAAIO_GUIAS (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_GUIAS>("SelectRegisterSAAIO_GUIAS" , IdPedimento );
           }
    
    public IList<SAAIO_IDEFRA> SelectRegisterSAAIO_IDEFRA (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_IDEFRA>("SelectRegisterSAAIO_IDEFRA" , IdPedimento );
           }
    
    /// <summary>
    /// Also per invoice. It takes the same SAAIO_FACTUR object as the COVE, COVESER and FACPAR
    /// queries, so one fetched invoice row can drive all four calls.
    /// </summary>
    public IList<SAAIO_IDEPAR> SelectRegisterSAAIO_IDEPAR (SAAIO_FACTUR  ObjSAAIO_FACTUR)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_IDEPAR>("SelectRegisterSAAIO_IDEPAR" , ObjSAAIO_FACTUR );
           }
    
    /// <summary>
    /// SAAIO_IDEPED rows are filtered through a SAAIO_IDEPEDFinder. Which of its properties the SQL
    /// uses is decided in the statement, not here.
    /// </summary>
    public IList<SAAIO_IDEPED> SelectRegisterSAAIO_IDEPED (SAAIO_IDEPEDFinder  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_IDEPED>("SelectRegisterSAAIO_IDEPED" , IdPedimento );
           }
    
    public IList<SAAIO_INCREM> SelectRegisterSAAIO_INCREM (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_INCREM>("SelectRegisterSAAIO_INCREM" , IdPedimento );
           }
    
    public IList<SAAIO_MONPED> SelectRegisterSAAIO_MONPED (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_MONPED>("SelectRegisterSAAIO_MONPED" , IdPedimento );
           }
    
    public IList<SAAIO_NOINCR> SelectRegisterSAAIO_NOINCR (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_NOINCR>("SelectRegisterSAAIO_NOINCR" , IdPedimento );
           }
    
    public IList<SAAIO_PA2CONT> SelectRegisterSAAIO_PA2CONT (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_PA2CONT>("SelectRegisterSAAIO_PA2CONT" , IdPedimento );
           }
    
    public IList<SAAIO_PA2MER> SelectRegisterSAAIO_PA2MER (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_PA2MER>("SelectRegisterSAAIO_PA2MER" , IdPedimento );
           }
    
    public IList<SAAIO_PA2REF> SelectRegisterSAAIO_PA2REF (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_PA2REF>("SelectRegisterSAAIO_PA2REF" , IdPedimento );
           }
    
    public IList<SAAIO_PARCONS> SelectRegisterSAAIO_PARCONS (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_PARCONS>("SelectRegisterSAAIO_PARCONS" , IdPedimento );
           }
    
    public IList<SAAIO_PARTID> SelectRegisterSAAIO_PARTID (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_PARTID>("SelectRegisterSAAIO_PARTID" , IdPedimento );
           }
    
    /// <summary>
    /// The only method that uses QueryForObject and returns SAAIO_PEDIME, the type GenericDAL is
    /// closed over. When no row matches, the mapper returns null, so callers must check the result
    /// before dereferencing it.
    /// </summary>
    public SAAIO_PEDIME SelectRegisterSAAIO_PEDIME (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForObject<SAAIO_PEDIME>("SelectRegisterSAAIO_PEDIME" , IdPedimento );
           }
    
    /// <summary>
    /// SAAIO_PEDIME2 is returned as a list and keyed by a SAAIO_IDEPEDFinder, whereas SAAIO_PEDIME
    /// above is keyed by Int32 and returns one object.
    /// </summary>
    public IList<SAAIO_PEDIME2> SelectRegisterSAAIO_PEDIME2 (SAAIO_IDEPEDFinder  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_PEDIME2>("SelectRegisterSAAIO_PEDIME2" , IdPedimento );
           }
    
    public IList<SAAIO_PERMIS> SelectRegisterSAAIO_PERMIS (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_PERMIS>("SelectRegisterSAAIO_PERMIS" , IdPedimento );
           }
    
    public IList<SAAIO_PERPAR> SelectRegisterSAAIO_PERPAR (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_PERPAR>("SelectRegisterSAAIO_PERPAR" , IdPedimento );
           }
    
    public IList<SAAIO_PREVAL> SelectRegisterSAAIO_PREVAL (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_PREVAL>("SelectRegisterSAAIO_PREVAL" , IdPedimento );
           }
    
    public IList<SAAIO_PROVED> SelectRegisterSAAIO_PROVED (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_PROVED>("SelectRegisterSAAIO_PROVED" , IdPedimento );
           }
    
    /// <summary>
    /// Returns SAAIO_RECTI rows for the IdPedimento. An empty list means the statement found no
    /// rows for that key.
    /// </summary>
    public IList<SAAIO_RECTI> SelectRegisterSAAIO_RECTI (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_RECTI>("SelectRegisterSAAIO_RECTI" , IdPedimento );
           }
    
    public IList<SAAIO_REGVAL> SelectRegisterSAAIO_REGVAL (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_REGVAL>("SelectRegisterSAAIO_REGVAL" , IdPedimento );
           }
    
    public IList<SAAIO_TRANSP> SelectRegisterSAAIO_TRANSP (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_TRANSP>("SelectRegisterSAAIO_TRANSP" , IdPedimento );
           }
    
    public IList<SAAIO_VEHFRA> SelectRegisterSAAIO_VEHFRA (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAAIO_VEHFRA>("SelectRegisterSAAIO_VEHFRA" , IdPedimento );
           }
    
    /// <summary>
    /// The SAGARO_ group that starts here works the same way: an Int32 IdPedimento goes in, and the
    /// list comes from the statement named after the method.
    /// </summary>
    public IList<SAGARO_ANALAB> SelectRegisterSAGARO_ANALAB (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAGARO_ANALAB>("SelectRegisterSAGARO_ANALAB" , IdPedimento );
           }
    
    public IList<SAGARO_LOTES> SelectRegisterSAGARO_LOTES (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAGARO_LOTES>("SelectRegisterSAGARO_LOTES" , IdPedimento );
           }
    
    public IList<SAGARO_MERCA> SelectRegisterSAGARO_MERCA (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAGARO_MERCA>("SelectRegisterSAGARO_MERCA" , IdPedimento );
           }
    
    public IList<SAGARO_MUESTRA> SelectRegisterSAGARO_MUESTRA (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAGARO_MUESTRA>("SelectRegisterSAGARO_MUESTRA" , IdPedimento );
           }
    
    public IList<SAGARO_REFER> SelectRegisterSAGARO_REFER (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAGARO_REFER>("SelectRegisterSAGARO_REFER" , IdPedimento );
           }
    
    public IList<SAGARO_SOLANA> SelectRegisterSAGARO_SOLANA (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAGARO_SOLANA>("SelectRegisterSAGARO_SOLANA" , IdPedimento );
           }
    
    /// <summary>
    /// Last query in the class. Adding a new row type means adding a method in this same shape plus
    /// a statement with the matching id in the SQL map; if the statement is missing, only the call
    /// fails.
    /// </summary>
    public IList<SAGARO_TRANSP> SelectRegisterSAGARO_TRANSP (Int32  IdPedimento)
        {
            if(this.mapper == null) this.mapper = Mapper.Instance();
            return this.mapper.QueryForList<SAGARO_TRANSP>("SelectRegisterSAGARO_TRANSP" , IdPedimento );
           }
    } // class ends here 
		
		
	 
	 
} // namespace ens here 
