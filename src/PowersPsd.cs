/*
 * Loads seven power-up textures once and draws each with Unity's immediate-mode GUI at its own
 * public position and size fields, with a per-call offset and color tint. All seven share the same
 * rectangle, 618×341 at (1403, 742), so draw_document stacks them in one spot and powerupFlip,
 * drawn last, lands on top. init must run before any draw method, since the texture fields start
 * null. Nothing here handles input.
 */
using UnityEngine;

public class PowersPsd
{
    /// <summary>
    /// Set on the first init call and never cleared, so repeated init calls return at once and keep
    /// the textures already loaded.
    /// </summary>
    private static bool inited = false;

    /// <summary>
    /// Null until init loads them; Resources.Load also returns null for a path with no matching
    /// asset.
    /// </summary>
    static public Texture powerupTeleport;
    static public Texture powerupSplit;
    static public Texture powerupGravity;
    static public Texture powerupSpawn;
    static public Texture powerupRoar;
    static public Texture powerupRocket;
    static public Texture powerupFlip;

    public static void init()
    {
        if (inited)
        {
            return;
        }
        inited = true;

        // Each path names an asset under a Resources folder without its extension. A misspelt path
        // raises no error and just leaves that field null.
        powerupTeleport = Resources.Load<Texture>("PowersPsd/powerupTeleport");
        powerupSplit = Resources.Load<Texture>("PowersPsd/powerupSplit");
        powerupGravity = Resources.Load<Texture>("PowersPsd/powerupGravity");
        powerupSpawn = Resources.Load<Texture>("PowersPsd/powerupSpawn");
        powerupRoar = Resources.Load<Texture>("PowersPsd/powerupRoar");
        powerupRocket = Resources.Load<Texture>("PowersPsd/powerupRocket");
        powerupFlip = Resources.Load<Texture>("PowersPsd/powerupFlip");
    }

