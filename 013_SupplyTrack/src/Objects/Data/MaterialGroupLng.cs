/*
 * Serializable subclass that adds nothing to MaterialDescriptionLng except an empty public
 * constructor.
 */
using System;
using System.Xml.Serialization;
using Brimelor.Shared;

namespace  SupplyTrack.Objects
{    
    [System.Serializable]
    public class MaterialGroupLng : MaterialDescriptionLng
    {       
        public MaterialGroupLng() {}
	}
}
