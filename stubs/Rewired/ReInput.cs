// Stand-in for the Rewired input library's ReInput: ReInput.players.GetPlayer(n) gives the Player
// whose calls the scripts make. The actions are set by numeric id with SetAction, which only the
// launcher (its input script) and tests call; the real library has no such member.
using System.Collections.Generic;
using UnityEngine;

namespace Rewired {
    public static class ReInput {
        public sealed class PlayerHelper {
            Dictionary<int, Player> players = new Dictionary<int, Player>();

            public Player GetPlayer(int playerId) {
                Player player;
                if (!players.TryGetValue(playerId, out player)) {
                    player = new Player(playerId);
                    players[playerId] = player;
                }
                return player;
            }
        }

        static PlayerHelper playerHelper = new PlayerHelper();

        // Each action's values by the frame from which they hold, oldest first.
        static Dictionary<int, List<KeyValuePair<int, float>>> actions = new Dictionary<int, List<KeyValuePair<int, float>>>();

        // The frame clock seen last: when it goes back (a fresh world), the old values are dropped.
        static int lastFrame = 0;

        public static PlayerHelper players {
            get { return playerHelper; }
        }

        // The value holds from the next frame (Time.frameCount + 1) until set again. It is player
        // 0's input.
        public static void SetAction(int actionId, float value) {
            checkClock();
            List<KeyValuePair<int, float>> changes;
            if (!actions.TryGetValue(actionId, out changes)) {
                changes = new List<KeyValuePair<int, float>>();
                actions[actionId] = changes;
            }
            int frame = Time.frameCount + 1;
            changes.RemoveAll(change => change.Key >= frame);
            // Values that no frame from the current one's previous on can read are dropped.
            while (changes.Count > 1 && changes[1].Key <= Time.frameCount - 1) {
                changes.RemoveAt(0);
            }
            changes.Add(new KeyValuePair<int, float>(frame, value));
        }

        internal static IEnumerable<int> actionIds {
            get { checkClock(); return actions.Keys; }
        }

        internal static float valueAt(int actionId, int frame) {
            checkClock();
            List<KeyValuePair<int, float>> changes;
            if (actions.TryGetValue(actionId, out changes)) {
                for (int i = changes.Count - 1; i >= 0; i--) {
                    if (changes[i].Key <= frame) {
                        return changes[i].Value;
                    }
                }
            }
            return 0f;
        }

        static void checkClock() {
            if (Time.frameCount < lastFrame) {
                actions.Clear();
            }
            lastFrame = Time.frameCount;
        }
    }
}
