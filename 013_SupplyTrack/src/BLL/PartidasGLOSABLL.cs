/*
 * Adds two GLOSA item queries to the generic business base. Each one creates a new
 * PartidasGLOSADAL, gives it this object's mapper and returns the DAL's list as is.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class PartidasGLOSABLL : GenericBLL<PartidasGLOSA, PartidasGLOSADAL, int, PartidasGLOSA>
    {
        public PartidasGLOSABLL(LoginInfo li) : base(li)
        {
        }

        public IList<PartidasGLOSA> SelectPrepedimentosST(PartidasGLOSA param)
        {
            PartidasGLOSADAL dal = new PartidasGLOSADAL();

            dal.Map = this.mapper;

            return dal.SelectPrepedimentosST(param);
        }

        public IList<PartidasGLOSA> SelectFromGLOSAByCompanyAndDates(int companyID, DateTime startDate, DateTime endDate)
        {
            PartidasGLOSADAL dal = new PartidasGLOSADAL();

            dal.Map = this.mapper;

            // The company id and both dates pass through unchecked, so any validation of them
            // rests with the DAL.
            return dal.SelectFromGLOSAByCompanyAndDates(companyID, startDate, endDate);
        }
    }
}
