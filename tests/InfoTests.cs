/*
 * Covers AppVersionInfo text, how AppInfo picks the current security session, the cipher built
 * from the encryption key, message lookup in msgCache, and binary serialization of the exception
 * types. Tests that set static AppInfo values restore them in finally.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using lib.exception;
using lib.info;
using lib.security;
using Xunit;

public class InfoTests
{
    [Fact]
    public void AppVersionInfoLevelsAndText()
    {
        AppVersionInfo v = new AppVersionInfo();
        v.name = "lib";
        v.setVersion("1.9.0.1");
        Assert.Equal("1", v.getVersionNo(1));
        Assert.Equal("1.9", v.getVersionNo(2));
        Assert.Equal("1.9.0.1", v.getVersionNo(4));
        // Without a level, three parts are returned.
        Assert.Equal("1.9.0", v.getVersionNo());
        // ToString joins the name and the full version with a space.
        Assert.Equal("lib 1.9.0.1", v.ToString());
    }

    [Fact]
    public void SecuritySessionsServerThenRemoteThenDefault()
    {
        ClientSecuritySession def = new ClientSecuritySession();
        ClientSecuritySession remote = new ClientSecuritySession();
        SecuritySession server = new SecuritySession();
        AppInfo.DefaultSecuritySession = def;
        AppInfo.CurrentRemoteRequestSecuritySession = remote;
        AppInfo.CurrentServerSecuritySession = server;
        try
        {
            // The server session wins over the remote and default ones.
            Assert.Same(server, AppInfo.CurrentSecuritySession);
            ClientSecuritySession seen = null;
            Thread other = new Thread(() => seen = AppInfo.CurrentSecuritySession);
            other.Start();
            other.Join();
            // Another thread sees only the default, so the server and remote sessions set here are
            // not seen there.
            Assert.Same(def, seen);
            AppInfo.CurrentServerSecuritySession = null;
            Assert.Same(remote, AppInfo.CurrentSecuritySession);
            AppInfo.CurrentRemoteRequestSecuritySession = null;
            Assert.Same(def, AppInfo.CurrentSecuritySession);
        }
        finally
        {
            AppInfo.CurrentServerSecuritySession = null;
            AppInfo.CurrentRemoteRequestSecuritySession = null;
            AppInfo.DefaultSecuritySession = null;
        }
    }

    [Fact]
    public void EncryptionKeyMakesBlowfishCipher()
    {
        AppInfo.CurrentEncryptionKey = "secret key";
        BlowfishECB first = AppInfo.CurrentEncryptionAlgorithm;
        Assert.NotNull(first);
        Assert.Equal("secret key", AppInfo.CurrentEncryptionKey);
        AppInfo.CurrentEncryptionKey = "another key";
        // Each new key builds a new cipher object.
        Assert.NotSame(first, AppInfo.CurrentEncryptionAlgorithm);
        // A three-character key is refused with an ArgumentException or a subclass of it.
        Assert.ThrowsAny<ArgumentException>(() => AppInfo.CurrentEncryptionKey = "abc");
    }

    [Fact]
    public void LocalizedMessageFromRegisteredTemplate()
    {
        Hashtable german = new Hashtable();
        german["Error.Test"] = "Fehler {0} in {1}";
        AppInfo.msgCache["de"] = german;
        try
        {
            AppException ex = new AppException("Error.Test", "a", "b");
            Assert.Equal("Fehler a in b", ex.getLocalizedExceptionMessage("de"));
            // There is no template for fr, so the exception's own message is returned: the key and
            // the values joined by commas.
            Assert.Equal(ex.Message, ex.getLocalizedExceptionMessage("fr"));
            Assert.Equal("Error.Test,a,b", ex.getLocalizedExceptionMessage("fr"));
            // A key with no template and no values gives the key alone.
            Assert.Equal("Error.Other", new AppException("Error.Other").getLocalizedExceptionMessage("de"));
        }
        finally
        {
            AppInfo.msgCache.Remove("de");
        }
    }

    private static T roundTrip<T>(T a_ex)
    {
        BinaryFormatter f = new BinaryFormatter();
        MemoryStream s = new MemoryStream();
        f.Serialize(s, a_ex);
        // The stream is rewound so Deserialize reads from the start.
        s.Position = 0;
        return (T)f.Deserialize(s);
    }

    [Fact]
    public void ExceptionsSurviveSerialization()
    {
        AppException app = roundTrip(new AppException("Error.Key", "v1", "v2"));
        Assert.Equal("Error.Key", app.getReskey());
        Assert.Equal(new[] { "v1", "v2" }, app.getValues());
        // After the round trip, the message equals that of a freshly built exception.
        Assert.Equal(new AppException("Error.Key", "v1", "v2").Message, app.Message);

        AppWarningException warning = roundTrip(new AppWarningException("Warn.Key", "w"));
        Assert.Equal("Warn.Key", warning.getReskey());
        Assert.Equal(new[] { "w" }, warning.getValues());

        VersionTooOldException old = roundTrip(new VersionTooOldException("lib", "2.0", "1.0"));
        Assert.Equal(new[] { "lib", "2.0", "1.0" }, old.getValues());

        ServerException server = roundTrip(new ServerException(new InvalidOperationException("inner")));
        // ServerException takes its message from the inner exception and keeps stack trace text
        // that names the inner type.
        Assert.Equal("inner", server.Message);
        Assert.Contains("InvalidOperationException", server.getServerExceptionStackTrace());
    }
}
