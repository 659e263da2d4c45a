/*
 * Records a location sent over the web API by reading a location string, longitude, latitude and
 * login credentials from the request. It parses both coordinates as doubles and hands them with
 * the credentials to GeoLocation.UpdateGeoLocation, whose result the base class serializes.
 */
using System;
using System.Text;
using SupplyTrack.Tools;
using System.Web.UI;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for GeoLocationAPI.
    /// </summary>
    public class GeoLocationAPI : WebAPI
    {

        public override object ProcessRequest(ParametersAPI parameters)
        {
            GeoLocation lGeoLoc = new GeoLocation();
            string p_strLocation = (string)parameters.GetString("p_strLocation");
            string longitudesString = (string)parameters.GetString("longitude");
            string latitudesString = (string)parameters.GetString("latitude");
            string user = parameters.GetString(LoginParameterName);
            string password = parameters.GetString(PasswordParameterName);
            
            double longitudes;
            double latitudes;
            // A coordinate that is missing or not numeric makes TryParse fail, and the exception
            // reaches the base class, which logs it and answers 500.
            try {
                if (Double.TryParse(longitudesString, out longitudes) == false) throw new Exception();
                if (Double.TryParse(latitudesString, out latitudes) == false) throw new Exception();
            } catch (Exception ex) {
                throw new Exception(ex.Message);
            }

            return lGeoLoc.UpdateGeoLocation(p_strLocation, longitudes, latitudes, user, password);
        }
    }
}
