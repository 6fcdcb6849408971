/*
 * On start, the sign shows its solved material when its linked level's flag is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Rewired;

public class HellikuSign : MonoBehaviour {
	public int targetIndex;

	void Start () {
		// Only bit 0 of tauntExtended counts; for example, 3 passes and 2 fails.
		if ((Accounts.current.levels[LevelSelector.hellikuLinkedLevels[targetIndex]].tauntExtended & 1) == 1)  {
			var mats = GetComponent<MeshRenderer>().sharedMaterials;
			mats[1] = Resources.Load<Material>("Props/Materials/SignBoardSolved");
			// The changed array must be assigned back for the renderer to use it.
			GetComponent<MeshRenderer>().sharedMaterials = mats;
		}
	}
}
