using System;

namespace InventoryEngine.Shared.Tools
{
    /// <summary>
    /// Progress of a process: a status text and Value out of Total (Total 0 or less: not known yet).
    /// A subprogress covers a span of its parent's units and moves the parent as it advances.
    /// </summary>
    public class ProgressMeter
    {
        private readonly ProgressMeter parent;
        private readonly double parentStart;
        private readonly double parentSpan;
        private long reserved;
        private long total;
        private long value;
        private string status;

        public ProgressMeter()
        {
        }

        private ProgressMeter(ProgressMeter parent, double start, double span)
        {
            this.parent = parent;
            parentStart = start;
            parentSpan = span;
        }

        public string Status
        {
            get { return status; }
            set
            {
                status = value;
                if (parent != null) parent.Status = value;
            }
        }

        public long Total
        {
            get { return total; }
            set { total = value; moved(); }
        }

        public long Value
        {
            get { return value; }
            set { this.value = value; moved(); }
        }

        /// <summary>Done part, from 0 to 1.</summary>
        public double Factor
        {
            get { return total > 0 ? Math.Max(0, Math.Min(1, (double)value / total)) : 0; }
        }

        /// <summary>
        /// A meter for the next <paramref name="span"/> units of this one.
        /// </summary>
        public ProgressMeter Subprogress(long span)
        {
            long start = Math.Max(value, reserved);
            reserved = start + span;
            return new ProgressMeter(this, start, span);
        }

        private void moved()
        {
            if (parent != null)
            {
                parent.value = (long)Math.Round(parentStart + parentSpan * Factor);
                parent.moved();
            }
        }

        public static string JoinStatuses(string first, string separator, string second)
        {
            if (string.IsNullOrEmpty(first)) return second;
            if (string.IsNullOrEmpty(second)) return first;
            return first + separator + second;
        }

        /// <summary>
        /// Progress of two halves of one job (reading the request, then the response side) as one factor.
        /// </summary>
        public static double JoinFactors(double first, double second)
        {
            return (first + second) / 2;
        }
    }
}
