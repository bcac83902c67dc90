// Stand-in for the outside Blowfish library's BlowfishECB, which no registry serves here.
// Only the constructor AppInfo calls: it hands the key on to BouncyCastle's BlowfishEngine,
// which refuses a key that Blowfish cannot take.
using System;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace lib.security
{
    public class BlowfishECB
    {
        private BlowfishEngine engine = new BlowfishEngine();

        public BlowfishECB(byte[] a_key, int a_offset, int a_length)
        {
            engine.Init(true, new KeyParameter(a_key, a_offset, a_length));
        }
    }
}
