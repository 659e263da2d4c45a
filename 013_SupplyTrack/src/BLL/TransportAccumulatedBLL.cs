/*
 * Turns accumulated transport rows from the DAL into report objects. SelectGlobalTransportation
 * sorts the rows into four lists by their discriminant. The carrier and location analyses instead
 * hand the raw row list to the result object's constructor. Each method creates its own DAL
 * instance and opens no transaction.
 */
#region Using
using System.Collections;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
#endregion Using
namespace SupplyTrack.BLL
{
	/// <summary>
	/// Description: Logic for TransportAccumulated class.
	/// </summary>
	public class TransportAccumulatedBLL : GenericBLL<TransportAccumulated, TransportAccumulatedDAL, int, TransportAccumulatedFinder>
	{
        #region [Constructor]
        public TransportAccumulatedBLL(LoginInfo info)
            : base(info)
            {}
        #endregion
		#region [Methods]
/// <summary>
/// Each row goes into the list that matches its Discriminant: GlobalTransportType, GlobalTransport,
/// Locations or Operations. Rows with any other discriminant are dropped. Every row is cast to
/// TransportAccumulated before the check, so the DAL list is expected to hold only that type.
/// </summary>
public GlobalTransportationAccumulated SelectGlobalTransportation(TransportAccumulatedFinder objTransportAccumulatedFinder)
		 {
		 TransportAccumulatedDAL objTransportAccumulatedDAL=new TransportAccumulatedDAL();
		 GlobalTransportationAccumulated objGlobalTransportationAccumulated =new GlobalTransportationAccumulated();
		 TransportAccumulated objTransportAccumulated=new TransportAccumulated();
		 IList alTransportAccumulated=objTransportAccumulatedDAL.SelectGlobalTransportation(objTransportAccumulatedFinder);
		 foreach(object ob in alTransportAccumulated)
		 {
			 objTransportAccumulated=ob as TransportAccumulated;
             if (objTransportAccumulated.Discriminant == TransportAccumulatedDiscriminats.GlobalTransportType)
                 objGlobalTransportationAccumulated.GlobalTransportType.Add(ob as TransportAccumulated);
             if (objTransportAccumulated.Discriminant == TransportAccumulatedDiscriminats.GlobalTransport)
                 objGlobalTransportationAccumulated.GlobalTransport.Add(ob as TransportAccumulated);

             if (objTransportAccumulated.Discriminant == TransportAccumulatedDiscriminats.Locations)
                 objGlobalTransportationAccumulated.Locations.Add(ob as TransportAccumulated);
             if (objTransportAccumulated.Discriminant == TransportAccumulatedDiscriminats.Operations)
                 objGlobalTransportationAccumulated.Operations.Add(ob as TransportAccumulated);
        }	 
		return objGlobalTransportationAccumulated;
			 
		 }

/// <summary>
/// Any grouping or totals are left to the CarrierAnalysisAccumulated constructor, which receives
/// the DAL list unchanged.
/// </summary>
public CarrierAnalysisAccumulated SelectCarrierAnalysis(TransportAccumulatedFinder transportAccumulatedFinder)
{
    TransportAccumulatedDAL objTransportAccumulatedDAL = new TransportAccumulatedDAL();
   
    IList alCarrierAccumulated = objTransportAccumulatedDAL.SelectCarrierAnalysis(transportAccumulatedFinder);
    return new CarrierAnalysisAccumulated(alCarrierAccumulated);
}

/// <summary>
/// Follows the same pattern as the carrier analysis, applied to transport locations.
/// </summary>
public TransportLocationAnalysisAccumulated SelectTransportLocationAnalysis(TransportAccumulatedFinder transportAccumulatedFinder)
{
    TransportAccumulatedDAL objTransportAccumulatedDAL = new TransportAccumulatedDAL();
    IList alTransportLocationAnalysisAccumulated = objTransportAccumulatedDAL.SelectTransportLocationAnalysis(transportAccumulatedFinder);
    return new TransportLocationAnalysisAccumulated(alTransportLocationAnalysisAccumulated);
}
		#endregion
	}
}
