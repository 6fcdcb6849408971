using System;
using UnityEngine;

/// <summary>
/// A platform that travels from where it was placed through its waypoints, one fixed step at a
/// time: it takes a waypoint's duration to reach it and then waits there for its wait. Without
/// loop it stops at the last waypoint; with loop it goes on from the last waypoint to the first
/// and round again; with loopBounce it goes back the same way to where it was placed and out
/// again. It starts delay seconds after it becomes active. Time counts from the restart
/// (Game.restartTimestamp), so a replay sees it where the run did. Triggers toggle it
/// (TriggerObject), as they do a DartGun.
/// </summary>
public class MovingPlatform : Platform {
    [Serializable]
    public struct Waypoint {
        /// <summary>Seconds to travel to this waypoint.</summary>
        public float duration;
        /// <summary>Seconds to stay once there.</summary>
        public float wait;
        /// <summary>Local position under the platform's parent.</summary>
        public Vector3 position;
        public Quaternion rotation;
        /// <summary>Place in the platform's list; sortInPlace orders by it.</summary>
        public int index;
    }

    public Waypoint[] waypoints = new Waypoint[0];
    public bool loop = false;
    public bool loopBounce = false;
    public float delay = 0f;

    /// <summary>
    /// 0: waits for its triggers; any other value (the editor writes 2): moves from the start.
    /// </summary>
    public int startActiveValue = 2;

    /// <summary>
    /// -1: every toggle applies at once. Otherwise the state changes once that many have come.
    /// </summary>
    public int triggersRequired = -1;

    bool active;
    int triggersFired;
    Vector3 startPosition;
    Quaternion startRotation;

    // The leg under way: forward, leg i runs from point i to point i + 1, where point 0 is where
    // the platform was placed and point i + 1 is waypoints[i]; leg waypoints.Length is the loop's
    // way back from the last waypoint to the first. Backward, leg i runs from point i + 1 to i.
    int leg;
    int direction;
    float legTime;
    float delayLeft;
    bool finished;

    // The state before the last step, for stopAndMoveToPreviousPosition.
    Vector3 previousPosition;
    Quaternion previousRotation;
    int previousLeg;
    int previousDirection;
    float previousLegTime;
    float previousDelayLeft;
    bool previousFinished;

    static public Waypoint[] sortInPlace(Waypoint[] waypoints) {
        Array.Sort(waypoints, (a, b) => a.index.CompareTo(b.index));
        return waypoints;
    }

    void Awake() {
        startPosition = transform.localPosition;
        startRotation = transform.rotation;
        reset();
    }

    void FixedUpdate() {
        step(Time.deltaTime);
    }

    void step(float deltaTime) {
        savePrevious();
        if (!active || finished || waypoints.Length == 0) {
            return;
        }
        if (delayLeft > 0f) {
            delayLeft -= deltaTime;
            return;
        }

        legTime += deltaTime;
        int from, to;
        float duration, wait;
        getLeg(out from, out to, out duration, out wait);
        var t = duration > 0f ? Mathf.Clamp01(legTime / duration) : 1f;
        transform.localPosition = Vector3.Lerp(pointPosition(from), pointPosition(to), t);
        transform.rotation = Quaternion.Slerp(pointRotation(from), pointRotation(to), t);

        if (legTime >= duration + wait) {
            legTime -= duration + wait;
            nextLeg();
        }
    }

    void savePrevious() {
        previousPosition = transform.localPosition;
        previousRotation = transform.rotation;
        previousLeg = leg;
        previousDirection = direction;
        previousLegTime = legTime;
        previousDelayLeft = delayLeft;
        previousFinished = finished;
    }

    Vector3 pointPosition(int point) {
        return point == 0 ? startPosition : waypoints[point - 1].position;
    }

    Quaternion pointRotation(int point) {
        return point == 0 ? startRotation : waypoints[point - 1].rotation;
    }

    void getLeg(out int from, out int to, out float duration, out float wait) {
        var count = waypoints.Length;
        if (direction < 0) {
            from = leg + 1;
            to = leg;
            duration = waypoints[leg].duration;
            wait = leg > 0 ? waypoints[leg - 1].wait : 0f;
        } else if (leg == count) {
            from = count;
            to = 1;
            duration = waypoints[0].duration;
            wait = waypoints[0].wait;
        } else {
            from = leg;
            to = leg + 1;
            duration = waypoints[leg].duration;
            wait = waypoints[leg].wait;
        }
    }

    void nextLeg() {
        var count = waypoints.Length;
        if (direction < 0) {
            if (leg > 0) {
                leg--;
            } else {
                direction = 1;
            }
        } else if (leg == count) {
            // Back on the first waypoint: on to the second (with a single waypoint, stay).
            leg = 1;
        } else if (leg + 1 < count) {
            leg++;
        } else if (loop) {
            leg = count;
        } else if (loopBounce) {
            direction = -1;
        } else {
            finished = true;
        }
    }

    /// <summary>
    /// Called when the platform runs into static geometry: it goes back to where it was before
    /// its last step, and stays there as long as the way is blocked.
    /// </summary>
    public void stopAndMoveToPreviousPosition() {
        transform.localPosition = previousPosition;
        transform.rotation = previousRotation;
        leg = previousLeg;
        direction = previousDirection;
        legTime = previousLegTime;
        delayLeft = previousDelayLeft;
        finished = previousFinished;
    }

    public void toggle() {
        if (triggersRequired != -1) {
            triggersFired += 1;
        }
        if (triggersRequired == -1 || triggersFired >= triggersRequired) {
            if (!active) {
                delayLeft = delay;
            }
            active = !active;
        }
    }

    void reset() {
        active = startActiveValue != 0;
        triggersFired = 0;
        leg = 0;
        direction = 1;
        legTime = 0f;
        delayLeft = delay;
        finished = false;
        transform.localPosition = startPosition;
        transform.rotation = startRotation;
        savePrevious();
    }

    /// <summary>
    /// Back to the start, then caught up with the time since the restart, which a replay puts in
    /// the past.
    /// </summary>
    void RestartLevelCallback() {
        reset();
        var steps = Mathf.RoundToInt((Time.time - Game.restartTimestamp) / Time.fixedDeltaTime);
        for (var i = 0; i < steps; i++) {
            step(Time.fixedDeltaTime);
        }
    }
}
