/*
 * Orders release details by their Date value so they can be sorted chronologically, throwing when
 * either detail is null instead of placing nulls first or last.
 */
namespace SupplyTrack.Objects
{
  #region Usings

  using System;
  using System.Collections;
  using System.Collections.Generic;

  #endregion

  public class ReleaseDetailDateComparer : IComparer<ReleaseDetail>
  {
    public int Compare(ReleaseDetail x, ReleaseDetail y)
    {
      if (x != null && y != null)
        return (x.Date.Value).CompareTo(y.Date.Value);
      else
        throw new ArgumentNullException("The release details can't be null");
    }
  }
}
