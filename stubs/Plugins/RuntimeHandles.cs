// Stand-in for the Battlehub runtime transform handles library (Battlehub.RTHandles):
// RuntimeHandles.DoPositionHandle, which draws a move gizmo, draws nothing here.
using UnityEngine;

namespace Battlehub.RTHandles {
    public enum RuntimeHandleAxis {
        None = 0,
    }

    public static class RuntimeHandles {
        public static void DoPositionHandle(Vector3 position, Quaternion rotation, RuntimeHandleAxis selectedAxis) {
        }
    }
}
