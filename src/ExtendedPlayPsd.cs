/*
 * Draws a fixed-layout screen with Unity's immediate-mode GUI. The screen has a panel, four
 * texture buttons stacked at x 1068, each with an empty GUI.Box to its left, a back button, and a
 * back-key hint group. init loads the eight textures once from Resources under the ExtendedPlayPsd
 * folder. It must run before drawing, since every Texture field starts null. Each draw_ method
 * reads its layer's x, y, width and height fields, adds the caller's offsets, tints through
 * GUI.color and then restores the earlier colour. draw_controller forwards one set of offsets and
 * colour to the three parts of the hint. draw_document calls those three parts directly and draws
 * the other layers in a fixed order.
 */
using UnityEngine;

/// <summary>
/// PSDファイルから書き出したExtendedPlayPsdのドキュメントデータ。
/// </summary>
public class ExtendedPlayPsd
{
    /// <summary>
    /// Set on the first init call and never reset, so later calls return at once and each texture
    /// is loaded at most once while the class stays loaded.
    /// </summary>
    private static bool inited = false;

    /// <summary>
    /// ExtendedPlayPsdを使用できるようにするために必ず呼び出す。
    /// </summary>
    public static void init()
    {
        // 初期化済みの場合は処理をスキップする。
        if (inited == true)
        {
            // Returning here leaves the Texture fields as they are, including any reassigned from
            // outside.
            return;
        }

        // 初期化済みフラグを設定する。
        inited = true;

        // リソースを読み込む。
        box = Resources.Load<Texture>( "ExtendedPlayPsd/box" );
        // Paths are relative to a Resources folder. Resources.Load yields null when no Texture
        // asset matches, and that null is stored without a check.
        ep2 = Resources.Load<Texture>( "ExtendedPlayPsd/ep2" );
        ep1 = Resources.Load<Texture>( "ExtendedPlayPsd/ep1" );
        regular = Resources.Load<Texture>( "ExtendedPlayPsd/regular" );
        dlc1 = Resources.Load<Texture>( "ExtendedPlayPsd/dlc1" );
        back = Resources.Load<Texture>( "ExtendedPlayPsd/back" );
        controller_keyBackXbox = Resources.Load<Texture>( "ExtendedPlayPsd/controller_keyBackXbox" );
        // Both back-key icons are loaded on every first init, and both are drawn by
        // draw_controller and by draw_document.
        controller_keyBackPS = Resources.Load<Texture>( "ExtendedPlayPsd/controller_keyBackPS" );
    }

    /// <summary>
    /// Panel from (493, 106) to (1428, 980). It encloses the four buttons, the text boxes and the
    /// back button, whose bottom is 765 + 141 = 906. The controller hint, which starts at y 965,
    /// lies outside it.
    /// </summary>
    public static float box_x = 493f;
    public static float box_y = 106f;
    public static float box_width = 935f;
    public static float box_height = 874f;
    public static string box_value = "";
    public static Texture box;
    /// <summary>
    /// Holds the same numbers as the floats above. draw_box reads the floats, so runtime edits to
    /// box_x and the other floats do not reach this Rect.
    /// </summary>
    public static Rect box_rect = new Rect(493f, 106f, 935f, 874f);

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
    /// Third button in the column. By y, the column runs regular 173, ep1 325, ep2 442, dlc1 595,
    /// which is not the order in which init loads the textures or draw_document draws the layers.
    /// </summary>
    public static float ep2_x = 1068f;
    public static float ep2_y = 442f;
    public static float ep2_width = 284f;
    public static float ep2_height = 141f;
    public static string ep2_value = "";
    public static Texture ep2;
    /// <summary>
    /// Snapshot of the initial ep2 floats; draw_ep2 does not read it.
    /// </summary>
    public static Rect ep2_rect = new Rect(1068f, 442f, 284f, 141f);

