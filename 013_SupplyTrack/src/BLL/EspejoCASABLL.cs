/*
 * Serves as a business-layer facade over EspejoCASADAL for the records tied to one prepedimento,
 * plus a helper that names the generated zip file. Each select method creates a new EspejoCASADAL,
 * passes the caller's key through unchanged and returns whatever the DAL returns, with no
 * filtering, caching or validation. No state is shared between calls, so the methods can be called
 * in any order. Only the file-name helper uses the inherited Ctx, which it hands to
 * EspejoCASAConsecutiveBLL to obtain the number embedded in the name.
 */
#region Using Directives
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;
using System.Collections.Generic;

using SupplyTrack.DAL;
using SupplyTrack.Objects.EspejoCASA;


#endregion

namespace SupplyTrack.BLL
{
    public partial class EspejoCASABLL : GenericBLL<SAAIO_PEDIME, EspejoCASADAL, Int32, SAAIO_PEDIME>
    {
        /// <summary>
        /// Every SAAIO and SAGARO select method below follows this pattern: the id is forwarded as
        /// is, so a missing id or an empty result is handled entirely by the DAL, and any exception
        /// it throws reaches the caller.
        /// </summary>
        public IList<SAAIO_INCREM> SelectRegisterSAAIO_INCREM(Int32 IdPrepedimento)
        {
            // A new DAL instance is created on every call rather than kept in a field, so no
            // connection or state is carried from one select to the next.
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_INCREM(IdPrepedimento);
        }

        public IList<SAAIO_MONPED> SelectRegisterSAAIO_MONPED(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_MONPED(IdPrepedimento);
        }

        public IList<SAAIO_NOINCR> SelectRegisterSAAIO_NOINCR(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_NOINCR(IdPrepedimento);
        }

        public IList<SAAIO_PA2CONT> SelectRegisterSAAIO_PA2CONT(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_PA2CONT(IdPrepedimento); 
        }

        public IList<SAAIO_PA2MER> SelectRegisterSAAIO_PA2MER(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_PA2MER( IdPrepedimento);            
        }

        public IList<SAAIO_PA2REF> SelectRegisterSAAIO_PA2REF(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_PA2REF( IdPrepedimento);             
        }

        public IList<SAAIO_PARCONS> SelectRegisterSAAIO_PARCONS(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_PARCONS(IdPrepedimento);            
        }

        public IList<SAAIO_PARTID> SelectRegisterSAAIO_PARTID(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_PARTID(IdPrepedimento);             
        }

        /// <summary>
        /// Unlike its neighbours, this method returns a single SAAIO_PEDIME rather than a list.
        /// Whether the DAL returns null when no row matches is decided by the DAL, so callers
        /// should not assume a non-null result.
        /// </summary>
        public SAAIO_PEDIME SelectRegisterSAAIO_PEDIME(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_PEDIME(IdPrepedimento);             
        }

        /// <summary>
        /// The argument is an SAAIO_IDEPEDFinder object rather than an Int32, even though the
        /// parameter keeps the IdPrepedimento name. Whatever criteria the finder carries go
        /// straight to the DAL.
        /// </summary>
        public IList<SAAIO_PEDIME2> SelectRegisterSAAIO_PEDIME2(SAAIO_IDEPEDFinder IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_PEDIME2(IdPrepedimento);             
        }

        public IList<SAAIO_PERMIS> SelectRegisterSAAIO_PERMIS(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_PERMIS(IdPrepedimento);             
        }

        public IList<SAAIO_PERPAR> SelectRegisterSAAIO_PERPAR(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_PERPAR(IdPrepedimento);             
        }

        public IList<SAAIO_PREVAL> SelectRegisterSAAIO_PREVAL(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_PREVAL(IdPrepedimento);             
        }

        public IList<SAAIO_PROVED> SelectRegisterSAAIO_PROVED(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_PROVED(IdPrepedimento);            
        }

        public IList<SAAIO_RECTI> SelectRegisterSAAIO_RECTI(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_RECTI(IdPrepedimento);            
        }

        public IList<SAAIO_REGVAL> SelectRegisterSAAIO_REGVAL(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_REGVAL(IdPrepedimento);            
        }

        public IList<SAAIO_TRANSP> SelectRegisterSAAIO_TRANSP(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_TRANSP(IdPrepedimento);            
        }

        public IList<SAAIO_VEHFRA> SelectRegisterSAAIO_VEHFRA(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAAIO_VEHFRA(IdPrepedimento);             
        }



        /// <summary>
        /// The SAGARO_ methods use the same forwarding pattern with the same Int32 key as the
        /// SAAIO_ methods above.
        /// </summary>
        public IList<SAGARO_ANALAB> SelectRegisterSAGARO_ANALAB(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAGARO_ANALAB(IdPrepedimento);            
        }

        public IList<SAGARO_LOTES> SelectRegisterSAGARO_LOTES(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAGARO_LOTES(IdPrepedimento);             
        }

        public IList<SAGARO_MERCA> SelectRegisterSAGARO_MERCA(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAGARO_MERCA(IdPrepedimento);             
        }

        public IList<SAGARO_MUESTRA> SelectRegisterSAGARO_MUESTRA(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAGARO_MUESTRA(IdPrepedimento);             
        }

        public IList<SAGARO_REFER> SelectRegisterSAGARO_REFER(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAGARO_REFER(IdPrepedimento);             
        }

        public IList<SAGARO_SOLANA> SelectRegisterSAGARO_SOLANA(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAGARO_SOLANA(IdPrepedimento);             
        }

        public IList<SAGARO_TRANSP> SelectRegisterSAGARO_TRANSP(Int32 IdPrepedimento)
        {
            EspejoCASADAL lObjFactory = new EspejoCASADAL();
            return lObjFactory.SelectRegisterSAGARO_TRANSP(IdPrepedimento);             
        }

        /// <summary>
        /// The name is built as the prefix "Esp", then the consecutive number padded to at least
        /// four digits, then the ".zip" extension. For example, 7 gives "Esp0007.zip" and 12345
        /// gives "Esp12345.zip".
        /// </summary>
        public string GenerateNameForEspejoCASAFile()
        {
            StringBuilder lStrName = new StringBuilder(); 
                       
            lStrName.Append("Esp");

            // This is the only place in the class that uses Ctx. It passes this object's context
            // to the consecutive BLL, so the number is read through the same context as the
            // caller.
            EspejoCASAConsecutiveBLL lObjEspejoCASAConsecutiveBLL= new EspejoCASAConsecutiveBLL(Ctx);

            // The custom format "0000" pads with leading zeros to a minimum of four digits but
            // never truncates. A negative value would keep its sign, so -3 would become "-0003".
            lStrName.Append(lObjEspejoCASAConsecutiveBLL.GetConsecutiveNumberEspejoCASAFile().ToString("0000"));                        

            lStrName.Append(".zip");

            return lStrName.ToString(); 
        } 

        
    }
}
