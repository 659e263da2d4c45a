/*
 * Serializable pair of integer ids, with each property passing straight through to its private
 * field.
 */
using System;
using System.Web;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DocumentReferenceNew
    {
        private int _idDocumentReference;
        private int idDocRefNew;
        public int IdDocumentReference { get => _idDocumentReference; set => _idDocumentReference = value; }
        public int IdDocRefNew { get => idDocRefNew; set => idDocRefNew = value; }
    }
}
