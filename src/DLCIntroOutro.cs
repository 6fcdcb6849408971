using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the DLC1Intro and DLC1Outro scenes: the scene's pages, turned by a click, the accept
/// action or secondsPerPage (the back action skips the rest), then a fade to black. After the
/// intro the DLC campaign opens in the level selector and the intro is marked as seen; after the
/// outro the player goes back to the DLC's level selector.
/// </summary>
public class DLCIntroOutro : Strip {
    /// <summary>
    /// Whether the SimpleTransition fade-in of the level selector has been started. A scene that
    /// leaves the screen covered clears it, so the level selector uncovers it on arrival.
    /// </summary>
    static public bool simpleTransitionIntroStarted = false;

    protected override void goOn() {
        if (sceneName == "DLC1Intro") {
            Accounts.current.playedDLC1Intro = true;
            Accounts.flushGameData();
        }
        LevelSelector.selectorEp = -1;
        LevelSelector.selectorDlc = (int)DLC.DRUNK_SIDE_OF_THE_MOON;
        SceneManager.LoadScene("LevelSelector");
    }
}
