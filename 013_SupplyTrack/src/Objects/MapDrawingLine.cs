/*
 * Adds a second coordinate pair and a stroke color to the MapDrawing base, and overrides Equals so
 * that two lines compare by their values instead of by reference.
 */
using System;

namespace SupplyTrack.Objects
{
    public partial class MapDrawingLine : MapDrawing
    {
        #region getters & setters

        private double latitude2;
        public double Latitude2
        {
            get { return latitude2; }
            set { latitude2 = value; }
        }
        private double longitude2;
        public double Longitude2
        {
            get { return longitude2; }
            set { longitude2 = value; }
        }
        private string strokeColor;
        public string StrokeColor
        {
            get { return strokeColor; }
            set { strokeColor = value; }
        }
        #endregion getters & setters

        /// <summary>
        /// Null, or any object that is not a MapDrawingLine, returns false. Otherwise Type and both
        /// coordinate pairs must match exactly as doubles, and StrokeColor must match by string
        /// equality, which is case-sensitive.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is MapDrawingLine)
            {
                MapDrawingLine tmp = new MapDrawingLine();
                tmp = (MapDrawingLine)obj;
                if((tmp.Type == this.Type) && (tmp.Latitude == this.Latitude)
                    && (tmp.Longitude == this.Longitude) && (tmp.Latitude2 == this.Latitude2)
                    && (tmp.Longitude2 == this.Longitude2)
                    && (tmp.StrokeColor == this.StrokeColor) )
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
    }
}
