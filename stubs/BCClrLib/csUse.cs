// Stand-in for the maker's closed BCClrLib.bcclr2cs.csUse (native C++/CLI, not shipped):
// an in-process message bus and an application parameter store, thread-safe.
using System.Collections.Generic;

namespace BCClrLib.bcclr2cs
{
    public static class csUse
    {
        private static readonly object mLock = new object();
        private static readonly Queue<KeyValuePair<string, int>> mMessages = new Queue<KeyValuePair<string, int>>();
        private static readonly Dictionary<string, string> mStringParams = new Dictionary<string, string>();
        private static readonly Dictionary<string, bool> mBoolParams = new Dictionary<string, bool>();

        public static void APPshowMessage(string msg, int type)
        {
            lock (mLock) mMessages.Enqueue(new KeyValuePair<string, int>(msg, type));
        }

        // Takes the oldest message and writes its type; writes -1 and returns "" when the queue is empty.
        public static unsafe string APPgetMessage(int* type)
        {
            lock (mLock)
            {
                if (mMessages.Count == 0)
                {
                    *type = -1;
                    return "";
                }
                var msg = mMessages.Dequeue();
                *type = msg.Value;
                return msg.Key;
            }
        }

        public static void APPaddOrSetParamString(string key, string value)
        {
            lock (mLock) mStringParams[key] = value;
        }

        public static string APPgetParamString(string key)
        {
            lock (mLock) return mStringParams.TryGetValue(key, out var value) ? value : "";
        }

        public static void APPaddOrSetParamBool(string key, bool value)
        {
            lock (mLock) mBoolParams[key] = value;
        }

        public static bool APPgetParamBool(string key)
        {
            lock (mLock) return mBoolParams.TryGetValue(key, out var value) && value;
        }
    }
}
