/*
 * Maps PartidasGLOSA rows to iBATIS.NET statements. The constructor names the inherited insert,
 * select and delete statements, and the two methods run selects with either a caller-given
 * PartidasGLOSA or one built from a company id and a date range.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PartidasGLOSADAL : GenericDAL<PartidasGLOSA, int, PartidasGLOSA>
    {
        public PartidasGLOSADAL()
        {
            this.insertString = "InsertPartidaGlosa";
            this.selectString = "SelectPartidasGLOSA";
            this.physicalDeleteString = "ClearPartidasGlosa";
            // Both physical-delete ids point to the same ClearPartidasGlosa statement, so either
            // inherited delete path runs it.
            this.physicalDeleteObjectString = "ClearPartidasGlosa";
        }

        public IList <PartidasGLOSA> SelectPrepedimentosST(PartidasGLOSA param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PartidasGLOSA>("SelectPrepedimentosST", param);
        }

        /// <summary>
        ///     The goal of this method is to get the list of all partidas glosa by companyID
        ///     Create on 14/08/2017
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public IList<PartidasGLOSA> SelectFromGLOSAByCompanyAndDates(int companyID, DateTime startDate, DateTime endDate)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // Packs the company id and date range into a new PartidasGLOSA; the statement id,
            // SelectPartidasGLOSAByCompanyAndDates, differs from the method name.
            return mapper.QueryForList<PartidasGLOSA>("SelectPartidasGLOSAByCompanyAndDates", new PartidasGLOSA
            {
                IdCompany = companyID,FechaInicial = startDate, FechaFinal = endDate
            });
        }
         }
}
