/*
 * Holds an insert call's outcome: InsertEntity sets Error on failure and adds either the new id or
 * the exception text to Message.
 */
using System.Collections.Generic;

namespace SupplyTrack.Servicios
{
    public class InsertResult
    {
        private bool error = false;
        private List<string> message = new List<string>();

        public bool Error { get => error; set => error = value; }
        public List<string> Message { get => message; set => message = value; }
    }
}
