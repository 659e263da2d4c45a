/*
 * Map drawing that adds an image URL and a link URL to the inherited drawing data. Its equality
 * compares values, so two icons at the same spot with the same links are equal.
 */
using System;
using System.Web;
using SupplyTrack.DAL;
using SupplyTrack.Logic;
using Microsoft.ApplicationBlocks.Data;
using System.Xml.Serialization;
using System.ServiceModel;
namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for MapDrawingIcon.
    /// </summary>
    public partial class MapDrawingIcon : MapDrawing
    {
        private string imageURL;
        private string linkURL;
        public string ImageURL
        {
            get { return imageURL; }
            set { imageURL = value; }
        }
        public string LinkURL
        {
            get { return linkURL; }
            set { linkURL = value; }
        }
        /// <summary>
        /// Returns true only when obj is a MapDrawingIcon whose Type, Latitude, Longitude, ImageURL
        /// and LinkURL all match. Null or any other type gives false. The URLs are compared with
        /// string ==, so two null URLs count as a match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is MapDrawingIcon)
            {
                MapDrawingIcon newMapDrawing = new MapDrawingIcon();
                newMapDrawing = (MapDrawingIcon)obj;
                if (newMapDrawing.Type == this.Type
                    && newMapDrawing.Latitude == this.Latitude
                    && newMapDrawing.Longitude == this.Longitude
                    && newMapDrawing.ImageURL == this.ImageURL
                    && newMapDrawing.LinkURL == this.LinkURL)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
    }
}
