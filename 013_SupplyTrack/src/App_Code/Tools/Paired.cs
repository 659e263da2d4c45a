/*
 * Holds pairs of values that each carry a SemaphoreStatus, and a list of them that rolls every
 * pair's status into one traffic-light result. AuditedPairList.Add wraps the two values and a
 * status into a new AuditedPair, and the Status property walks the list in order to combine them.
 * The pairs are plain serializable containers with no checks on their values.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Enums;

namespace SupplyTrack.Tools
{
    [Serializable]
    public class AuditedPair<L, R>
    {
        private L left;
        private R right;
        private SemaphoreStatus status;

        public L LeftValue
        {
            get { return left; }
            set { left = value; }
        }
        public R RightValue
        {
            get { return right; }
            set { right = value; }
        }
        public SemaphoreStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        public AuditedPair() { }
        public AuditedPair(L left, R right, SemaphoreStatus status)
        {
            this.LeftValue = left;
            this.RightValue = right;
            this.Status = status;
        }
    }

    [Serializable]
    public class AuditedPairList<L, R> : List<AuditedPair<L, R>>
    {
        /// <summary>
        /// Overload that builds the pair itself; the base List.Add(AuditedPair) is still available
        /// for pairs that already exist.
        /// </summary>
        public void Add(L left, R right, SemaphoreStatus status)
        {
            this.Add(new AuditedPair<L, R>(left, right, status));
        }

        public SemaphoreStatus Status
        {
            get
            {
                //1. Si ambos estatus son amarillo, mmostrarlo como amarillo.
                //2. Si ambos estatus son verde, mostrarlo como verde.
                //5. Si un estatus es rojo, mostrarlo como rojo.
                int yellow = 0;
                int red = 0;
                // Mixing Red and Yellow, or meeting any ForcedRed pair, ends the walk early with
                // ForcedRed; for example Red, Green, Yellow returns ForcedRed at the third pair.
                // Other statuses are skipped.
                foreach (AuditedPair<L, R> pair in this)
                {
                    if (pair.Status == SemaphoreStatus.Red)
                    {
                        if (yellow == 0)
                        {
                            red++;
                        }
                        else
                        {
                            return SemaphoreStatus.ForcedRed;
                        }
                    }
                    else if (pair.Status == SemaphoreStatus.Yellow)
                    {
                        if (red == 0)
                        {
                            yellow++;
                        }
                        else
                        {
                            return SemaphoreStatus.ForcedRed;
                        }
                    }
                    else if (pair.Status == SemaphoreStatus.ForcedRed)
                    {
                        return SemaphoreStatus.ForcedRed;
                    }
                }

                // Reached only when no conflict was found: only Yellows gives Yellow, only Reds
                // gives Red, and an empty list or one with no Red or Yellow gives Green.
                if (yellow > 0 && red == 0)
                {
                    return SemaphoreStatus.Yellow;
                }
                else if (red > 0 && yellow == 0)
                {
                    return SemaphoreStatus.Red;
                }

                return SemaphoreStatus.Green;
            }
        }
    }
}
