/*
 * Keeps one combined delegate per message type in a static dictionary for the life of the process;
 * nothing removes a listener. Triggering a type with no listener does nothing, and a listener
 * added twice runs twice.
 */
using System;
using System.Collections.Generic;

namespace GameCore {
    public enum EMessageType { ShowTip, ShowDialog }

    /// <summary>
    /// Hands a message's arguments to every listener of its type. A listener's argument types must match
    /// the trigger's.
    /// </summary>
    public static class EventDispatcher {
        static readonly Dictionary<EMessageType, Delegate> listeners = new Dictionary<EMessageType, Delegate>();

        public static void AddListener<T1, T2, T3>(EMessageType type, Action<T1, T2, T3> listener) {
            Add(type, listener);
        }

        public static void AddListener<T1, T2, T3, T4>(EMessageType type, Action<T1, T2, T3, T4> listener) {
            Add(type, listener);
        }

        public static void TriggerEvent<T1, T2, T3>(EMessageType type, T1 arg1, T2 arg2, T3 arg3) {
            // The cast throws InvalidCastException when the trigger's type arguments differ from
            // the listeners'.
            if (listeners.TryGetValue(type, out var listener)) {
                ((Action<T1, T2, T3>)listener)(arg1, arg2, arg3);
            }
        }

        public static void TriggerEvent<T1, T2, T3, T4>(EMessageType type, T1 arg1, T2 arg2, T3 arg3, T4 arg4) {
            if (listeners.TryGetValue(type, out var listener)) {
                ((Action<T1, T2, T3, T4>)listener)(arg1, arg2, arg3, arg4);
            }
        }

        static void Add(EMessageType type, Delegate listener) {
            // others stays null for a new type, and Combine(null, listener) gives listener itself;
            // Combine throws if the two delegate types differ.
            listeners.TryGetValue(type, out var others);
            listeners[type] = Delegate.Combine(others, listener);
        }
    }
}
