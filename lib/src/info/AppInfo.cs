/*
 * Holds process-wide static state: remoting defaults, message caches, security sessions, the
 * current encryption key with its BlowfishECB instance, and folder paths derived from
 * CurrentDirectory. Sessions can be set per thread in two synchronized tables keyed by Thread
 * objects. CurrentSecuritySession takes the first session it finds in the server table, then the
 * remote request table, then the process-wide default. Setting CurrentEncryptionKey rebuilds the
 * algorithm from the key, so the key and the algorithm change together.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Threading;
using lib.lang;
using lib.security;
using lib.util;

namespace lib.info
{
    public class AppInfo
    {
        public const string AppVersion = "1.9.0.01";
        //--------------------------------------------------- Global Constant -----------------------------------------------------------//
        public static string ChannelRemoting = EncodedString.Decode("dABjAHAA");
        public static string CurrentDirectory = EncodedString.Decode("LgAvAA==");
        public static string HostRemoting = EncodedString.Decode("MQAyADcALgAwAC4AMAAuADEA");
        public static int PortRemoting = 0;
        public static int PortService = -1;
        public static bool isRemotingDataCompressed = true;
        public static bool isRemotingDataEncrypted = false;

        //-----------------------------------------------  Registered/Stored Locally ------------------------------------------------//
        public static IDictionary msgClassCache = new Hashtable();
        public static IDictionary msgCache = new Hashtable();

        //------------------------------------------------------ session --------------------------------------------------------------//
        public static IDictionary currentServerSessions = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// This table and the one above are synchronized wrappers because entries for different
        /// threads are added and removed concurrently. An entry stays until its thread sets the
        /// matching property to null.
        /// </summary>
        public static IDictionary currentRemoteRequestSessions = Hashtable.Synchronized(new Hashtable());
        private static ClientSecuritySession _currentSecuritySession = null;

        private static BlowfishECB _currentEncryptionAlgorithm = null;
        private static String _currentEncryptionKey = null;

        /// <summary>
        /// This property is read-only; it changes only through the CurrentEncryptionKey setter.
        /// </summary>
        public static BlowfishECB CurrentEncryptionAlgorithm
        {
            get
            {
                return _currentEncryptionAlgorithm;
            }
        }

        public static String CurrentEncryptionKey
        {
            get
            {
                return _currentEncryptionKey;
            }
            // Encodes the key as UTF-8 and builds a new BlowfishECB over all of its bytes.
            set
            {
                _currentEncryptionKey = value;
                Byte[] b = System.Text.Encoding.UTF8.GetBytes(value);
                _currentEncryptionAlgorithm = new BlowfishECB(b, 0, b.Length);
            }
        }

        /// <summary>
        /// Precedence is this thread's server session, then this thread's remote request session,
        /// then DefaultSecuritySession. The assignment shows that SecuritySession is a kind of
        /// ClientSecuritySession.
        /// </summary>
        public static ClientSecuritySession CurrentSecuritySession
        {
            get
            {
                ClientSecuritySession s = CurrentServerSecuritySession;
                s = s == null ? CurrentRemoteRequestSecuritySession : s;
                s = s == null ? _currentSecuritySession : s;
                return s;
            }
        }

        public static ClientSecuritySession DefaultSecuritySession
        {
            get
            {
                return _currentSecuritySession;
            }
            set
            {
                _currentSecuritySession = value;
            }
        }

        /// <summary>
        /// Stores the session for the calling thread. Reading uses as, so a missing entry reads as
        /// null, and assigning null removes the entry instead of storing null.
        /// </summary>
        public static SecuritySession CurrentServerSecuritySession
        {
            get
            {
                return currentServerSessions[Thread.CurrentThread] as SecuritySession;
            }
            set
            {
                if (value == null)
                {
                    currentServerSessions.Remove(Thread.CurrentThread);
                }
                else
                {
                    currentServerSessions[Thread.CurrentThread] = value;
                }
            }
        }

        /// <summary>
        /// Uses the same per-thread scheme as CurrentServerSecuritySession, in its own table.
        /// </summary>
        public static ClientSecuritySession CurrentRemoteRequestSecuritySession
        {
            get
            {
                return currentRemoteRequestSessions[Thread.CurrentThread] as ClientSecuritySession;
            }
            set
            {
                if (value == null)
                {
                    currentRemoteRequestSessions.Remove(Thread.CurrentThread);
                }
                else
                {
                    currentRemoteRequestSessions[Thread.CurrentThread] = value;
                }
            }
        }

        //------------------------------ Derived attributes and utility methods -----------------------------------------------//
        public static String DirectorySavedReport
        {
            // Each folder path is rebuilt on every read by appending an encoded subfolder name to
            // CurrentDirectory, so changing CurrentDirectory moves all four.
            get
            {
                return (CurrentDirectory + EncodedString.Decode("UwBhAHYAZQBkAFIAZQBwAG8AcgB0AC8A"));
            }
        }

        public static String DirectorySystemSetup
        {
            get
            {
                return (CurrentDirectory + EncodedString.Decode("UwB5AHMAdABlAG0AUwBlAHQAdQBwAC8A"));
            }
        }

        public static String DirectorySystemData
        {
            get
            {
                return (CurrentDirectory + EncodedString.Decode("UwB5AHMAdABlAG0ARABhAHQAYQAvAA=="));
            }
        }

        public static String DirectoryLog
        {
            get
            {
                return (CurrentDirectory + EncodedString.Decode("TABvAGcALwA="));
            }
        }
    }
}
