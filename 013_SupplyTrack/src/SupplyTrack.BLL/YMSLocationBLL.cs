/*
 * Maintains a tree of yard locations. Each entry is tied to a location record and may have a
 * parent yard location, and its STCode holds the full path of codes from the root down, joined by
 * " / ". LoadXML turns a yard reception XML node into an entry: it resolves or creates the company
 * and the location, processes the parent recursively, then inserts or updates the entry, logging
 * failures and flagging them on the shared WSTransferParam instead of throwing. Insert, Update and
 * CreateCopy write through private helpers that reject a duplicate IdLocation and STCode pair.
 * Those three methods and Delete each run in one transaction on the shared mapper, so a cascade
 * over child entries commits or rolls back as a whole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.IBLL;
using SupplyTrack.Exceptions;
using Altova.Types;
using XmlV2Class.WMS_Reception_Item;
using System.Xml;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// YMS Location BLL
    /// </summary>
    public class YMSLocationBLL : GenericBLL<YMSLocation, YMSLocationDAL, int, YMSLocationFinder>
    {
        #region *** Constructors ***
        public YMSLocationBLL(LoginInfo info) : base(info)
        {            
        }
        #endregion

        /// <summary>
        /// Load the XML Node YardLocation for insert or Update a YMSLocation
        /// </summary>
        /// <param name="nodeYardLocation">Node YardLocation</param>
        /// <param name="idLogWebService">Id logWebService</param>
        /// <param name="wsTransferParam">WSTransferParam class</param>
        /// <param name="objLog">Log with the Custom Messages</param> 
        /// <returns>The result of the operation</returns>
        public ResultObjects LoadXML(System.Xml.XmlNode nodeYardLocation, int idLogWebService, WSTransferParam wsTransferParam, Log objLog)
        {
            // Wrapping the raw node gives typed access to its children. The Exists checks below
            // mark which of those children are optional.
            XmlV2Class.Yard_Reception.YardLocation xEntry = new XmlV2Class.Yard_Reception.YardLocation(nodeYardLocation);
            ResultObjects rObj = new ResultObjects();
            ResultObjects result = new ResultObjects();
            SupplyTrack.Objects.YMSLocation ymsLocation = new SupplyTrack.Objects.YMSLocation();

            string culture = string.Empty;
            // statusResult records a failure within this call, while wsTransferParam.ErrorFlag is
            // shared with the caller and with the recursive calls for parents. Either one being
            // true skips every later step, so a flag already set by earlier processing also stops
            // this entry.
            bool statusResult = false;

            try
            {
                // STCode starts out as the bare code. The lookup finder below matches on that bare
                // value, while the public Insert and Update rebuild STCode as the full path.
                ymsLocation.Code = xEntry.Code.Value;                
                if (xEntry.ERPCode.Exists()) ymsLocation.ERPCode = xEntry.ERPCode.Value ;
                if (xEntry.Description2.Exists)
                {
				    ymsLocation.Description = xEntry.Description2.First.Value;
                }
                ymsLocation.CanRecive = xEntry.CanReceive.Value;
                if (xEntry.Code.Exists()) ymsLocation.STCode = xEntry.Code.Value;

                /// Validate the company
                string companynumber = xEntry.Location2.First.Company.First.CompanyNumber.Value;
                int idCompany = -1;
                /// Validate the IdCompany
                idCompany = WebServiceValidation.ValidCompany(companynumber);

                // A result of -1 from ValidCompany is treated as an unknown company number. Only
                // then is creation attempted, and only for a company type that Definedtype maps to
                // 'C'; any other type is logged as an error.
                if (idCompany == -1)
                {
                    string companyType = xEntry.Location2.First.Company.First.Type2.First.Value;
                    char type = new EntidadBLL(li).Definedtype(companyType);
                    if (type == 'C')
                    {
                        //call to a method to get a returning value (EntityBLL) 
                        result = new EntidadBLL(li).LoadXMLNodo(xEntry.Location2.First.Company.First.Node, li, idLogWebService, string.Empty, wsTransferParam);
                        if (result != null && result.IdObject != -1)
                        {
                            // Save the Id of the Company
                            idCompany = rObj.IdObject;
                        }
                        else
                        {
                            string strError = Resources.SupplyTrack.Company + " " + xEntry.Location2.First.Company.First.CompanyNumber.Value + " " + Resources.SupplyTrack.No + " " + Resources.SupplyTrack.Created;

                            // Each failure appends its message to the caller's log. It is also
                            // registered against the web service log entry when idLogWebService is
                            // positive, tagged with the yard code.
                            objLog.LogText.Append().Value = strError;
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLog(
                                            li,
                                            idLogWebService,
                                            xEntry.Location2.First.Company.First.Node,
                                            strError, "YMS: " + ymsLocation.Code);

                            statusResult = true;
                            /// Mark the Error Flag property equalt to true for indicate that there is
                            /// error to create this transfer because is not possible
                            /// to create the Company
                            wsTransferParam.ErrorFlag = true;
                        }
                    }
                    else
                    {
                        // The resource text contains the #COMPANYNUMBER# and #COMPANYTYPE#
                        // placeholders, which are replaced with the values from the XML node.
                        string strError = Resources.LogMessages.Error_CompanyType.Replace("#COMPANYNUMBER#", xEntry.Location2.First.Company.First.CompanyNumber.Value).
                                                                                 Replace("#COMPANYTYPE#", xEntry.Location2.First.Company.First.Type2.First.Value);
                        objLog.LogText.Append().Value = strError;
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(
                                        li,
                                        idLogWebService,
                                        xEntry.Location2.First.Company.First.Node,
                                        strError, "YMS: " + ymsLocation.Code);

                        wsTransferParam.ErrorFlag = true;
                        statusResult = true;
                    }
                }
                                
                /// Load the XML Node Location and contact(Company) to create the Location
                if (!statusResult && !wsTransferParam.ErrorFlag)
                {
                    XmlNode nodeUicacion = xEntry.Location2.First.Location2.First.Node;
                    XmlNode nodeCompany = xEntry.Location2.First.Company.First.Node;
                    // The location node and the company node are passed together. A null result or
                    // an IdObject of -1 means the location could not be resolved, and the yard
                    // entry is not saved.
                    result = new ServiceQuoteBLL(li).LoadNodeXMLUicacion(nodeUicacion, nodeCompany, string.Empty, li, idLogWebService);
                    if (result != null && result.IdObject != -1)
                    {
                        ymsLocation.IdLocation = result.IdObject;
                    }
                    else
                    {
                        string strError = Resources.SupplyTrack.LocationNo + " " + xEntry.Location2.First.Location2.First.LocationNumber.Value + " " + Resources.SupplyTrack.No + " " + Resources.SupplyTrack.Created;

                        objLog.LogText.Append().Value = strError;
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(
                                        li,
                                        idLogWebService,
                                        xEntry.Location2.First.Location2.First.Node,
                                        strError, "YMS: " + ymsLocation.Code);
                        statusResult = true;
                        /// Mark the Error Flag property equalt to true for indicate that there is
                        /// error to create this transfer because is not possible
                        /// to create the Location
                        wsTransferParam.ErrorFlag = true;
                    }
                }

                /// Load the XML Node ParentYardloaction
                if (!statusResult && !wsTransferParam.ErrorFlag && xEntry.ParentYardLocation.Exists)
                {
                    // The parent runs through this same method first, so a chain of parents is
                    // stored from the root down before the child. That lets Insert read the
                    // parent's STCode when it builds the child's path. Success here requires a
                    // positive id, which is stricter than the -1 test used for the location.
                    result = LoadXML(xEntry.ParentYardLocation.First.Node, idLogWebService, wsTransferParam, objLog);
                    if (result != null && result.IdObject > 0)
                    {
                        ymsLocation.IdYMSLocationP = result.IdObject;
                    }
                    else
                    {
                        string strError = "Parent " + Resources.SupplyTrack.LocationNo + " " + xEntry.ParentYardLocation.First.Location2.First.Location2.First.LocationNumber.Value + " " + Resources.SupplyTrack.No + " " + Resources.SupplyTrack.Created;

                        objLog.LogText.Append().Value = strError;
                        if (idLogWebService > 0)
                            WebServiceClass.RegisterLog(
                                        li,
                                        idLogWebService,
                                        xEntry.ParentYardLocation.First.Node,
                                        strError, "YMS: " + ymsLocation.Code);
                        statusResult = true;
                        /// Mark the Error Flag property equalt to true for indicate that there is
                        /// error to create this transfer because is not possible
                        /// to create the parent yard location
                        wsTransferParam.ErrorFlag = true;
                    }
                }

                /// Insert or Update the YMSLocation
                if (!statusResult && !wsTransferParam.ErrorFlag)
                {
                    // An existing entry is matched on bare code, CanReceive and location. With no
                    // match, the public Insert validates, builds the path STCode and commits its
                    // own transaction; otherwise the found id is copied in and the public Update
                    // runs.
                    YMSLocationFinder ymslocationfinder = new YMSLocationFinder()
                    {
                        STCode = ymsLocation.STCode,
                        CanReceive = ymsLocation.CanRecive,
                        IdLocation = ymsLocation.IdLocation,
                    };

                    IList<YMSLocation> ymslocation = Select(ymslocationfinder);
                    if (ymslocation.Count == 0)
                    {
                        //insert
                        ymsLocation.IdYMSLocation = this.Insert(ymsLocation);
                    }
                    else
                    {
                        //update
                        ymsLocation.IdYMSLocation = ymslocation[0].IdYMSLocation;
                        this.Update(ymsLocation);
                    }
                }

                // When any step failed, nothing was saved and IdYMSLocation is still the value the
                // object was constructed with, not an id produced by this call.
                rObj.IdObject = ymsLocation.IdYMSLocation;

                return rObj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Validates YMSLocation
        /// </summary>
        /// <param name="YMSLocation">Information to validate</param>
        private void ValidateYMSLocation(YMSLocation ymsLocation)
        {
            // Runs before any database work in both public inserts and in Update. The private
            // helpers do not call it, so rows written by CreateCopy and UpdateChildCodes get only
            // the duplicate check.
            if (ymsLocation.IdLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL139");
            }
            if (ymsLocation.Code == string.Empty)
            {
                throw new SupplyTrackValidationException("1BLL140");
            }
            if (ymsLocation.Description == string.Empty)
            {
                throw new SupplyTrackValidationException("1BLL141");
            }
        }

        /// <summary>
        /// Insert YMSLocation
        /// </summary>
        /// <param name="YMSLocation">YMSLocation</param>
        /// <returns>Result</returns>
        public override int Insert(YMSLocation ymsLocation)
        {
            ValidateYMSLocation(ymsLocation);

            string stCodeP = string.Empty;
            YMSLocation ymsLocationP = new YMSLocation();
            // A parent id of zero or less marks a root entry, whose STCode is its bare code.
            // Otherwise the parent must exist, or 1BLL180 is thrown.
            if (ymsLocation.IdYMSLocationP > 0)
            {
                ymsLocationP = Select(ymsLocation.IdYMSLocationP);
                if (ymsLocationP == null)
                {
                    throw new SupplyTrackValidationException("1BLL180");
                }
                stCodeP = ymsLocationP.STCode + " / ";                
            }

            // Example: a parent with STCode "YARD / ROW1" and a Code of "A" gives the STCode "YARD
            // / ROW1 / A".
            ymsLocation.STCode = stCodeP + ymsLocation.Code;

            int result = -1;
            YMSLocationDAL ymsLocationDAL = new YMSLocationDAL();
            #region *** Transaction ***
            // The DAL must share the mapper so that its statements run inside the transaction
            // begun below.
            ymsLocationDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                result = Insert(ymsLocationDAL, ymsLocation);

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Any failure, including a duplicate reported by the helper, rolls back before the
                // exception is rethrown.
                mapper.RollBackTransaction();
                throw ex;
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Insert YMSLocation
        /// </summary>
        /// <param name="ymsLocationDAL">YMSLocationDAL</param>
        /// <param name="YMSLocation">YMSLocation</param>
        /// <returns>Result</returns>
        private int Insert(YMSLocationDAL ymsLocationDAL, YMSLocation ymsLocation)
        {
            // Duplicates are judged on the pair of location and full path, so the same path under
            // a different location is allowed.
            YMSLocationFinder ymsLocationFinder = new YMSLocationFinder()
            {
                IdLocation = ymsLocation.IdLocation,
                STCode = ymsLocation.STCode,
            };
            IList<YMSLocation> YMSLocationCollection = this.Select(ymsLocationDAL, ymsLocationFinder);
            if (YMSLocationCollection.Count > 0)
            {
                throw new SupplyTrackValidationException("1BLL144");
            }

            int result = -1;
            try
            {
                result = ymsLocationDAL.Insert(ymsLocation);
            }
            catch (Exception ex)
            {
                // DAL failures are rewrapped in a plain Exception that carries only the original
                // message text.
                throw new Exception("Error - Tier:DAL; Location:YMSLocationBLL.cs; Class:YMSLocationDAL; Method:Insert;\n" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Insert new YMSLocation
        /// </summary>
        /// <param name="ymsLocation">YMSLocation</param>        
        /// <param name="initialSuffix">Initial suffix</param>
        /// <param name="endSuffix">End suffix</param>
        /// <returns>YMSLocation ID</returns>
        public int Insert(YMSLocation ymsLocation, int initialSuffix, int endSuffix)
        {
            ValidateYMSLocation(ymsLocation);
            // A starting suffix below 1 means no range: both bounds become -1 and one entry is
            // inserted under its own code. With a range, endSuffix must be at least initialSuffix,
            // so a range of 3 to 3 inserts exactly one entry.
            if (initialSuffix < 1)
            {
                initialSuffix = -1;
                endSuffix = -1;
            }
            else
            {
                if (endSuffix < initialSuffix)
                {
                    throw new SupplyTrackValidationException("1BLL142");
                }
            }

            string stCodeP = string.Empty;
            YMSLocation ymsLocationP = new YMSLocation();
            if (ymsLocation.IdYMSLocationP > 0)
            {
                ymsLocationP = Select(ymsLocation.IdYMSLocationP);
                if (ymsLocationP == null)
                {
                    throw new SupplyTrackValidationException("1BLL180");
                }
                stCodeP = ymsLocationP.STCode + " / ";
            }

            int result = -1;
            YMSLocationDAL ymsLocationDAL = new YMSLocationDAL();
            #region *** Transaction ***
            ymsLocationDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();

                if (initialSuffix < 1)
                {
                    ymsLocation.STCode = stCodeP + ymsLocation.Code;
                    result = Insert(ymsLocationDAL, ymsLocation);
                }
                else
                {
                    // The base code is kept aside because Code is overwritten on each pass of the
                    // loop.
                    string ymsLocationCode = ymsLocation.Code;
                    // Example: Code "DOCK" with suffixes 1 to 3 inserts DOCK1, DOCK2 and DOCK3 in
                    // one transaction, so a duplicate on DOCK2 also undoes DOCK1. The same object
                    // is reused, so afterwards its Code is the last generated code and result
                    // holds the last inserted id.
                    for (int i = initialSuffix; i <= endSuffix; i++)
                    {
                        ymsLocation.Code = ymsLocationCode + i.ToString();
                        ymsLocation.STCode = stCodeP + ymsLocation.Code;
                        result = Insert(ymsLocationDAL, ymsLocation);
                    }
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                // Application exceptions are rethrown unchanged after a rollback, which happens
                // only if a session was started.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Any other exception is wrapped with the connection, the login and the current
                // request URL, which is read from HttpContext.Current.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            #endregion

            return result;
        }

        /// <summary>
        /// Create YMSLocation copy
        /// </summary>
        /// <param name="idYMSLocation">Id of the YMSLocation to be copied</param>        
        public void CreateCopy(int idYMSLocation)
        {
            // The entry is read as stored and is then modified in place to become the copy.
            YMSLocation ymsLocation = Select(idYMSLocation);
            string stCodeP = string.Empty;
            YMSLocation ymsLocationP = new YMSLocation();
            if (ymsLocation.IdYMSLocationP > 0)
            {
                ymsLocationP = Select(ymsLocation.IdYMSLocationP);
                if (ymsLocationP == null)
                {
                    throw new SupplyTrackValidationException("1BLL180");
                }
                stCodeP = ymsLocationP.STCode + " / ";
            }

            YMSLocationFinder ymsLocationFinder = new YMSLocationFinder();
            // copyNumber is raised before the first check, so suffixes start at _2. If Code "A"
            // already has a copy "A_2", the loop tries "_3" next and uses it when it is free.
            int copyNumber = 1;
            bool flag = true;
            while (flag)
            {
                copyNumber++;
                ymsLocationFinder.STCode = stCodeP + ymsLocation.Code + "_" + copyNumber.ToString();                
                // The probe uses the public Select outside the transaction, and only STCode is set
                // on it.
                flag = Select(ymsLocationFinder).Count > 0;
            }
            ymsLocation.Code = ymsLocation.Code + "_" + copyNumber.ToString();
            ymsLocation.STCode = stCodeP + ymsLocation.Code;

            YMSLocationDAL ymsLocationDAL = new YMSLocationDAL();
            #region *** Transaction ***
            ymsLocationDAL.Map = mapper;
            ymsLocationFinder = new YMSLocationFinder();
            try
            {
                mapper.BeginTransaction();
                // The copy keeps the original's parent and location. After this call its
                // IdYMSLocation holds the new id, which the child copies then use as their parent.
                ymsLocation.IdYMSLocation = Insert(ymsLocationDAL, ymsLocation);

                // Children are looked up by the id that was passed in, because the object's own id
                // now refers to the copy.
                ymsLocationFinder.IdYMSLocationP = idYMSLocation;
                IList<YMSLocation> YMSLocationCollection = Select(ymsLocationDAL, ymsLocationFinder);
                foreach (YMSLocation i in YMSLocationCollection)
                {
                    // Only the top copy gets a suffix. Its descendants keep their codes and differ
                    // from the originals only by the path under the new STCode.
                    CreateCopy(ymsLocationDAL, ymsLocation, i);
                }

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            #endregion
        }
        
        /// <summary>
        /// Create YMSLocation copy
        /// </summary>
        /// <param name="ymsLocationDAL">YMSLocationDAL</param>
        /// <param name="ymsLocationP">YMSLocation parent</param>
        /// <param name="ymsLocation">YMSLocation to be copied</param>        
        private void CreateCopy(YMSLocationDAL ymsLocationDAL, YMSLocation ymsLocationP, YMSLocation ymsLocation)
        {
            // The child is re-parented onto the copy, and its path is built from the copy's
            // already stored STCode.
            ymsLocation.IdYMSLocationP = ymsLocationP.IdYMSLocation;
            ymsLocation.STCode = ymsLocationP.STCode + " / " + ymsLocation.Code;

            YMSLocationFinder ymsLocationFinder = new YMSLocationFinder();
            // The child's original id must be read before Insert overwrites IdYMSLocation with the
            // new id. Swapping these steps would look up the children of the fresh copy, which has
            // none, and nothing below this level would be copied.
            ymsLocationFinder.IdYMSLocationP = ymsLocation.IdYMSLocation;
            IList<YMSLocation> ymsLocationCollection = Select(ymsLocationDAL, ymsLocationFinder);
            ymsLocation.IdYMSLocation = Insert(ymsLocationDAL, ymsLocation);
            foreach (YMSLocation i in ymsLocationCollection)
            {
                CreateCopy(ymsLocationDAL, ymsLocation, i);
            }
        }

        /// <summary>
        /// Update YMSLocation
        /// </summary>
        /// <param name="YMSLocation">YMSLocation</param>
        public override void Update(YMSLocation ymsLocation)
        {
            ValidateYMSLocation(ymsLocation);
            // A positive id is required, since the row is located and compared by it.
            if (ymsLocation.IdYMSLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL143");
            }            
            // The stored row is read to tell whether Code changed, which decides whether the
            // children need new paths.
            YMSLocation ymsLocationOld = Select(ymsLocation.IdYMSLocation);
            YMSLocation ymsLocationP = new YMSLocation();
            if (ymsLocation.IdYMSLocationP > 0)
            {
                ymsLocationP = Select(ymsLocation.IdYMSLocationP);
                if (ymsLocationP == null)
                {
                    throw new SupplyTrackValidationException("1BLL180");
                }
                // The path is always rebuilt from the current parent, so moving an entry to
                // another parent changes its own STCode.
                ymsLocation.STCode = ymsLocationP.STCode + " / " + ymsLocation.Code;
            }
            else
            {
                ymsLocation.STCode = ymsLocation.Code;
            }

            YMSLocationDAL ymsLocationDAL = new YMSLocationDAL();
            #region *** Transaction ***            
            ymsLocationDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                Update(ymsLocationDAL, ymsLocation);
                // Only a change of Code triggers the cascade. The children are rewritten in the
                // same transaction, so a duplicate among them undoes the parent's update as well.
                if (ymsLocation.Code != ymsLocationOld.Code)
                {
                    UpdateChildCodes(ymsLocationDAL, ymsLocation);
                }                

                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            #endregion
        }

        /// <summary>
        /// Update the codes of the child YMSLocations
        /// </summary>
        /// <param name="YMSLocationDAL">YMSLocationDAL</param>
        /// <param name="YMSLocation">YMSLocation</param>
        private void UpdateChildCodes(YMSLocationDAL ymsLocationDAL, YMSLocation ymsLocationP)
        {            
            // Works depth first: each child's path is rebuilt from its parent's already updated
            // STCode before that child's own children are visited. Example: renaming root "A" to
            // "B" turns child "X" into "B / X" and grandchild "Y" into "B / X / Y".
            YMSLocationFinder YMSLocationFinder = new YMSLocationFinder();
            YMSLocationFinder.IdYMSLocationP = ymsLocationP.IdYMSLocation;
            IList<YMSLocation> YMSLocationCollection = Select(ymsLocationDAL, YMSLocationFinder);
            foreach (YMSLocation i in YMSLocationCollection)
            {
                i.STCode = ymsLocationP.STCode + " / " + i.Code;

                Update(ymsLocationDAL, i);
                UpdateChildCodes(ymsLocationDAL, i);
            }
        }

        /// <summary>
        /// Update YMSLocation
        /// </summary>
        /// <param name="YMSLocationDAL">YMSLocationDAL</param>
        /// <param name="YMSLocation">YMSLocation</param>
        private void Update(YMSLocationDAL ymsLocationDAL, YMSLocation ymsLocation)
        {
            YMSLocationFinder ymsLocationFinder = new YMSLocationFinder()
            {
                IdLocation = ymsLocation.IdLocation,
                STCode = ymsLocation.STCode,
            };
            IList<YMSLocation> YMSLocationCollection = this.Select(ymsLocationDAL, ymsLocationFinder);
            // Only the first match is compared, and a match with the entry's own id is allowed, so
            // saving an entry whose path is unchanged passes.
            if (YMSLocationCollection.Count > 0 && YMSLocationCollection[0].IdYMSLocation != ymsLocation.IdYMSLocation)
            {
                throw new SupplyTrackValidationException("1BLL144");
            }

            try
            {
                ymsLocationDAL.Update(ymsLocation);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSLocationBLL.cs; Class:YMSLocationDAL; Method:Update;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Delete YMSLocation
        /// </summary>
        /// <param name="idYMSLocation">YMSLocation id</param>
        public void Delete(int idYMSLocation)
        {
            // Every descendant is deleted along with the entry, and nothing checks whether they
            // are still in use.
            if (idYMSLocation < 1)
            {
                throw new SupplyTrackValidationException("1BLL143");
            }

            // Descendants are collected before the transaction starts, with each parent listed
            // before its children.
            List<YMSLocation> ymsLocationCollection = SelectChildLocations(idYMSLocation);


            YMSLocationDAL ymsLocationDAL = new YMSLocationDAL();
            #region *** Transaction ***
            ymsLocationDAL.Map = mapper;
            try
            {
                mapper.BeginTransaction();

                // Deleting from the end of the list removes descendants before their ancestors.
                // For A with child B, B's child C, and a second child D, the list is B, C, D, so
                // rows go in the order D, C, B, then A.
                for (int i = ymsLocationCollection.Count - 1; i >= 0; i--)
                {
                    ymsLocationDAL.PhysicalDelete(ymsLocationCollection[i].IdYMSLocation);
                }
                ymsLocationDAL.PhysicalDelete(idYMSLocation);

                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rolls back every delete made by this call, then rethrows as a plain Exception
                // that carries only the message.
                mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:YMSLocationBLL.cs; Class:YMSLocationDAL; Method:PhysicalDelete;\n" + ex.Message);
            }
            #endregion
        }

        /// <summary>
        /// Select YMSLocation
        /// </summary>
        /// <param name="YMSLocationFinder">Finder</param>
        /// <returns>YMSLocation collection</returns>        
        private IList<YMSLocation> Select(YMSLocationDAL ymsLocationDAL, YMSLocationFinder ymsLocationFinder)
        {
            IList<YMSLocation> YMSLocationCollection;
            try
            {
                // Running on the DAL passed in keeps the query on the mapper that the caller's
                // transaction uses.
                YMSLocationCollection = ymsLocationDAL.Select(ymsLocationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:YMSLocationBLL.cs; Class:YMSLocationDAL; Method:Select;\n" + ex.Message);
            }
            return YMSLocationCollection;
        }

        /// <summary>
        /// Selects the child locations
        /// </summary>
        /// <param name="idYMSLocation">YMSLocation ID</param>
        /// <returns>List of child locations</returns>
        private List<YMSLocation> SelectChildLocations(int idYMSLocation)
        {
            List<YMSLocation> ymsLocationCollection = new List<YMSLocation>();
            YMSLocationFinder YMSLocationFinder = new YMSLocationFinder();
            YMSLocationFinder.IdYMSLocationP = idYMSLocation;
            // Uses the public Select, so these lookups run outside any transaction, and each level
            // issues one query per entry.
            IList<YMSLocation> YMSLocationCollection = Select(YMSLocationFinder);
            foreach (YMSLocation i in YMSLocationCollection)
            {
                // Each child is added before its descendants, which gives the parent-first order
                // that Delete depends on.
                ymsLocationCollection.Add(i);
                foreach (YMSLocation j in SelectChildLocations(i.IdYMSLocation))
                {
                    ymsLocationCollection.Add(j);
                }
            }
            return ymsLocationCollection;
        }


        /// <summary>
        /// Select YMSLocation RelUI
        /// </summary>
        /// <param name="YMSLocationFinder">Finder</param>
        /// <returns>YMSLocation collection</returns>        
        public IList<YMSLocation> SelectYMSLocationXERPCode(YMSLocationFinder param)
        {
            YMSLocationDAL DALYMSLocationDAL = new YMSLocationDAL();
            #region *** Transaction ***
            // The read runs in its own transaction on the shared mapper and commits on success;
            // the finder is passed through unchanged.
            DALYMSLocationDAL.Map = mapper;
            IList<YMSLocation> result = null;
            try
            {
                mapper.BeginTransaction();
                result = DALYMSLocationDAL.SelectYMSLocationXERPCode(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                // Non-application exceptions are wrapped with the connection, the login and the
                // current request URL after a rollback.
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            #endregion
            return result;
        }

        /// <summary>
        /// Select YMSLocation RelUI
        /// </summary>
        /// <param name="YMSLocationFinder">Finder</param>
        /// <returns>YMSLocation collection</returns>        
        public IList<YMSLocation> SelectYMSLocationXNumber(YMSLocationFinder param)
        {
            YMSLocationDAL DALYMSLocationDAL = new YMSLocationDAL();
            #region *** Transaction ***
            // Same transaction handling as SelectYMSLocationXERPCode, with the by-number DAL
            // query.
            DALYMSLocationDAL.Map = mapper;
            IList<YMSLocation> result = null;
            try
            {
                mapper.BeginTransaction();
                result = DALYMSLocationDAL.SelectYMSLocationXNumber(param);
                mapper.CommitTransaction();
            }
            catch (SupplyTrackException ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw ex;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException(ex, Connection, li.Login, HttpContext.Current.Request.Url.AbsoluteUri);
            }
            #endregion
            return result;
        }
    }
}
