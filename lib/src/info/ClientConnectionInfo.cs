/*
 * Serializable description of a client connection. channel starts from AppInfo.ChannelRemoting as
 * it reads when the object is created, and showCustomServer starts true.
 */
using System;
using lib.util;
namespace lib.info
{
    [Serializable]
    public class ClientConnectionInfo
    {
        public string name;
        public string serverName;
        public string connectMode;
        public int servicePort;
        public string channel = lib.info.AppInfo.ChannelRemoting;
        public bool showCustomServer = true;
    }
}
