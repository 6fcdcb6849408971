// Stand-in for the SSAO Pro camera image effect: a component that can be enabled and disabled and
// draws nothing.
using UnityEngine;

public class SSAOPro : MonoBehaviour {
}
