/*
 * Marks Buyer as serializable and adds no members to what it inherits from User.
 */
using System;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Buyer: User
    {
        public Buyer()
        {
        }
    }
}
