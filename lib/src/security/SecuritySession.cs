/*
 * Serializable ClientSecuritySession subclass with no members; the tests use it as the server
 * session.
 */
using System;

namespace lib.security
{
    [Serializable]
    public class SecuritySession : ClientSecuritySession
    {
    }
}