    /// <summary>
    /// ep2を描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_ep2( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( ep2_x + offsetX, ep2_y + offsetY, ep2_width, ep2_height ), ep2 );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty GUI.Box to the left of ep2. It ends at x 570 + 476 = 1046, which is 22 pixels before
    /// the button column at 1068. It starts 499 - 442 = 57 pixels below the button's top, while the
    /// other three text boxes sit 61 below theirs.
    /// </summary>
    public static float ep2Text_area_x = 570f;
    public static float ep2Text_area_y = 499f;
    public static float ep2Text_area_width = 476f;
    public static float ep2Text_area_height = 56f;
    /// <summary>
    /// An empty string like the other _value fields; no method in this class reads it.
    /// </summary>
    public static string ep2Text_area_value = "";
    public static Rect ep2Text_area_rect = new Rect(570f, 499f, 476f, 56f);

    /// <summary>
    /// ep2Text_areaを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_ep2Text_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // ボックスを描画する。
        GUI.Box( new Rect( ep2Text_area_x + offsetX, ep2Text_area_y + offsetY, ep2Text_area_width, ep2Text_area_height ), "" );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// ep1's bottom edge, 325 + 141 = 466, lies below ep2's top at 442, so the two overlap by 24
    /// pixels. draw_document draws ep1 after ep2, so ep1 covers that strip of ep2 wherever its
    /// texture is opaque.
    /// </summary>
    public static float ep1_x = 1068f;
    public static float ep1_y = 325f;
    public static float ep1_width = 284f;
    public static float ep1_height = 141f;
    public static string ep1_value = "";
    public static Texture ep1;
    /// <summary>
    /// Snapshot of the initial ep1 floats; draw_ep1 reads the floats instead.
    /// </summary>
    public static Rect ep1_rect = new Rect(1068f, 325f, 284f, 141f);

    /// <summary>
    /// ep1を描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_ep1( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( ep1_x + offsetX, ep1_y + offsetY, ep1_width, ep1_height ), ep1 );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Sits 386 - 325 = 61 pixels below the top of ep1 and ends at 442, still within the button's
    /// 141 pixel height.
    /// </summary>
    public static float ep1Text_area_x = 570f;
    public static float ep1Text_area_y = 386f;
    public static float ep1Text_area_width = 476f;
    public static float ep1Text_area_height = 56f;
    public static string ep1Text_area_value = "";
    public static Rect ep1Text_area_rect = new Rect(570f, 386f, 476f, 56f);

    /// <summary>
    /// ep1Text_areaを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_ep1Text_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // ボックスを描画する。
        GUI.Box( new Rect( ep1Text_area_x + offsetX, ep1Text_area_y + offsetY, ep1Text_area_width, ep1Text_area_height ), "" );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Topmost button. Its bottom edge, 173 + 141 = 314, leaves an 11 pixel gap above ep1 at 325.
    /// </summary>
    public static float regular_x = 1068f;
    public static float regular_y = 173f;
    public static float regular_width = 284f;
    public static float regular_height = 141f;
    public static string regular_value = "";
    public static Texture regular;
    /// <summary>
    /// Snapshot of the initial regular floats; draw_regular does not read it.
    /// </summary>
    public static Rect regular_rect = new Rect(1068f, 173f, 284f, 141f);

    /// <summary>
    /// regularを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_regular( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( regular_x + offsetX, regular_y + offsetY, regular_width, regular_height ), regular );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty box 234 - 173 = 61 pixels below regular's top, at the same x and width as the other
    /// three text boxes.
    /// </summary>
    public static float regularText_area_x = 570f;
    public static float regularText_area_y = 234f;
    public static float regularText_area_width = 476f;
    public static float regularText_area_height = 56f;
    public static string regularText_area_value = "";
    public static Rect regularText_area_rect = new Rect(570f, 234f, 476f, 56f);

    /// <summary>
    /// regularText_areaを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_regularText_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // ボックスを描画する。
        GUI.Box( new Rect( regularText_area_x + offsetX, regularText_area_y + offsetY, regularText_area_width, regularText_area_height ), "" );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Lowest button. It ends at 595 + 141 = 736, which is 29 pixels above the back button at 765.
    /// </summary>
    public static float dlc1_x = 1068f;
    public static float dlc1_y = 595f;
    public static float dlc1_width = 284f;
    public static float dlc1_height = 141f;
    public static string dlc1_value = "";
    public static Texture dlc1;
    /// <summary>
    /// Snapshot of the initial dlc1 floats; draw_dlc1 reads the floats, not this Rect.
    /// </summary>
    public static Rect dlc1_rect = new Rect(1068f, 595f, 284f, 141f);

