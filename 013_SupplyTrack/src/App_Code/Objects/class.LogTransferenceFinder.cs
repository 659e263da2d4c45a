/*
 * Carries a transference and company pair as public fields starting null.
 */
using System;

namespace SupplyTrack.Objects
{
    public class LogTransferenceFinder
    {
        public String Transference;
        public String Company;
        public LogTransferenceFinder() { }
    }
}
