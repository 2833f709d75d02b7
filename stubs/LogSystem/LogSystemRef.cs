// Stand-in for valreVo's native log backend (LogSystemRef, MsgCacheRef, LogLevelRef; not shipped):
// keeps recent entries per level, writes each entry to a daily file under the folder given to Init,
// and hands LogView the messages queued on the BCClrLib bus (bcs.appShowMessage).
global using LogLevelRef = valreVo.LogLevel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BCClrLib.bcclr2cs;

namespace valreVo
{
    internal class MsgCacheRef
    {
        public string m_time_str;
        public LogLevelRef m_log_level;
        public string m_message;
        internal long mSeq;

        public bool equals(MsgCacheRef other) => other != null && other.mSeq == mSeq;
    }

    internal static class LogSystemRef
    {
        private const int RecentPerLevel = 1000;
        private static readonly object mLock = new object();
        private static readonly Queue<MsgCacheRef>[] mRecent =
            Enumerable.Range(0, (int)LogLevelRef.eOff).Select(i => new Queue<MsgCacheRef>()).ToArray();
        private static long mSeq;
        private static string mDir;
        private static LogLevelRef mSaveLevel = LogLevelRef.eTrace;
        private static string mEmbeddedName = "", mHostName = "", mHostUrl = "";
        private static Dictionary<int, int> mHostLevelMap = new Dictionary<int, int>();
        [ThreadStatic] private static string mThreadName;

        public static void Init(string dir)
        {
            lock (mLock) mDir = dir;
        }

        public static bool SetLogLevel(LogLevelRef level)
        {
            lock (mLock) mSaveLevel = level;
            return true;
        }

        public static bool SetThreadName(string name)
        {
            mThreadName = name;
            return true;
        }

        public static string LogLevelToString(LogLevelRef level)
        {
            switch (level)
            {
                case LogLevelRef.eTrace: return "TRACE";
                case LogLevelRef.eDebug: return "DEBUG";
                case LogLevelRef.eInfo: return "INFO";
                case LogLevelRef.eWarn: return "WARN";
                case LogLevelRef.eError: return "ERROR";
                case LogLevelRef.eCritical: return "CRITICAL";
                default: return "OFF";
            }
        }

        public static bool Log(LogLevelRef level, string message)
        {
            if (level < LogLevelRef.eTrace || level >= LogLevelRef.eOff) return false;
            var entry = new MsgCacheRef { m_time_str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), m_log_level = level, m_message = message };
            lock (mLock)
            {
                entry.mSeq = ++mSeq;
                var recent = mRecent[(int)level];
                recent.Enqueue(entry);
                if (recent.Count > RecentPerLevel) recent.Dequeue();
                if (level >= mSaveLevel)
                    Write("", $"[{entry.m_time_str}] [{LogLevelToString(level)}] [{ThreadTag()}] {message}");
            }
            return true;
        }

        // Entries at or above the level, oldest first.
        public static List<MsgCacheRef> GetRecentLog(LogLevelRef level)
        {
            lock (mLock)
                return mRecent.Skip(Math.Max(0, (int)level)).SelectMany(q => q).OrderBy(e => e.mSeq).ToList();
        }

        // The oldest message on the bus as an entry; eOff when nothing is queued.
        public static unsafe MsgCacheRef GetAPPShowMessageLog()
        {
            int type = -1;
            string msg = csUse.APPgetMessage(&type);
            LogLevelRef level = type == -1 ? LogLevelRef.eOff : type == 1 ? LogLevelRef.eError : type == 4 ? LogLevelRef.eWarn : LogLevelRef.eInfo;
            return new MsgCacheRef { m_time_str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), m_log_level = level, m_message = msg };
        }

        public static void SetLog2HostParamEx(string embedded, string host, string url)
        {
            lock (mLock)
            {
                mEmbeddedName = embedded;
                mHostName = host;
                mHostUrl = url;
            }
        }

        public static void SetLog2HostLevelMapEx(Dictionary<int, int> map)
        {
            lock (mLock) mHostLevelMap = new Dictionary<int, int>(map);
        }

        // Host entries go to a separate file, tagged with the source and target software and the mapped level.
        public static bool Log2Host(LogLevelRef level, string message, HostSoftware host, EmbeddedSoftware embedded)
        {
            lock (mLock) return Write("host_", $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}] [{embedded}->{host}] [{(int)level}] {message}");
        }

        public static bool Log2HostEx(LogLevelRef level, string message)
        {
            lock (mLock)
            {
                int mapped = mHostLevelMap.TryGetValue((int)level, out var m) ? m : (int)level;
                return Write("host_", $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}] [{mEmbeddedName}->{mHostName} {mHostUrl}] [{mapped}] {message}");
            }
        }

        public static bool Log2DebugString(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
            return true;
        }

        private static string ThreadTag() => mThreadName ?? Thread.CurrentThread.ManagedThreadId.ToString();

        // Caller holds mLock. False when Init has not been called or the file cannot be written.
        private static bool Write(string prefix, string line)
        {
            if (mDir == null) return false;
            try
            {
                File.AppendAllText(Path.Combine(mDir, prefix + DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
