/*
 * Draws a fixed-layout escape menu with Unity's immediate-mode GUI, using one set of position,
 * size and texture fields per layer. init loads the textures once from Resources under the
 * EscapeMenuPsd folder. It must run before drawing, because every Texture field starts out null.
 * Each draw_ method reads its layer's x, y, width and height fields and adds the caller's offsets.
 * It then tints the draw through GUI.color and restores the earlier colour so later GUI calls are
 * not tinted. draw_document draws every layer at its stored position, back to front: background,
 * box, then the buttons and the mouse-sensitivity box.
 */
using UnityEngine;

/// <summary>
/// PSDファイルから書き出したEscapeMenuPsdのドキュメントデータ。
/// </summary>
public class EscapeMenuPsd
{
    /// <summary>
    /// Set by the first init call and never cleared, so each later call returns early and the
    /// textures are loaded at most once while the class stays loaded.
    /// </summary>
    private static bool inited = false;

    /// <summary>
    /// EscapeMenuPsdを使用できるようにするために必ず呼び出す。
    /// </summary>
    public static void init()
    {
        // 初期化済みの場合は処理をスキップする。
        if (inited == true)
        {
            // Returning here leaves the Texture fields as they are, so a texture field reassigned
            // from outside is not overwritten by a second init call.
            return;
        }

        // 初期化済みフラグを設定する。
        inited = true;

        // リソースを読み込む。
        background = Resources.Load<Texture>( "EscapeMenuPsd/background" );
        // Paths are relative to a Resources folder. Resources.Load returns null when no Texture
        // asset matches, and that null is stored in the field without a check.
        box = Resources.Load<Texture>( "EscapeMenuPsd/box" );
        menu = Resources.Load<Texture>( "EscapeMenuPsd/menu" );
        options = Resources.Load<Texture>( "EscapeMenuPsd/options" );
        map = Resources.Load<Texture>( "EscapeMenuPsd/map" );
        nextLevel = Resources.Load<Texture>( "EscapeMenuPsd/nextLevel" );
        previousLevel = Resources.Load<Texture>( "EscapeMenuPsd/previousLevel" );
        restart = Resources.Load<Texture>( "EscapeMenuPsd/restart" );
        // Nothing is loaded for mouseSensitivity_area, because that layer is drawn as a GUI.Box
        // and has no Texture field.
        resume = Resources.Load<Texture>( "EscapeMenuPsd/resume" );
    }

    /// <summary>
    /// The background layer covers the whole 1920 by 1080 layout from the origin. Every other
    /// coordinate in this class is in the same pixel space, and nothing here scales it to the
    /// actual screen size.
    /// </summary>
    public static float background_x = 0f;
    public static float background_y = 0f;
    public static float background_width = 1920f;
    public static float background_height = 1080f;
    /// <summary>
    /// An empty string is kept beside each layer; none of the methods in this class reads it.
    /// </summary>
    public static string background_value = "";
    public static Texture background;
    /// <summary>
    /// Holds the same numbers as the four floats above. The draw method reads the floats, so
    /// changing background_x at runtime moves the drawing but leaves this Rect unchanged.
    /// </summary>
    public static Rect background_rect = new Rect(0f, 0f, 1920f, 1080f);

    /// <summary>
    /// backgroundを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_background( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( background_x + offsetX, background_y + offsetY, background_width, background_height ), background );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Panel behind the buttons. From (578, 173) it reaches x 1342 and y 887, which encloses every
    /// button rectangle below; for example, menu ends at 969 + 284 = 1253 and 682 + 141 = 823.
    /// </summary>
    public static float box_x = 578f;
    public static float box_y = 173f;
    public static float box_width = 764f;
    public static float box_height = 714f;
    public static string box_value = "";
    public static Texture box;
    /// <summary>
    /// Like every _rect field here, it is a snapshot of the initial floats and does not follow
    /// later edits to box_x, box_y, box_width or box_height.
    /// </summary>
    public static Rect box_rect = new Rect(578f, 173f, 764f, 714f);

    /// <summary>
    /// boxを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_box( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( box_x + offsetX, box_y + offsetY, box_width, box_height ), box );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Right-hand button of the bottom row, next to options at x 661. With offsetX 10, draw_menu
    /// places it at x 979 while menu_x stays 969, because offsets are added per call and never
    /// stored.
    /// </summary>
    public static float menu_x = 969f;
    public static float menu_y = 682f;
    public static float menu_width = 284f;
    public static float menu_height = 141f;
    public static string menu_value = "";
    public static Texture menu;
    public static Rect menu_rect = new Rect(969f, 682f, 284f, 141f);

    /// <summary>
    /// menuを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_menu( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( menu_x + offsetX, menu_y + offsetY, menu_width, menu_height ), menu );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Left-hand button of the bottom row. Its top, y 683, is one pixel lower than menu's 682; both
    /// are drawn exactly as stored.
    /// </summary>
    public static float options_x = 661f;
    public static float options_y = 683f;
    public static float options_width = 284f;
    public static float options_height = 141f;
    public static string options_value = "";
    public static Texture options;
    public static Rect options_rect = new Rect(661f, 683f, 284f, 141f);

    /// <summary>
    /// optionsを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_options( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( options_x + offsetX, options_y + offsetY, options_width, options_height ), options );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Drawn with GUI.Box and an empty label instead of a texture. Its bottom edge, 614 + 86 = 700,
    /// lies below the tops of options and menu (683 and 682). draw_document draws it after those
    /// two, so the box is painted over their upper strip.
    /// </summary>
    public static float mouseSensitivity_area_x = 654f;
    public static float mouseSensitivity_area_y = 614f;
    public static float mouseSensitivity_area_width = 605f;
    public static float mouseSensitivity_area_height = 86f;
    public static string mouseSensitivity_area_value = "";
    /// <summary>
    /// Only the float fields above feed draw_mouseSensitivity_area; this Rect keeps the starting
    /// values.
    /// </summary>
    public static Rect mouseSensitivity_area_rect = new Rect(654f, 614f, 605f, 86f);

