/*
 * Sets up shared game state for level 0 without a normal level load and forces the level
 * transition open. It runs the common late update every frame and loads the Game scene on Return.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PropsDebug : MonoBehaviour
{
	private void Awake()
	{
		Game.commonInit();
		Game.currentLevel = 0;
		Game.transientLevelContainer = new GameObject();
		Game.transientLevelContainer.name = "TransientLevelContainer";
		LevelTransition.forceOpen();
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Return))
		{
			SceneManager.LoadScene("Game");
		}
	}

	private void LateUpdate()
	{
		Game.commonLateUpdate();
	}
}
