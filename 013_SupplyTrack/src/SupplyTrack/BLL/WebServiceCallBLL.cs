/*
 * Inserts a web-service call record through the DAL, writes the returned id back onto the argument
 * and then returns that id. A fresh DAL is created for each call without this class's mapper, and
 * any failure is rethrown as a plain Exception carrying only the original message.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using IBatisNet.DataMapper;
using Brimelor.Shared;
using BrimelorD.Logic;
using SupplyTrack.Exceptions;


namespace SupplyTrack.BLL
{
    public class WebServiceCallBLL : GenericBLL<WebServiceCall, WebServiceCallDAL, int, WebServiceCall>
    {
        public WebServiceCallBLL(LoginInfo li)
            : base(li)
        { }

        public int InsertWebServiceCall(WebServiceCall Param)
        {
            WebServiceCallDAL myDAL = new WebServiceCallDAL();

            try
            {
                int val = myDAL.InsertWebServiceCall(Param);
                Param.IdWebServiceCall = val;
                return val;
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:BLL; Class: WebServiceCall; Method: InsertWebServiceCall; Error: " + ex.Message);
            }

        }
    }
}
