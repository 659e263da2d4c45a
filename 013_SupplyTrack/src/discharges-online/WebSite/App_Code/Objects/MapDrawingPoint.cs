/*
 * A drawing point that adds stroke and fill colors to MapDrawing, with value equality over type,
 * coordinates and both colors.
 */
using System;

namespace SupplyTrack.Objects {
    public partial class MapDrawingPoint : MapDrawing {

        private string strokeColor;
        public string StrokeColor {
            get { return strokeColor; }
            set { strokeColor = value; }
        }

        private string fillColor;
        public string FillColor {
            get { return fillColor; }
            set { fillColor = value; }
        }

        /// <summary>
        /// Returns false for null or any object that is not a MapDrawingPoint. Colors compare by
        /// string value, so two null colors count as equal.
        /// </summary>
        public override bool Equals(object obj) {
            //Check null
            if (obj is MapDrawingPoint) {
                MapDrawingPoint mpdp = new MapDrawingPoint();
                mpdp = (MapDrawingPoint)obj;
                //Chequear atributos
                if (mpdp.Type == Type
                    && mpdp.Latitude == Latitude
                    && mpdp.Longitude == Longitude
                    && mpdp.StrokeColor == StrokeColor
                    && mpdp.FillColor == FillColor)
                    return true;
                else {
                    return false;
                }
            }
            else
                return false;
        }

    }
}
