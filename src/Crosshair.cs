/*
 * Draws the player's crosshair by combining two independent choices: the shape, read from
 * GameSettings.settings.crosshairIndex, and the color, read from the nine ModLoader.CrossColor
 * flags. The outer chain maps index 0 to 9 onto CrosshairPsd.draw_crosshair1 to draw_crosshair10.
 * Inside each shape branch, an identical inner chain maps the first set flag to a fixed set of
 * four float arguments. The caller's offsets pass through unchanged to whichever CrosshairPsd
 * method is chosen. Nothing is cached: the setting and the flags are reread on every call, so a
 * change takes effect on the next draw.
 */
using UnityEngine;

/// <summary>
/// Holds no state besides COUNT. draw therefore has no call-order requirement of its own, except
/// that GameSettings.settings must be assigned, because every shape test dereferences it.
/// </summary>
public static class Crosshair
{

    /// <summary>
    /// Matches the ten shape branches in draw, which accept crosshairIndex 0 through 9. An index of
    /// 10 or more, or a negative one, falls through every test and draws nothing, so raising this
    /// value without adding a branch would leave the new indices blank.
    /// </summary>
    public static int COUNT = 10;
    /// <summary>
    /// offsetX and offsetY default to 0 and are forwarded untouched; draw neither clamps nor scales
    /// them. When crosshairIndex is in 0..9, exactly one CrosshairPsd method runs per call; for any
    /// other value, none runs.
    /// </summary>
    public static void draw(float offsetX = 0f, float offsetY = 0f)
    {
        // Each shape branch calls the method whose suffix is the index plus one, so index 0 draws
        // draw_crosshair1. Each test rereads GameSettings.settings.crosshairIndex instead of
        // holding it in a local.
        if (GameSettings.settings.crosshairIndex == 0)
        {
            // The flags are tested in order 1 to 9 and the first true one wins. If CrossColor3 and
            // CrossColor7 are both set, the CrossColor3 values are used. After the two offsets,
            // every call passes 1.000f first and varies only the last three values.
            if(ModLoader.CrossColor1)
            {
                //*белый*
                CrosshairPsd.draw_crosshair1(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
            else if(ModLoader.CrossColor2)
            {
                //зелёный
                CrosshairPsd.draw_crosshair1(offsetX, offsetY, 1.000f, 0.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor3)
            {
                //жёлтый
                CrosshairPsd.draw_crosshair1(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor4)
            {
                //оранжевый
                CrosshairPsd.draw_crosshair1(offsetX, offsetY, 1.000f, 1.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor5)
            {
                //синий
                CrosshairPsd.draw_crosshair1(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 1.000f);
            }
            else if(ModLoader.CrossColor6)
            {
                //чёрный
                CrosshairPsd.draw_crosshair1(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor7)
            {
                //фиолетовый
                CrosshairPsd.draw_crosshair1(offsetX, offsetY, 1.000f, 0.800f, 0.058f, 0.682f);
            }
            else if(ModLoader.CrossColor8)
            {
                //голубой
                CrosshairPsd.draw_crosshair1(offsetX, offsetY, 1.000f, 0.125f, 0.811f, 0.784f);
            }
            else if(ModLoader.CrossColor9)
            {
                //песочный
                CrosshairPsd.draw_crosshair1(offsetX, offsetY, 1.000f, 0.811f, 0.427f, 0.125f);
            }
            else
            { 
                // Reached only when all nine flags are false. It passes the same four values as
                // the CrossColor1 branch, so having no color flag set looks identical to choosing
                // the first color.
                CrosshairPsd.draw_crosshair1(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
        }
        else if (GameSettings.settings.crosshairIndex == 1)
        {
            // Index 1 draws the second shape with the same flag order and value sets as index 0.
            // Each of the ten branches repeats the color table inline, so a changed color value
            // must be edited in all ten to stay consistent.
            if(ModLoader.CrossColor1)
            {
                //*белый*
                CrosshairPsd.draw_crosshair2(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
            else if(ModLoader.CrossColor2)
            {
                //зелёный
                CrosshairPsd.draw_crosshair2(offsetX, offsetY, 1.000f, 0.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor3)
            {
                //жёлтый
                CrosshairPsd.draw_crosshair2(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor4)
            {
                //оранжевый
                CrosshairPsd.draw_crosshair2(offsetX, offsetY, 1.000f, 1.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor5)
            {
                //синий
                CrosshairPsd.draw_crosshair2(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 1.000f);
            }
            else if(ModLoader.CrossColor6)
            {
                //чёрный
                CrosshairPsd.draw_crosshair2(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor7)
            {
                //фиолетовый
                CrosshairPsd.draw_crosshair2(offsetX, offsetY, 1.000f, 0.800f, 0.058f, 0.682f);
            }
            else if(ModLoader.CrossColor8)
            {
                //голубой
                CrosshairPsd.draw_crosshair2(offsetX, offsetY, 1.000f, 0.125f, 0.811f, 0.784f);
            }
            else if(ModLoader.CrossColor9)
            {
                //песочный
                CrosshairPsd.draw_crosshair2(offsetX, offsetY, 1.000f, 0.811f, 0.427f, 0.125f);
            }
            else
            { 
                // With crosshairIndex 1 and every flag false, this call runs:
                // draw_crosshair2(offsetX, offsetY, 1, 1, 1, 1).
                CrosshairPsd.draw_crosshair2(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
        }
        else if (GameSettings.settings.crosshairIndex == 2)
        {
            // Index 2 selects draw_crosshair3. For example, with only CrossColor5 set, the first
            // four inner tests fail and the call becomes draw_crosshair3(offsetX, offsetY, 1, 0,
            // 0, 1).
            if(ModLoader.CrossColor1)
            {
                //*белый*
                CrosshairPsd.draw_crosshair3(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
            else if(ModLoader.CrossColor2)
            {
                //зелёный
                CrosshairPsd.draw_crosshair3(offsetX, offsetY, 1.000f, 0.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor3)
            {
                //жёлтый
                CrosshairPsd.draw_crosshair3(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor4)
            {
                //оранжевый
                CrosshairPsd.draw_crosshair3(offsetX, offsetY, 1.000f, 1.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor5)
            {
                //синий
                CrosshairPsd.draw_crosshair3(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 1.000f);
            }
            else if(ModLoader.CrossColor6)
            {
                //чёрный
                CrosshairPsd.draw_crosshair3(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor7)
            {
                //фиолетовый
                CrosshairPsd.draw_crosshair3(offsetX, offsetY, 1.000f, 0.800f, 0.058f, 0.682f);
            }
            else if(ModLoader.CrossColor8)
            {
                //голубой
                CrosshairPsd.draw_crosshair3(offsetX, offsetY, 1.000f, 0.125f, 0.811f, 0.784f);
            }
            else if(ModLoader.CrossColor9)
            {
                //песочный
                CrosshairPsd.draw_crosshair3(offsetX, offsetY, 1.000f, 0.811f, 0.427f, 0.125f);
            }
            else
            { 
                // Fallback for the third shape. Only CrossColor1 to CrossColor9 are consulted, so
                // no other flag can influence the color here.
                CrosshairPsd.draw_crosshair3(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
        }
        else if (GameSettings.settings.crosshairIndex == 3)
        {
            // Index 3 selects draw_crosshair4. As in every shape, the inner order matters:
            // reordering these tests would change which color wins when several flags are true at
            // once.
            if(ModLoader.CrossColor1)
            {
                //*белый*
                CrosshairPsd.draw_crosshair4(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
            else if(ModLoader.CrossColor2)
            {
                //зелёный
                CrosshairPsd.draw_crosshair4(offsetX, offsetY, 1.000f, 0.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor3)
            {
                //жёлтый
                CrosshairPsd.draw_crosshair4(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor4)
            {
                //оранжевый
                CrosshairPsd.draw_crosshair4(offsetX, offsetY, 1.000f, 1.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor5)
            {
                //синий
                CrosshairPsd.draw_crosshair4(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 1.000f);
            }
            else if(ModLoader.CrossColor6)
            {
                //чёрный
                CrosshairPsd.draw_crosshair4(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor7)
            {
                //фиолетовый
                CrosshairPsd.draw_crosshair4(offsetX, offsetY, 1.000f, 0.800f, 0.058f, 0.682f);
            }
            else if(ModLoader.CrossColor8)
            {
                //голубой
                CrosshairPsd.draw_crosshair4(offsetX, offsetY, 1.000f, 0.125f, 0.811f, 0.784f);
            }
            else if(ModLoader.CrossColor9)
            {
                //песочный
                CrosshairPsd.draw_crosshair4(offsetX, offsetY, 1.000f, 0.811f, 0.427f, 0.125f);
            }
            else
            { 
                // Fallback for the fourth shape, reached when every color flag is false.
                CrosshairPsd.draw_crosshair4(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
        }
        else if (GameSettings.settings.crosshairIndex == 4)
        {
            // Index 4 selects draw_crosshair5. For example, with CrossColor7 set and CrossColor1
            // to 6 false, the call becomes draw_crosshair5(offsetX, offsetY, 1, 0.8, 0.058,
            // 0.682).
            if(ModLoader.CrossColor1)
            {
                //*белый*
                CrosshairPsd.draw_crosshair5(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
            else if(ModLoader.CrossColor2)
            {
                //зелёный
                CrosshairPsd.draw_crosshair5(offsetX, offsetY, 1.000f, 0.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor3)
            {
                //жёлтый
                CrosshairPsd.draw_crosshair5(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor4)
            {
                //оранжевый
                CrosshairPsd.draw_crosshair5(offsetX, offsetY, 1.000f, 1.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor5)
            {
                //синий
                CrosshairPsd.draw_crosshair5(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 1.000f);
            }
            else if(ModLoader.CrossColor6)
            {
                //чёрный
                CrosshairPsd.draw_crosshair5(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor7)
            {
                //фиолетовый
                CrosshairPsd.draw_crosshair5(offsetX, offsetY, 1.000f, 0.800f, 0.058f, 0.682f);
            }
            else if(ModLoader.CrossColor8)
            {
                //голубой
                CrosshairPsd.draw_crosshair5(offsetX, offsetY, 1.000f, 0.125f, 0.811f, 0.784f);
            }
            else if(ModLoader.CrossColor9)
            {
                //песочный
                CrosshairPsd.draw_crosshair5(offsetX, offsetY, 1.000f, 0.811f, 0.427f, 0.125f);
            }
            else
            { 
                // Fallback for the fifth shape, using the same four values as the CrossColor1
                // case.
                CrosshairPsd.draw_crosshair5(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
        }
        else if (GameSettings.settings.crosshairIndex == 5)
        {
            // Index 5 selects draw_crosshair6. Every test in this inner chain reads ModLoader's
            // static flags directly, so whatever they hold at the moment draw runs decides the
            // color.
            if(ModLoader.CrossColor1)
            {
                //*белый*
                CrosshairPsd.draw_crosshair6(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
            else if(ModLoader.CrossColor2)
            {
                //зелёный
                CrosshairPsd.draw_crosshair6(offsetX, offsetY, 1.000f, 0.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor3)
            {
                //жёлтый
                CrosshairPsd.draw_crosshair6(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor4)
            {
                //оранжевый
                CrosshairPsd.draw_crosshair6(offsetX, offsetY, 1.000f, 1.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor5)
            {
                //синий
                CrosshairPsd.draw_crosshair6(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 1.000f);
            }
            else if(ModLoader.CrossColor6)
            {
                //чёрный
                CrosshairPsd.draw_crosshair6(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor7)
            {
                //фиолетовый
                CrosshairPsd.draw_crosshair6(offsetX, offsetY, 1.000f, 0.800f, 0.058f, 0.682f);
            }
            else if(ModLoader.CrossColor8)
            {
                //голубой
                CrosshairPsd.draw_crosshair6(offsetX, offsetY, 1.000f, 0.125f, 0.811f, 0.784f);
            }
            else if(ModLoader.CrossColor9)
            {
                //песочный
                CrosshairPsd.draw_crosshair6(offsetX, offsetY, 1.000f, 0.811f, 0.427f, 0.125f);
            }
            else
            { 
                // Fallback for the sixth shape when no flag is true.
                CrosshairPsd.draw_crosshair6(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
        }
        else if (GameSettings.settings.crosshairIndex == 6)
        {
            // Index 6 selects draw_crosshair7. For example, with CrossColor8 as the first true
            // flag, the call becomes draw_crosshair7(offsetX, offsetY, 1, 0.125, 0.811, 0.784).
            if(ModLoader.CrossColor1)
            {
                //*белый*
                CrosshairPsd.draw_crosshair7(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
            else if(ModLoader.CrossColor2)
            {
                //зелёный
                CrosshairPsd.draw_crosshair7(offsetX, offsetY, 1.000f, 0.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor3)
            {
                //жёлтый
                CrosshairPsd.draw_crosshair7(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor4)
            {
                //оранжевый
                CrosshairPsd.draw_crosshair7(offsetX, offsetY, 1.000f, 1.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor5)
            {
                //синий
                CrosshairPsd.draw_crosshair7(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 1.000f);
            }
            else if(ModLoader.CrossColor6)
            {
                //чёрный
                CrosshairPsd.draw_crosshair7(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor7)
            {
                //фиолетовый
                CrosshairPsd.draw_crosshair7(offsetX, offsetY, 1.000f, 0.800f, 0.058f, 0.682f);
            }
            else if(ModLoader.CrossColor8)
            {
                //голубой
                CrosshairPsd.draw_crosshair7(offsetX, offsetY, 1.000f, 0.125f, 0.811f, 0.784f);
            }
            else if(ModLoader.CrossColor9)
            {
                //песочный
                CrosshairPsd.draw_crosshair7(offsetX, offsetY, 1.000f, 0.811f, 0.427f, 0.125f);
            }
            else
            { 
                // Fallback for the seventh shape.
                CrosshairPsd.draw_crosshair7(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
        }
        else if (GameSettings.settings.crosshairIndex == 7)
        {
            // Index 7 selects draw_crosshair8. This is the last branch of the first else-if chain;
            // the test below starts a separate chain.
            if(ModLoader.CrossColor1)
            {
                //*белый*
                CrosshairPsd.draw_crosshair8(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
            else if(ModLoader.CrossColor2)
            {
                //зелёный
                CrosshairPsd.draw_crosshair8(offsetX, offsetY, 1.000f, 0.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor3)
            {
                //жёлтый
                CrosshairPsd.draw_crosshair8(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor4)
            {
                //оранжевый
                CrosshairPsd.draw_crosshair8(offsetX, offsetY, 1.000f, 1.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor5)
            {
                //синий
                CrosshairPsd.draw_crosshair8(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 1.000f);
            }
            else if(ModLoader.CrossColor6)
            {
                //чёрный
                CrosshairPsd.draw_crosshair8(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor7)
            {
                //фиолетовый
                CrosshairPsd.draw_crosshair8(offsetX, offsetY, 1.000f, 0.800f, 0.058f, 0.682f);
            }
            else if(ModLoader.CrossColor8)
            {
                //голубой
                CrosshairPsd.draw_crosshair8(offsetX, offsetY, 1.000f, 0.125f, 0.811f, 0.784f);
            }
            else if(ModLoader.CrossColor9)
            {
                //песочный
                CrosshairPsd.draw_crosshair8(offsetX, offsetY, 1.000f, 0.811f, 0.427f, 0.125f);
            }
            else
            { 
                // Fallback for the eighth shape.
                CrosshairPsd.draw_crosshair8(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
        }
        // This line starts a new if instead of extending the else-if chain, so the test also runs
        // after indices 0 to 7 have drawn. It cannot match in that case, because crosshairIndex
        // already equalled a different value, so at most one shape is still drawn per call. The
        // index 9 test below belongs to this second chain.
        if (GameSettings.settings.crosshairIndex == 8)
        { 
            // Index 8 selects draw_crosshair9, with the same first-true-flag rule and value sets
            // as the other shapes.
            if (ModLoader.CrossColor1)
            {
                //*белый*
                CrosshairPsd.draw_crosshair9(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
            else if (ModLoader.CrossColor2)
            {
                //зелёный
                CrosshairPsd.draw_crosshair9(offsetX, offsetY, 1.000f, 0.000f, 1.000f, 0.000f);
            }
            else if (ModLoader.CrossColor3)
            {
                //жёлтый
                CrosshairPsd.draw_crosshair9(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 0.000f);
            }
            else if (ModLoader.CrossColor4)
            {
                //оранжевый
                CrosshairPsd.draw_crosshair9(offsetX, offsetY, 1.000f, 1.000f, 0.000f, 0.000f);
            }
            else if (ModLoader.CrossColor5)
            {
                //синий
                CrosshairPsd.draw_crosshair9(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 1.000f);
            }
            else if (ModLoader.CrossColor6)
            {
                //чёрный
                CrosshairPsd.draw_crosshair9(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 0.000f);
            }
            else if (ModLoader.CrossColor7)
            {
                //фиолетовый
                CrosshairPsd.draw_crosshair9(offsetX, offsetY, 1.000f, 0.800f, 0.058f, 0.682f);
            }
            else if(ModLoader.CrossColor8)
            {
                //голубой
                CrosshairPsd.draw_crosshair9(offsetX, offsetY, 1.000f, 0.125f, 0.811f, 0.784f);
            }
            else if(ModLoader.CrossColor9)
            {
                //песочный
                CrosshairPsd.draw_crosshair9(offsetX, offsetY, 1.000f, 0.811f, 0.427f, 0.125f);
            }
            else
            {
                // Fallback for the ninth shape, reached when all nine flags are false.
                CrosshairPsd.draw_crosshair9(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
        }
        else if (GameSettings.settings.crosshairIndex == 9)
        {
            // Index 9 selects draw_crosshair10, the last shape. Any higher index skips both
            // chains, and nothing is drawn.
            if(ModLoader.CrossColor1)
            {
                //*белый*
                CrosshairPsd.draw_crosshair10(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
            else if(ModLoader.CrossColor2)
            {
                //зелёный
                CrosshairPsd.draw_crosshair10(offsetX, offsetY, 1.000f, 0.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor3)
            {
                //жёлтый
                CrosshairPsd.draw_crosshair10(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 0.000f);
            }
            else if(ModLoader.CrossColor4)
            {
                //оранжевый
                CrosshairPsd.draw_crosshair10(offsetX, offsetY, 1.000f, 1.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor5)
            {
                //синий
                CrosshairPsd.draw_crosshair10(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 1.000f);
            }
            else if(ModLoader.CrossColor6)
            {
                //чёрный
                CrosshairPsd.draw_crosshair10(offsetX, offsetY, 1.000f, 0.000f, 0.000f, 0.000f);
            }
            else if(ModLoader.CrossColor7)
            {
                //фиолетовый
                CrosshairPsd.draw_crosshair10(offsetX, offsetY, 1.000f, 0.800f, 0.058f, 0.682f);
            }
            else if(ModLoader.CrossColor8)
            {
                //голубой
                CrosshairPsd.draw_crosshair10(offsetX, offsetY, 1.000f, 0.125f, 0.811f, 0.784f);
            }
            else if(ModLoader.CrossColor9)
            {
                //песочный
                CrosshairPsd.draw_crosshair10(offsetX, offsetY, 1.000f, 0.811f, 0.427f, 0.125f);
            }
            else
            { 
                // Fallback for the tenth shape; it matches the CrossColor1 values, as in every
                // other branch.
                CrosshairPsd.draw_crosshair10(offsetX, offsetY, 1.000f, 1.000f, 1.000f, 1.000f);
            }
        }
    }
}
