/*
 * Holds search criteria made of a nullable payment date range and two flags; all four values are
 * plain stored fields with no checks.
 */
using System;

namespace SupplyTrack.Objects
{
  public class GLOSAWebFinder
  {
    public DateTime? PaymentDateFrom { get { return paymentDateFrom; } set { paymentDateFrom = value; } }
    public DateTime? PaymentDateTo { get { return paymentDateTo; } set { paymentDateTo = value; } }
    public bool WithSeccionNull { get { return withSeccionNull; } set { withSeccionNull = value; } }
    public bool OnlySeccionNotAutomated { get { return onlySeccionNotAutomated; } set { onlySeccionNotAutomated = value; } }
    
    /// <summary>
    /// default(DateTime?) is null, so an unset end of the range has no value rather than
    /// DateTime.MinValue.
    /// </summary>
    private DateTime? paymentDateFrom = default(DateTime?);
    private DateTime? paymentDateTo = default(DateTime?);
    private bool withSeccionNull = false;
    private bool onlySeccionNotAutomated = false;
  }
}
