// Written for the build: no first-commit file holds ProtocoloToUse; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum ProtocoloToUse
    {
        FTP,
        FTPS,
        SFTP,
        Unknow
    }
}
