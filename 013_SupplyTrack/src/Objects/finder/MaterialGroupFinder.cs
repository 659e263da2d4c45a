/*
 * Serializable subclass that adds nothing to MaterialDescriptionFinder beyond an empty
 * constructor.
 */
using System;
using System.Xml.Serialization;

namespace  SupplyTrack.Objects
{    

    [System.Serializable]  
    public class MaterialGroupFinder : MaterialDescriptionFinder    
	{

        public MaterialGroupFinder() {}
	}
}
