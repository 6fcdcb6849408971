// Stands in for UnityEngine.Animation, AnimationState and AnimationClip: clips are known by name
// and have a length; a playing state runs with Time until its length has passed (looping wrap
// modes never end), then the next queued state starts. Nothing is animated.
using System.Collections.Generic;

namespace UnityEngine {
    public enum PlayMode {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum QueueMode {
        CompleteOthers = 0,
        PlayNow = 2
    }

    public enum WrapMode {
        Default = 0,
        Once = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public class AnimationClip : Object {
        float m_Length;
        WrapMode m_WrapMode;

        public AnimationClip() {
        }

        // Settable here (Unity derives it from the curves) so that a builder can give a clip its
        // length.
        public float length {
            get { return m_Length; }
            set { m_Length = value; }
        }

        public WrapMode wrapMode {
            get { return m_WrapMode; }
            set { m_WrapMode = value; }
        }
    }

    public class AnimationState {
        internal AnimationClip m_Clip;
        internal string m_Name;
        internal bool m_Enabled;
        // Time in the state at clock time m_Since.
        internal float m_Time;
        internal float m_Since;
        float m_Speed = 1f;
        WrapMode m_WrapMode;

        internal AnimationState(AnimationClip clip, string name, WrapMode wrapMode) {
            m_Clip = clip;
            m_Name = name;
            m_WrapMode = wrapMode;
        }

        internal AnimationState Copy() {
            AnimationState copy = new AnimationState(m_Clip, m_Name, m_WrapMode);
            copy.m_Speed = m_Speed;
            return copy;
        }

        public float length { get { return m_Clip != null ? m_Clip.length : 0f; } }

        public float speed {
            get { return m_Speed; }
            set {
                m_Time = time;
                m_Since = Time.time;
                m_Speed = value;
            }
        }

        public float time {
            get { return m_Enabled ? m_Time + (Time.time - m_Since) * m_Speed : m_Time; }
            set {
                m_Time = value;
                m_Since = Time.time;
            }
        }

        internal bool Loops {
            get { return m_WrapMode == WrapMode.Loop || m_WrapMode == WrapMode.PingPong || m_WrapMode == WrapMode.ClampForever; }
        }
    }

    public class Animation : Behaviour {
        // The states and the queue of one Animation. A clone made by Instantiate notices that the
        // table is not its own and makes its own copy, not playing.
        class StateTable {
            internal Animation m_Owner;
            internal List<AnimationState> m_States = new List<AnimationState>();
            internal List<AnimationState> m_Queue = new List<AnimationState>();
            internal bool m_AutoPlayed;
        }

        AnimationClip m_Clip;
        bool m_PlayAutomatically = true;
        StateTable m_Table;

        public AnimationClip clip {
            get { return m_Clip; }
            set { m_Clip = value; }
        }

        public bool isPlaying {
            get {
                Advance();
                foreach (AnimationState state in Table.m_States) {
                    if (state.m_Enabled) return true;
                }
                return false;
            }
        }

        public void AddClip(AnimationClip clip, string newName) {
            AnimationState state = Find(newName);
            if (state != null) Table.m_States.Remove(state);
            Table.m_States.Add(new AnimationState(clip, newName, clip.wrapMode));
        }

        public bool IsPlaying(string name) {
            Advance();
            AnimationState state = Find(name);
            return state != null && state.m_Enabled;
        }

        public bool Play(string animation) {
            return Play(animation, PlayMode.StopSameLayer);
        }

        // Every state here is on one layer, so both modes stop the others. A state already
        // playing goes on without rewinding, as in Unity.
        public bool Play(string animation, PlayMode mode) {
            Advance();
            AnimationState state = Find(animation);
            if (state == null) return false;
            Table.m_Queue.Clear();
            foreach (AnimationState other in Table.m_States) {
                if (other != state) Halt(other);
            }
            if (!state.m_Enabled) Begin(state, Time.time);
            return true;
        }

        // Plays the state after the playing ones end (CompleteOthers), or now (PlayNow).
        public AnimationState PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer) {
            Advance();
            AnimationState state = Find(animation);
            if (state == null) return null;
            if (queue == QueueMode.PlayNow || !isPlaying) {
                Play(animation, mode);
            } else {
                Table.m_Queue.Add(state);
            }
            return state;
        }

        public void Stop() {
            Advance();
            Table.m_Queue.Clear();
            foreach (AnimationState state in Table.m_States) Halt(state);
        }

        StateTable Table {
            get {
                if (m_Table == null) {
                    m_Table = new StateTable();
                    m_Table.m_Owner = this;
                } else if (!ReferenceEquals(m_Table.m_Owner, this)) {
                    StateTable own = new StateTable();
                    own.m_Owner = this;
                    foreach (AnimationState state in m_Table.m_States) own.m_States.Add(state.Copy());
                    m_Table = own;
                }
                return m_Table;
            }
        }

        AnimationState Find(string name) {
            foreach (AnimationState state in Table.m_States) {
                if (state.m_Name == name) return state;
            }
            return null;
        }

        static void Begin(AnimationState state, float at) {
            state.m_Time = 0f;
            state.m_Since = at;
            state.m_Enabled = true;
        }

        static void Halt(AnimationState state) {
            state.m_Enabled = false;
            state.m_Time = 0f;
        }

        // Ends the states whose length has passed and starts the queued ones in turn; also plays
        // the default clip the first time, when playAutomatically.
        void Advance() {
            StateTable table = Table;
            if (!table.m_AutoPlayed && m_Clip != null) {
                table.m_AutoPlayed = true;
                AnimationState first = Find(m_Clip.name);
                if (m_PlayAutomatically && first != null) Begin(first, Time.time);
            }
            while (true) {
                float endedAt = float.NegativeInfinity;
                bool anyPlaying = false;
                foreach (AnimationState state in table.m_States) {
                    if (!state.m_Enabled) continue;
                    if (!state.Loops && state.speed > 0f && state.time >= state.length) {
                        endedAt = System.Math.Max(endedAt, state.m_Since + (state.length - state.m_Time) / state.speed);
                        Halt(state);
                    } else {
                        anyPlaying = true;
                    }
                }
                if (anyPlaying || table.m_Queue.Count == 0) return;
                AnimationState next = table.m_Queue[0];
                table.m_Queue.RemoveAt(0);
                Begin(next, float.IsNegativeInfinity(endedAt) ? Time.time : endedAt);
            }
        }
    }
}