    /// <summary>
    /// dlc1を描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_dlc1( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( dlc1_x + offsetX, dlc1_y + offsetY, dlc1_width, dlc1_height ), dlc1 );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Empty box 656 - 595 = 61 pixels below dlc1's top. It is drawn right after dlc1, as each text
    /// box is drawn right after its button.
    /// </summary>
    public static float dlc1Text_area_x = 570f;
    public static float dlc1Text_area_y = 656f;
    public static float dlc1Text_area_width = 476f;
    public static float dlc1Text_area_height = 56f;
    public static string dlc1Text_area_value = "";
    public static Rect dlc1Text_area_rect = new Rect(570f, 656f, 476f, 56f);

    /// <summary>
    /// dlc1Text_areaを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_dlc1Text_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // ボックスを描画する。
        GUI.Box( new Rect( dlc1Text_area_x + offsetX, dlc1Text_area_y + offsetY, dlc1Text_area_width, dlc1Text_area_height ), "" );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Centred under the whole row rather than under the button column: 817 + 284 / 2 = 959, close
    /// to the midpoint of the text box start 570 and the button end 1352, which is 961.
    /// </summary>
    public static float back_x = 817f;
    public static float back_y = 765f;
    public static float back_width = 284f;
    public static float back_height = 141f;
    public static string back_value = "";
    public static Texture back;
    /// <summary>
    /// Snapshot of the initial back floats; draw_back builds its Rect from the floats plus the
    /// offsets.
    /// </summary>
    public static Rect back_rect = new Rect(817f, 765f, 284f, 141f);

    /// <summary>
    /// backを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_back( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( back_x + offsetX, back_y + offsetY, back_width, back_height ), back );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Bounds of the back-key hint group, with no texture of its own. The rectangle is the union of
    /// its parts: left 66 and bottom 966 + 66 = 1032 come from the Xbox key, the top 965 comes from
    /// the PS key, and the right edge 150 + 291 = 441 comes from the text box. draw_controller does
    /// not read these fields.
    /// </summary>
    public static float controller_x = 66f;
    public static float controller_y = 965f;
    public static float controller_width = 375f;
    public static float controller_height = 67f;
    public static string controller_value = "";
    /// <summary>
    /// Only a record of the group's starting bounds; moving the group is done by passing offsets to
    /// draw_controller.
    /// </summary>
    public static Rect controller_rect = new Rect(66f, 965f, 375f, 67f);

