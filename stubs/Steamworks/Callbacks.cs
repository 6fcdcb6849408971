// Stand-in for Steamworks.NET's Callback<T> (a handler for a callback that the client broadcasts)
// and CallResult<T> (a handler for the result of one asynchronous call). SteamAPI.RunCallbacks
// delivers them.
using System.Collections.Generic;

namespace Steamworks {
    public sealed class Callback<T> {
        public delegate void DispatchDelegate(T param);

        static List<Callback<T>> registered = new List<Callback<T>>();
        DispatchDelegate func;

        public static Callback<T> Create(DispatchDelegate func) {
            Callback<T> callback = new Callback<T>();
            callback.func = func;
            registered.Add(callback);
            return callback;
        }

        internal static void deliver(T param) {
            foreach (Callback<T> callback in registered.ToArray()) {
                callback.func(param);
            }
        }
    }

    public sealed class CallResult<T> {
        public delegate void APIDispatchDelegate(T param, bool bIOFailure);

        static Dictionary<ulong, CallResult<T>> waiting = new Dictionary<ulong, CallResult<T>>();
        APIDispatchDelegate func;
        SteamAPICall_t call = SteamAPICall_t.Invalid;

        public static CallResult<T> Create(APIDispatchDelegate func) {
            CallResult<T> result = new CallResult<T>();
            result.func = func;
            return result;
        }

        public void Set(SteamAPICall_t hAPICall) {
            call = hAPICall;
            if (call != SteamAPICall_t.Invalid) {
                waiting[call.m_SteamAPICall] = this;
            }
        }

        public bool IsActive() {
            return call != SteamAPICall_t.Invalid;
        }

        internal static void deliver(SteamAPICall_t hAPICall, T param) {
            CallResult<T> result;
            if (!waiting.TryGetValue(hAPICall.m_SteamAPICall, out result)) {
                return;
            }
            waiting.Remove(hAPICall.m_SteamAPICall);
            result.call = SteamAPICall_t.Invalid;
            // bIOFailure is always false in this stub, whereas Steamworks.NET passes true when the
            // call failed on I/O.
            result.func(param, false);
        }
    }
}