    /// <summary>
    /// With default arguments the teleport texture covers x 1403 to 2021 and y 742 to 1083,
    /// untinted.
    /// </summary>
    public static void draw_powerupTeleport(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        // GUI.color applies to everything drawn until it is changed, so saving and restoring it
        // confines the tint to this one texture.
        Color originalColor = GUI.color;
        // The tint multiplies the texture's colors. For example, r 1, g 0.5, b 0.5 and alpha 0.5
        // give a half-transparent, reddened image.
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(powerupTeleport_x + offsetX, powerupTeleport_y + offsetY, powerupTeleport_width, powerupTeleport_height), powerupTeleport);
        GUI.color = originalColor;
    }

    /// <summary>
    /// Because all seven rectangles match, an offset is the only way to show two power-ups side by
    /// side; offsetX -618 puts this one at x 785, just left of the teleport image.
    /// </summary>
    public static void draw_powerupSplit(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(powerupSplit_x + offsetX, powerupSplit_y + offsetY, powerupSplit_width, powerupSplit_height), powerupSplit);
        GUI.color = originalColor;
    }

    /// <summary>
    /// Reads the gravity fields at every call, so changing powerupGravity_x moves only this image.
    /// The matching _rect field is not read by any method here.
    /// </summary>
    public static void draw_powerupGravity(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(powerupGravity_x + offsetX, powerupGravity_y + offsetY, powerupGravity_width, powerupGravity_height), powerupGravity);
        GUI.color = originalColor;
    }

    /// <summary>
    /// Passing alpha 0 makes the spawn texture invisible while the draw call still runs.
    /// </summary>
    public static void draw_powerupSpawn(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(powerupSpawn_x + offsetX, powerupSpawn_y + offsetY, powerupSpawn_width, powerupSpawn_height), powerupSpawn);
        GUI.color = originalColor;
    }

    /// <summary>
    /// The offset is added to the stored position at every call, so offsetY 20 draws the roar
    /// texture at y 762 without changing powerupRoar_y.
    /// </summary>
    public static void draw_powerupRoar(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(powerupRoar_x + offsetX, powerupRoar_y + offsetY, powerupRoar_width, powerupRoar_height), powerupRoar);
        GUI.color = originalColor;
    }

    /// <summary>
    /// Leaving r, g and b at 1 keeps the rocket texture's own colors; only the values passed in
    /// change the tint.
    /// </summary>
    public static void draw_powerupRocket(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(powerupRocket_x + offsetX, powerupRocket_y + offsetY, powerupRocket_width, powerupRocket_height), powerupRocket);
        GUI.color = originalColor;
    }

    /// <summary>
    /// Flip is the last of the seven in draw_document, so when all are drawn at defaults it covers
    /// the others wherever it is opaque.
    /// </summary>
    public static void draw_powerupFlip(float offsetX = 0.0f, float offsetY = 0.0f, float alpha = 1.0f, float r = 1.0f, float g = 1.0f, float b = 1.0f)
    {
        Color originalColor = GUI.color;
        GUI.color = new Color(r, g, b, alpha);
        GUI.DrawTexture(new Rect(powerupFlip_x + offsetX, powerupFlip_y + offsetY, powerupFlip_width, powerupFlip_height), powerupFlip);
        GUI.color = originalColor;
    }

    /// <summary>
    /// Draws all seven in declaration order at default offset and tint. Each call lands on the same
    /// rectangle, so what shows there depends on the last textures' opacity, not on the earlier
    /// ones.
    /// </summary>
    public static void draw_document()
    {
        draw_powerupTeleport();
        draw_powerupSplit();
        draw_powerupGravity();
        draw_powerupSpawn();
        draw_powerupRoar();
        draw_powerupRocket();
        draw_powerupFlip();

    }

    /// <summary>
    /// Positions and sizes in pixels, read at every draw. The _rect fields repeat the same numbers
    /// only as start values and do not follow later changes to the float fields.
    /// </summary>
    static public float powerupTeleport_x = 1403;
    static public float powerupTeleport_y = 742;
    static public float powerupTeleport_width = 618;
    static public float powerupTeleport_height = 341;
    static public string powerupTeleport_value = "";
    static public Rect powerupTeleport_rect = new Rect(1403, 742, 618, 341);

    static public float powerupSplit_x = 1403;
    static public float powerupSplit_y = 742;
    static public float powerupSplit_width = 618;
    static public float powerupSplit_height = 341;
    static public string powerupSplit_value = "";
    static public Rect powerupSplit_rect = new Rect(1403, 742, 618, 341);

    static public float powerupGravity_x = 1403;
    static public float powerupGravity_y = 742;
    static public float powerupGravity_width = 618;
    static public float powerupGravity_height = 341;
    static public string powerupGravity_value = "";
    static public Rect powerupGravity_rect = new Rect(1403, 742, 618, 341);

    static public float powerupSpawn_x = 1403;
    static public float powerupSpawn_y = 742;
    static public float powerupSpawn_width = 618;
    static public float powerupSpawn_height = 341;
    static public string powerupSpawn_value = "";
    static public Rect powerupSpawn_rect = new Rect(1403, 742, 618, 341);

    static public float powerupRoar_x = 1403;
    static public float powerupRoar_y = 742;
    static public float powerupRoar_width = 618;
    static public float powerupRoar_height = 341;
    static public string powerupRoar_value = "";
    static public Rect powerupRoar_rect = new Rect(1403, 742, 618, 341);

    static public float powerupRocket_x = 1403;
    static public float powerupRocket_y = 742;
    static public float powerupRocket_width = 618;
    static public float powerupRocket_height = 341;
    static public string powerupRocket_value = "";
    static public Rect powerupRocket_rect = new Rect(1403, 742, 618, 341);

    static public float powerupFlip_x = 1403;
    static public float powerupFlip_y = 742;
    static public float powerupFlip_width = 618;
    static public float powerupFlip_height = 341;
    static public string powerupFlip_value = "";
    static public Rect powerupFlip_rect = new Rect(1403, 742, 618, 341);
}