    /// <summary>
    /// controllerを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_controller( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // The text box is drawn first. It does not overlap the key icons, which end at x 132 and
        // 135, while the box starts at 150.
        draw_controller_textBack_area( offsetX, offsetY, alpha, r, g, b );
        // Xbox key before the PS key. The two 66 by 66 squares at (66, 966) and (69, 965) overlap
        // almost entirely, so the PS icon hides this one wherever its texture is opaque.
        draw_controller_keyBackXbox( offsetX, offsetY, alpha, r, g, b );
        // All three parts get the same offsets, alpha and colour, so one call slides or fades the
        // whole hint; offsetY -20, for example, moves each part up 20 pixels.
        draw_controller_keyBackPS( offsetX, offsetY, alpha, r, g, b );
    }

    /// <summary>
    /// Empty GUI.Box to the right of the key icons, from y 968 to 1026, inside the group's vertical
    /// span of 965 to 1032.
    /// </summary>
    public static float controller_textBack_area_x = 150f;
    public static float controller_textBack_area_y = 968f;
    public static float controller_textBack_area_width = 291f;
    public static float controller_textBack_area_height = 58f;
    public static string controller_textBack_area_value = "";
    /// <summary>
    /// Snapshot of the initial floats; draw_controller_textBack_area does not read it.
    /// </summary>
    public static Rect controller_textBack_area_rect = new Rect(150f, 968f, 291f, 58f);

    /// <summary>
    /// controller_textBack_areaを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_controller_textBack_area( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // ボックスを描画する。
        GUI.Box( new Rect( controller_textBack_area_x + offsetX, controller_textBack_area_y + offsetY, controller_textBack_area_width, controller_textBack_area_height ), "" );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Key icon at the group's left edge; it is drawn by both draw_controller and draw_document,
    /// each time before the PS icon.
    /// </summary>
    public static float controller_keyBackXbox_x = 66f;
    public static float controller_keyBackXbox_y = 966f;
    public static float controller_keyBackXbox_width = 66f;
    public static float controller_keyBackXbox_height = 66f;
    public static string controller_keyBackXbox_value = "";
    public static Texture controller_keyBackXbox;
    /// <summary>
    /// Snapshot of the initial Xbox key floats; the draw method reads the floats instead.
    /// </summary>
    public static Rect controller_keyBackXbox_rect = new Rect(66f, 966f, 66f, 66f);

    /// <summary>
    /// controller_keyBackXboxを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_controller_keyBackXbox( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( controller_keyBackXbox_x + offsetX, controller_keyBackXbox_y + offsetY, controller_keyBackXbox_width, controller_keyBackXbox_height ), controller_keyBackXbox );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// Offset three pixels right and one pixel up from the Xbox icon, with the same 66 by 66 size,
    /// and drawn after it in both drawing paths.
    /// </summary>
    public static float controller_keyBackPS_x = 69f;
    public static float controller_keyBackPS_y = 965f;
    public static float controller_keyBackPS_width = 66f;
    public static float controller_keyBackPS_height = 66f;
    public static string controller_keyBackPS_value = "";
    public static Texture controller_keyBackPS;
    /// <summary>
    /// Snapshot of the initial PS key floats; draw_controller_keyBackPS does not read it.
    /// </summary>
    public static Rect controller_keyBackPS_rect = new Rect(69f, 965f, 66f, 66f);

    /// <summary>
    /// controller_keyBackPSを描画する。
    /// </summary>
    /// <param name="offsetX">X座標へのオフセット値</param>
    /// <param name="offsetY">Y座標へのオフセット値</param>
    /// <param name="alpha">アルファ値</param>
    /// <param name="r">赤</param>
    /// <param name="g">緑</param>
    /// <param name="b">青</param>
    public static void draw_controller_keyBackPS( float offsetX = 0f, float offsetY = 0f, float alpha = 1f, float r = 1f, float g = 1f, float b = 1f )
    {
        // GUI描画色を保存する。
        Color oldColor = GUI.color;

        // GUI描画色を設定する。
        GUI.color = new Color( r, g, b, alpha );

        // テクスチャを描画する。
        GUI.DrawTexture( new Rect( controller_keyBackPS_x + offsetX, controller_keyBackPS_y + offsetY, controller_keyBackPS_width, controller_keyBackPS_height ), controller_keyBackPS );

        // GUI描画色を元に戻す。
        GUI.color = oldColor;
    }

    /// <summary>
    /// この文書を描画する。
    /// </summary>
    public static void draw_document()
    {
        // boxを描画する。
        draw_box( 0f, 0f, 1f, 1f, 1f, 1f );

        // ep2を描画する。
        draw_ep2( 0f, 0f, 1f, 1f, 1f, 1f );

        // ep2Text_areaを描画する。
        draw_ep2Text_area( 0f, 0f, 1f, 1f, 1f, 1f );

        // ep1を描画する。
        draw_ep1( 0f, 0f, 1f, 1f, 1f, 1f );

        // ep1Text_areaを描画する。
        draw_ep1Text_area( 0f, 0f, 1f, 1f, 1f, 1f );

        // regularを描画する。
        draw_regular( 0f, 0f, 1f, 1f, 1f, 1f );

        // regularText_areaを描画する。
        draw_regularText_area( 0f, 0f, 1f, 1f, 1f, 1f );

        // dlc1を描画する。
        draw_dlc1( 0f, 0f, 1f, 1f, 1f, 1f );

        // dlc1Text_areaを描画する。
        draw_dlc1Text_area( 0f, 0f, 1f, 1f, 1f, 1f );

        // backを描画する。
        draw_back( 0f, 0f, 1f, 1f, 1f, 1f );

        // controller_textBack_areaを描画する。
        draw_controller_textBack_area( 0f, 0f, 1f, 1f, 1f, 1f );

        // controller_keyBackXboxを描画する。
        draw_controller_keyBackXbox( 0f, 0f, 1f, 1f, 1f, 1f );

        // controller_keyBackPSを描画する。
        draw_controller_keyBackPS( 0f, 0f, 1f, 1f, 1f, 1f );
    }
}
