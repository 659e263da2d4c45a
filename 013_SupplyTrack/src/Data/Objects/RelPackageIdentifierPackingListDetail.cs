/*
 * Holds one link record pairing a package identifier id with a packing list detail id, both marked
 * with KeyProperty, plus two decimal quantities and a flag. The ids default to -1, and their
 * getters report any non-positive id as -1.
 */
using System;

namespace SupplyTrack.Objects
{
  /// <summary>
  /// Summary description for RelPackageIdentifierPackingListDetail
  /// </summary>
  [SupplyTrackTable("ST_RelPackageIdentifierPackingListDetail")]
  public class RelPackageIdentifierPackingListDetail : Generic
  {
            #region attributes

            protected int idPackageIdentifier = -1;
            protected int idPackingListDetail = -1;
            protected decimal qtyCUM = 0;
            protected decimal justifiedQuantity = 0;
            protected bool lastLevel = false;

            #endregion

            #region properties

            [KeyProperty(false)]
            public int IdPackageIdentifier
            {
                // Any stored value of zero or below reads back as -1. For example, setting 0
                // returns -1, so callers see a single "unset" value.
                get { return idPackageIdentifier > 0 ? idPackageIdentifier : -1; }
                set { idPackageIdentifier = value; }
            }

            [KeyProperty(false)]
            public int IdPackingListDetail
            {
                // Normalised the same way as IdPackageIdentifier: 0 or a negative value reads back
                // as -1.
                get { return idPackingListDetail > 0 ? idPackingListDetail : -1; }
                set { idPackingListDetail = value; }
            }

            public Decimal QtyCUM
            {
              get { return qtyCUM; }
              set { qtyCUM = value; }
            }

            public Decimal JustifiedQuantity
            {
                get { return justifiedQuantity; }
                set { justifiedQuantity = value; }
            }

            public bool LastLevel
            {
              get { return lastLevel; }
              set { lastLevel = value; }
            }
            #endregion

        }
  }
