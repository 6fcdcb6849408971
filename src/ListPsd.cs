using UnityEngine;

/// <summary>
/// The parts of SeumUI.list, a one-row value picker: the background and the two arrows; SeumUI
/// stretches them over the list's rect. background_height is the row's height in the 1920x1080
/// layout.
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

    static public float background_height = 60;
}
