// Written for the build: no first-commit file holds Recipient; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Recipient
    {
        public string DescriptionRecipient { get; set; }
        public string DisplayText { get; set; }
        public enum EnumRecipient { Mail, Login, DL, DU }
        public string Identifier { get; set; }
        public string ImageTypeRecipient { get; set; }
        public EnumRecipient TypeRecipient { get; set; }
    }
}
