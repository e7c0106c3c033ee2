// Stands in for Unity's MissingComponentException.
using System;

namespace UnityEngine {
    public class MissingComponentException : Exception {
        public MissingComponentException(string message) : base(message) {
        }
    }
}
