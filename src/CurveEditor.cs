/*
 * Logs the inspector-edited animationCurve once at startup as a comma-separated list of C#
 * Keyframe constructors, giving time, value, inTangent and outTangent for each key, ready to paste
 * into code.
 */
using UnityEngine;

public class CurveEditor : MonoBehaviour
{

	public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 0.5f), new Keyframe(1, 1));

    private void Start() {
        string str = "";

        for(int i = 0; i < animationCurve.length; i++)
        {
            str += string.Format("new Keyframe({0}f, {1}f, {2}f, {3}f),", animationCurve.keys[i].time, animationCurve.keys[i].value, animationCurve.keys[i].inTangent, animationCurve.keys[i].outTangent);
        }

        Debug.Log(str);
    }

    private void Update () {

	}
}
