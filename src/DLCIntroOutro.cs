using Rewired;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the DLC1Intro and DLC1Outro scenes: the scene's pages, turned by a click, the accept
/// action or secondsPerPage (the back action skips the rest), then a fade to black. After the
/// intro the DLC campaign opens in the level selector and the intro is marked as seen; after the
/// outro the player goes back to the DLC's level selector.
/// </summary>
public class DLCIntroOutro : MonoBehaviour {
    /// <summary>
    /// Whether the SimpleTransition fade-in of the level selector has been started. A scene that
    /// leaves the screen covered clears it, so the level selector uncovers it on arrival.
    /// </summary>
    static public bool simpleTransitionIntroStarted = false;

    public int pageCount = 3;
    public float secondsPerPage = 8f;

    string sceneName;
    Texture[] pages;
    int page;
    float pageTimestamp;
    bool leaving;
    Player player;

    void Start() {
        SimpleTransition.init();
        SeumUI.init();
        GameCursor.init();
        player = ReInput.players.GetPlayer(0);

        sceneName = SceneManager.GetActiveScene().name;
        pages = new Texture[pageCount];
        for (int i = 0; i < pageCount; i++) {
            pages[i] = Resources.Load<Texture>("DLCIntroOutro/" + sceneName + "/page" + (i + 1));
        }
        page = 0;
        pageTimestamp = Time.time;
        leaving = false;
        SimpleTransition.startIntro();
    }

    void Update() {
        SeumUI.update();
        GameCursor.performUpdate();

        if (leaving) {
            if (!SimpleTransition.inProgress()) {
                goOn();
            }
            return;
        }

        if (Application.isEditor ? player.GetButtonDown(14) : player.GetButtonDown(13)) {
            finish();
        } else if (player.GetButtonDown(24) || Time.time - pageTimestamp > secondsPerPage) {
            nextPage();
        }
    }

    void OnGUI() {
        SeumUI.recalculateMatrices();

        SeumUI.stashAndReplaceMatrix(SeumUI.responsiveZoomMiddleCenter);
        if (page < pages.Length) {
            GUI.DrawTexture(new Rect(0f, 0f, SeumUI.LAYOUT_WIDTH, SeumUI.LAYOUT_HEIGHT), pages[page]);
        }
        SeumUI.unstashMatrix();

        SeumUI.stashAndReplaceMatrix(SeumUI.stretch);
        if (!leaving && SeumUI.area(new Rect(0f, 0f, SeumUI.LAYOUT_WIDTH, SeumUI.LAYOUT_HEIGHT))) {
            nextPage();
        }
        SeumUI.unstashMatrix();

        SimpleTransition.draw();
    }

    void nextPage() {
        page++;
        pageTimestamp = Time.time;
        if (page >= pages.Length) {
            page = pages.Length - 1;
            finish();
        }
    }

    void finish() {
        leaving = true;
        SimpleTransition.startOutro(Color.black);
        simpleTransitionIntroStarted = false;
    }

    void goOn() {
        if (sceneName == "DLC1Intro") {
            Accounts.current.playedDLC1Intro = true;
            Accounts.flushGameData();
        }
        LevelSelector.selectorEp = -1;
        LevelSelector.selectorDlc = (int)DLC.DRUNK_SIDE_OF_THE_MOON;
        SceneManager.LoadScene("LevelSelector");
    }
}
