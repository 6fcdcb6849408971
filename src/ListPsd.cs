using UnityEngine;

/// <summary>
/// The parts of SeumUI.list, a one-row value picker: the background and the two arrows; SeumUI
/// stretches them over the list's rect. Coordinates are in the 1920x1080 layout; the caller sets
/// the GUI matrix.
/// </summary>
public class ListPsd
{
    private static bool inited = false;

    static public Texture background;
    static public Texture arrowLeft;
    static public Texture arrowRight;

    public static void init()
    {
        if (inited)
        {
            return;
        }
        inited = true;

        background = Resources.Load<Texture>("ListPsd/background");
        arrowLeft = Resources.Load<Texture>("ListPsd/arrowLeft");
        arrowRight = Resources.Load<Texture>("ListPsd/arrowRight");
    }

    static public float background_x = 0;
    static public float background_y = 0;
    static public float background_width = 420;
    static public float background_height = 60;
    static public string background_value = "";
    static public Rect background_rect = new Rect(0, 0, 420, 60);

    static public float arrowLeft_x = 0;
    static public float arrowLeft_y = 0;
    static public float arrowLeft_width = 60;
    static public float arrowLeft_height = 60;
    static public string arrowLeft_value = "";
    static public Rect arrowLeft_rect = new Rect(0, 0, 60, 60);

    static public float arrowRight_x = 360;
    static public float arrowRight_y = 0;
    static public float arrowRight_width = 60;
    static public float arrowRight_height = 60;
    static public string arrowRight_value = "";
    static public Rect arrowRight_rect = new Rect(360, 0, 60, 60);
}
