/*
 * Setter helper that assigns only when the value differs under default equality, and only then
 * passes the calling member's name to the callback.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace s_center2 {
    public static class Ref {
        public static bool Set<T>(
            ref T reference,
            T value,
            Action<string>? callback = null,
            [CallerMemberName] string? caller = null) {
            if (EqualityComparer<T>.Default.Equals(reference, value))
                return false;
            reference = value;
            callback?.Invoke(caller!);
            return true;
        }
    }
}
