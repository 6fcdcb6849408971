// Stand-in for the Rewired input library's Player: the button and axis calls the scripts make, by
// numeric action id, reading what ReInput.SetAction set. Player 0 has that input; other players
// have none.
using UnityEngine;

namespace Rewired {
    public sealed class Player {
        int playerId;

        internal Player(int playerId) {
            this.playerId = playerId;
        }

        float value(int actionId, int frame) {
            return playerId == 0 ? ReInput.valueAt(actionId, frame) : 0f;
        }

        public bool GetButton(int actionId) {
            return value(actionId, Time.frameCount) != 0f;
        }

        public bool GetButtonDown(int actionId) {
            return value(actionId, Time.frameCount) != 0f && value(actionId, Time.frameCount - 1) == 0f;
        }

        public bool GetButtonUp(int actionId) {
            return value(actionId, Time.frameCount) == 0f && value(actionId, Time.frameCount - 1) != 0f;
        }

        // Any action held, buttons and axes alike, as Rewired gives every action a button state.
        public bool GetAnyButton() {
            foreach (int actionId in ReInput.actionIds) {
                if (GetButton(actionId)) return true;
            }
            return false;
        }

        public float GetAxis(int actionId) {
            return value(actionId, Time.frameCount);
        }
    }
}
