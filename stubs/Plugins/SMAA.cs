// Stand-in for the SMAA anti-aliasing camera image effect (Smaa.SMAA): a component that can be
// enabled and disabled and draws nothing.
using UnityEngine;

namespace Smaa {
    public class SMAA : MonoBehaviour {
    }
}