    /// <summary>
    /// mouseSensitivity_areaを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_mouseSensitivity_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // ボックスを描画する。
        GUI.Box( new Rect( mouseSensitivity_area_x + offsetX, mouseSensitivity_area_y + offsetY, mouseSensitivity_area_width, mouseSensitivity_area_height ), "" );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Sits alone between the grid rows. Its centre, 815 + 284 / 2 = 957, is close to the midpoint
    /// of the left column start 661 and the right column end 1252, which is 956.5.
    /// </summary>
    public static float map_x = 815f;
    public static float map_y = 450f;
    public static float map_width = 284f;
    public static float map_height = 141f;
    public static string map_value = "";
    public static Texture map;
    /// <summary>
    /// Default draw area spans x 815 to 1099 and y 450 to 591, which leaves 614 - 591 = 23 pixels
    /// above the mouse-sensitivity box.
    /// </summary>
    public static Rect map_rect = new Rect(815f, 450f, 284f, 141f);

    /// <summary>
    /// mapを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_map( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( map_x + offsetX, map_y + offsetY, map_width, map_height ), map );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Right button of the second row. The rows step by the button height: 201 + 141 = 342, so the
    /// top two rows touch with no gap.
    /// </summary>
    public static float nextLevel_x = 968f;
    public static float nextLevel_y = 342f;
    public static float nextLevel_width = 284f;
    public static float nextLevel_height = 141f;
    public static string nextLevel_value = "";
    public static Texture nextLevel;
    /// <summary>
    /// Snapshot of the initial nextLevel floats; draw_nextLevel reads the floats, not this Rect.
    /// </summary>
    public static Rect nextLevel_rect = new Rect(968f, 342f, 284f, 141f);

    /// <summary>
    /// nextLevelを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_nextLevel( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( nextLevel_x + offsetX, nextLevel_y + offsetY, nextLevel_width, nextLevel_height ), nextLevel );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Left button of the second row, directly below resume. Its x of 661 is one pixel left of
    /// resume's 662.
    /// </summary>
    public static float previousLevel_x = 661f;
    public static float previousLevel_y = 342f;
    public static float previousLevel_width = 284f;
    public static float previousLevel_height = 141f;
    public static string previousLevel_value = "";
    public static Texture previousLevel;
    /// <summary>
    /// Snapshot of the initial previousLevel floats; draw_previousLevel does not read it.
    /// </summary>
    public static Rect previousLevel_rect = new Rect(661f, 342f, 284f, 141f);

    /// <summary>
    /// previousLevelを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_previousLevel( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( previousLevel_x + offsetX, previousLevel_y + offsetY, previousLevel_width, previousLevel_height ), previousLevel );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Right button of the top row. At default offsets it spans x 968 to 1252 and y 201 to 342.
    /// </summary>
    public static float restart_x = 968f;
    public static float restart_y = 201f;
    public static float restart_width = 284f;
    public static float restart_height = 141f;
    public static string restart_value = "";
    public static Texture restart;
    /// <summary>
    /// Snapshot of the initial restart floats; draw_restart does not read it.
    /// </summary>
    public static Rect restart_rect = new Rect(968f, 201f, 284f, 141f);

    /// <summary>
    /// restartを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_restart( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( restart_x + offsetX, restart_y + offsetY, restart_width, restart_height ), restart );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Left button of the top row. At default offsets it spans x 662 to 946 and y 201 to 342,
    /// inside the box, which starts at (578, 173).
    /// </summary>
    public static float resume_x = 662f;
    public static float resume_y = 201f;
    public static float resume_width = 284f;
    public static float resume_height = 141f;
    public static string resume_value = "";
    public static Texture resume;
    /// <summary>
    /// Snapshot of the initial resume floats; draw_resume builds its own Rect from the floats and
    /// the offsets on every call.
    /// </summary>
    public static Rect resume_rect = new Rect(662f, 201f, 284f, 141f);

    /// <summary>
    /// resumeを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_resume( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( resume_x + offsetX, resume_y + offsetY, resume_width, resume_height ), resume );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// この文書を描画する。
    /// </summary>
    public static void draw_document()
    {
        // backgroundを描画する。
        draw_background( 0f, 0f, 1f, 1f, 1f, 1f );

        // boxを描画する。
        draw_box( 0f, 0f, 1f, 1f, 1f, 1f );

        // menuを描画する。
        draw_menu( 0f, 0f, 1f, 1f, 1f, 1f );

        // optionsを描画する。
        draw_options( 0f, 0f, 1f, 1f, 1f, 1f );

        // mouseSensitivity_areaを描画する。
        draw_mouseSensitivity_area( 0f, 0f, 1f, 1f, 1f, 1f );

        // mapを描画する。
        draw_map( 0f, 0f, 1f, 1f, 1f, 1f );

        // nextLevelを描画する。
        draw_nextLevel( 0f, 0f, 1f, 1f, 1f, 1f );

        // previousLevelを描画する。
        draw_previousLevel( 0f, 0f, 1f, 1f, 1f, 1f );

        // restartを描画する。
        draw_restart( 0f, 0f, 1f, 1f, 1f, 1f );

        // resumeを描画する。
        draw_resume( 0f, 0f, 1f, 1f, 1f, 1f );
    }
}
