using Rewired;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the comic strip scenes (StripIntro, StripOutro1, StripOutro2): the pages of the scene's
/// strip, one after another. A click or the accept action turns the page, and so does
/// secondsPerPage; the back action skips the rest. After the last page the screen fades to black
/// and the scene goes where returnTo says.
/// </summary>
public class Strip : MonoBehaviour {
    /// <summary>
    /// Where to go after the strip: 1 = the level selector (the strip came from playing), 2 = the
    /// main menu (watched from the extras).
    /// </summary>
    static public int returnTo = 2;

    public int pageCount = 4;
    public float secondsPerPage = 8f;

    protected string sceneName;
    Texture[] pages;
    int page;
    float pageTimestamp;
    bool leaving;
    Player player;

    void Start() {
        Game.commonInit();
        SeumUI.init();
        GameCursor.init();
        player = ReInput.players.GetPlayer(0);

        sceneName = SceneManager.GetActiveScene().name;
        pages = new Texture[pageCount];
        for (int i = 0; i < pageCount; i++) {
            pages[i] = Resources.Load<Texture>(GetType().Name + "/" + sceneName + "/page" + (i + 1));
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
        // The next scene starts covered; the level selector fades in when it sees this.
        DLCIntroOutro.simpleTransitionIntroStarted = false;
    }

    protected virtual void goOn() {
        if (returnTo == 1) {
            // After the intro strip the first visit of the level selector (the elevator ride)
            // comes next, and the strip is not shown again on Play.
            if (sceneName == "StripIntro" && Accounts.current.introData == 0) {
                Accounts.current.introData = 1;
                Accounts.flushGameData();
            }
            SceneManager.LoadScene("LevelSelector");
        } else {
            SimpleTransition.startIntro();
            DLCIntroOutro.simpleTransitionIntroStarted = true;
            SceneManager.LoadScene("MainMenu");
        }
    }
}
