using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The immediate-mode widget kit over IMGUI. Every widget is called on every OnGUI pass: it draws
/// on Repaint and answers a left MouseDown whose GameCursor.position (mapped into the current
/// GUI.matrix) is inside its rect, then Use()s the event, so a widget called later in the same
/// pass no longer sees that click. Layout values are in a 1920x1080 space; the responsive matrices
/// place that space on the real screen.
/// </summary>
static public class SeumUI {
    public const float LAYOUT_WIDTH = 1920f;
    public const float LAYOUT_HEIGHT = 1080f;
    // The size of the button art.
    const float BUTTON_WIDTH = 284f;
    const float BUTTON_HEIGHT = 141f;

    static bool inited = false;

    /// <summary>
    /// False while a dialog lies over a panel: the widgets still draw but take no clicks.
    /// </summary>
    static public bool interactive = true;

    /// <summary>
    /// Set by a caller around GUI.BeginScrollView/EndScrollView: a left MouseDown landed inside the
    /// scroll view, so area() answers it even if the scroll view changed the event.
    /// </summary>
    static public bool scrollViewHackMouseDown = false;

    static public Color transparentBlack = new Color(0f, 0f, 0f, 0.7f);
    static public Color transparentBlackDarker = new Color(0f, 0f, 0f, 0.9f);

    /// <summary>
    /// Uniform scale, anchored at a screen edge, corner or the centre.
    /// </summary>
    static public Matrix4x4 responsiveTopLeft;
    static public Matrix4x4 responsiveTopCenter;
    static public Matrix4x4 responsiveTopRight;
    static public Matrix4x4 responsiveMiddleLeft;
    static public Matrix4x4 responsiveMiddleCenter;
    static public Matrix4x4 responsiveMiddleRight;
    static public Matrix4x4 responsiveBottomLeft;
    static public Matrix4x4 responsiveBottomCenter;
    static public Matrix4x4 responsiveBottomRight;

    /// <summary>
    /// Uniform scale that covers the whole screen (backgrounds); the overflow is cut off evenly.
    /// </summary>
    static public Matrix4x4 responsiveZoomMiddleCenter;

    /// <summary>
    /// The layout stretched to the screen on both axes.
    /// </summary>
    static public Matrix4x4 stretch;

    const string COLOR_TEXT = "#debd95";
    const string COLOR_HOVER = "#fdb55e";
    const string COLOR_DISABLED = "#7a6a58";

    static Stack<Matrix4x4> matrixStack = new Stack<Matrix4x4>();

    static Texture buttonTexture;
    static Texture buttonHoverTexture;
    static Texture buttonSelectedTexture;
    static Texture buttonGreenTexture;
    static Texture buttonDisabledTexture;
    static Texture checkboxTexture;
    static Texture checkboxCheckedTexture;
    static Texture textFieldTexture;
    static Texture[] iconTextures;

    static Font font;
    static GUIStyle style = new GUIStyle();

    /// <summary>
    /// The keyboard focus of textField/textArea (a control id, 0 for none) and the last frame in
    /// which that field was drawn; a field that is no longer drawn loses the focus.
    /// </summary>
    static int focusedControl = 0;
    static int focusedSeenFrame = -1;

    /// <summary>
    /// The screen position of the hovered widget, to play the hover sound once per widget.
    /// </summary>
    static Vector3 hoverKey;
    static bool hoverActive = false;
    static bool hoverSeen = false;

    static public void init() {
        interactive = true;
        scrollViewHackMouseDown = false;
        matrixStack.Clear();
        recalculateMatrices();

        if (inited) {
            return;
        }
        inited = true;

        ListPsd.init();

        buttonTexture = Resources.Load<Texture>("SeumUI/button");
        buttonHoverTexture = Resources.Load<Texture>("SeumUI/buttonHover");
        buttonSelectedTexture = Resources.Load<Texture>("SeumUI/buttonSelected");
        buttonGreenTexture = Resources.Load<Texture>("SeumUI/buttonGreen");
        buttonDisabledTexture = Resources.Load<Texture>("SeumUI/buttonDisabled");
        checkboxTexture = Resources.Load<Texture>("SeumUI/checkbox");
        checkboxCheckedTexture = Resources.Load<Texture>("SeumUI/checkboxChecked");
        textFieldTexture = Resources.Load<Texture>("SeumUI/textField");

        string[] iconNames = Enum.GetNames(typeof(IconButtonType));
        iconTextures = new Texture[iconNames.Length];
        for (int i = 0; i < iconNames.Length; i++) {
            iconTextures[i] = Resources.Load<Texture>("SeumUI/icon" + iconNames[i]);
        }
    }

    static public void initFont(Font newFont) {
        font = newFont;
    }

    /// <summary>
    /// Called once a frame from Update.
    /// </summary>
    static public void update() {
        recalculateMatrices();

        if (!hoverSeen) {
            hoverActive = false;
        }
        hoverSeen = false;

        if (focusedControl != 0 && Time.frameCount - focusedSeenFrame > 1) {
            focusedControl = 0;
        }
    }

    /// <summary>
    /// Gives the focus back to the panel: no text field keeps the keyboard.
    /// </summary>
    static public void focus() {
        focusedControl = 0;
    }

    static public void recalculateMatrices() {
        responsiveTopLeft = responsiveMatrix(0f, 0f, 0f, 0f);
        responsiveTopCenter = responsiveMatrix(0.5f, 0f, 0f, 0f);
        responsiveTopRight = responsiveMatrix(1f, 0f, 0f, 0f);
        responsiveMiddleLeft = responsiveMatrix(0f, 0.5f, 0f, 0f);
        responsiveMiddleCenter = responsiveMatrix(0.5f, 0.5f, 0f, 0f);
        responsiveMiddleRight = responsiveMatrix(1f, 0.5f, 0f, 0f);
        responsiveBottomLeft = responsiveMatrix(0f, 1f, 0f, 0f);
        responsiveBottomCenter = responsiveMatrix(0.5f, 1f, 0f, 0f);
        responsiveBottomRight = responsiveMatrix(1f, 1f, 0f, 0f);

        float width = Screen.width;
        float height = Screen.height;
        float zoom = Mathf.Max(width / LAYOUT_WIDTH, height / LAYOUT_HEIGHT);
        responsiveZoomMiddleCenter = Matrix4x4.TRS(
            new Vector3(width * 0.5f - zoom * LAYOUT_WIDTH * 0.5f, height * 0.5f - zoom * LAYOUT_HEIGHT * 0.5f, 0f),
            Quaternion.identity,
            new Vector3(zoom, zoom, 1f));

        stretch = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(width / LAYOUT_WIDTH, height / LAYOUT_HEIGHT, 1f));
    }

    /// <summary>
    /// Uniform scale that keeps the whole layout on screen. The layout point (anchorX * 1920,
    /// anchorY * 1080) lands on the screen point (anchorX * width, anchorY * height); offsetX/Y move
    /// the content in layout px.
    /// </summary>
    static public Matrix4x4 responsiveMatrix(float anchorX, float anchorY, float offsetX, float offsetY) {
        float width = Screen.width;
        float height = Screen.height;
        float scale = Mathf.Min(width / LAYOUT_WIDTH, height / LAYOUT_HEIGHT);
        Vector3 position = new Vector3(
            anchorX * width + scale * (offsetX - anchorX * LAYOUT_WIDTH),
            anchorY * height + scale * (offsetY - anchorY * LAYOUT_HEIGHT),
            0f);
        return Matrix4x4.TRS(position, Quaternion.identity, new Vector3(scale, scale, 1f));
    }

    /// <summary>
    /// Anchored horizontally like responsiveMatrix, but the layout height fills the screen
    /// height. offsetY moves the content in layout px.
    /// </summary>
    static public Matrix4x4 responsiveStretchedVertically(float anchorX, float offsetY) {
        float width = Screen.width;
        float height = Screen.height;
        float scale = Mathf.Min(width / LAYOUT_WIDTH, height / LAYOUT_HEIGHT);
        float scaleY = height / LAYOUT_HEIGHT;
        Vector3 position = new Vector3(anchorX * width - scale * anchorX * LAYOUT_WIDTH, scaleY * offsetY, 0f);
        return Matrix4x4.TRS(position, Quaternion.identity, new Vector3(scale, scaleY, 1f));
    }

    /// <summary>
    /// Pushes GUI.matrix and replaces it; every call must be paired with unstashMatrix.
    /// </summary>
    static public void stashAndReplaceMatrix(Matrix4x4 matrix) {
        matrixStack.Push(GUI.matrix);
        GUI.matrix = matrix;
    }

    static public void unstashMatrix() {
        GUI.matrix = matrixStack.Pop();
    }

    /// <summary>
    /// A smaller size for a text longer than lengthThreshold characters, so it fits the space
    /// meant for that many characters.
    /// </summary>
    static public int fontSize(string text, int baseSize, int lengthThreshold) {
        if (text.Length <= lengthThreshold) {
            return baseSize;
        }
        return Mathf.Max(1, Mathf.RoundToInt(baseSize * (float)lengthThreshold / text.Length));
    }

    /// <summary>
    /// color and shadowColor are "#rrggbb", "#rrggbbaa" or a colour name; an empty shadowColor
    /// draws no shadow. hoverColor, when given, colours the text while the cursor is over it.
    /// </summary>
    static public void label(Rect rect, string text, int size, TextAnchor anchor, string color, string shadowColor = "", bool wordWrap = false, string hoverColor = "") {
        if (Event.current.type != EventType.Repaint) {
            return;
        }
        if (shadowColor != "") {
            drawText(new Rect(rect.x + 2f, rect.y + 2f, rect.width, rect.height), text, size, anchor, parseColor(shadowColor), wordWrap);
        }
        string textColor = color;
        if (hoverColor != "" && rect.Contains(GameCursor.position)) {
            textColor = hoverColor;
        }
        drawText(rect, text, size, anchor, parseColor(textColor), wordWrap);
    }

    /// <summary>
    /// A text button. Disabled draws greyed and takes no clicks; DisabledClicksEnabled draws greyed
    /// but still clicks. clickSound names a Sounds2D entry played instead of the UI click. A rect
    /// with no size takes the button art's size.
    /// </summary>
    static public bool button(Rect rect, string text, ButtonType type = ButtonType.Normal, int size = 26, string clickSound = "") {
        if (rect.width == 0 && rect.height == 0) {
            rect.width = BUTTON_WIDTH;
            rect.height = BUTTON_HEIGHT;
        }
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hovered = isClickable(type) && rect.Contains(GameCursor.position);

        if (eventType == EventType.Repaint) {
            drawButtonBackground(rect, type, hovered);
            drawText(rect, text, size, TextAnchor.MiddleCenter, parseColor(labelColor(type, hovered, type == ButtonType.Selected)), false);
        } else if (eventType == EventType.MouseDown && Event.current.button == 0 && hovered) {
            click(clickSound);
            return true;
        }
        return false;
    }

    static public bool iconButton(Rect rect, IconButtonType icon, ButtonType type = ButtonType.Normal) {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hovered = isClickable(type) && rect.Contains(GameCursor.position);

        if (eventType == EventType.Repaint) {
            drawButtonBackground(rect, type, hovered);
            drawIcon(rect, icon, type);
        } else if (eventType == EventType.MouseDown && Event.current.button == 0 && hovered) {
            click("");
            return true;
        }
        return false;
    }

    /// <summary>
    /// A value picker: the selected item between a left and a right arrow; each arrow click steps
    /// the selection by one. With wrap the ends join. Returns true when the selection changed.
    /// Clicks on the item itself are left to the caller.
    /// </summary>
    static public bool list(Rect rect, ref int selected, string[] items, string title = "", bool wrap = false, ButtonType type = ButtonType.Normal, int size = 24, string clickSound = "") {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);

        Rect leftArrow = new Rect(rect.x, rect.y, rect.height, rect.height);
        Rect rightArrow = new Rect(rect.xMax - rect.height, rect.y, rect.height, rect.height);
        Rect middle = new Rect(rect.x + rect.height, rect.y, rect.width - 2f * rect.height, rect.height);
        bool clickable = isClickable(type) && items.Length > 0;
        bool canGoLeft = clickable && (wrap || selected > 0);
        bool canGoRight = clickable && (wrap || selected < items.Length - 1);

        if (title != "") {
            label(new Rect(rect.x, rect.y - 40f, rect.width, 40f), title, size, TextAnchor.MiddleCenter, COLOR_HOVER);
        }

        if (eventType == EventType.Repaint) {
            drawTexture(rect, ListPsd.background, tint(type));
            drawTexture(leftArrow, ListPsd.arrowLeft, canGoLeft && leftArrow.Contains(GameCursor.position) ? parseColor(COLOR_HOVER) : arrowTint(canGoLeft));
            drawTexture(rightArrow, ListPsd.arrowRight, canGoRight && rightArrow.Contains(GameCursor.position) ? parseColor(COLOR_HOVER) : arrowTint(canGoRight));
            string text = selected >= 0 && selected < items.Length ? items[selected] : "";
            drawText(middle, text, size, TextAnchor.MiddleCenter, parseColor(clickable ? COLOR_TEXT : COLOR_DISABLED), false);
        } else if (eventType == EventType.MouseDown && Event.current.button == 0) {
            int step = 0;
            if (canGoLeft && leftArrow.Contains(GameCursor.position)) {
                step = -1;
            } else if (canGoRight && rightArrow.Contains(GameCursor.position)) {
                step = 1;
            }
            if (step != 0) {
                int next = selected + step;
                if (wrap) {
                    next = (next + items.Length) % items.Length;
                } else {
                    next = Mathf.Clamp(next, 0, items.Length - 1);
                }
                click(clickSound);
                if (next != selected) {
                    selected = next;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// A box with a label on its right; a click anywhere in rect toggles value. Returns true on a
    /// toggle. highlighted draws the label in the highlight colour.
    /// </summary>
    static public bool checkbox(Rect rect, ref bool value, bool highlighted, string text, ButtonType type = ButtonType.Normal) {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hovered = isClickable(type) && rect.Contains(GameCursor.position);

        if (eventType == EventType.Repaint) {
            Rect box = new Rect(rect.x, rect.y, rect.height, rect.height);
            drawTexture(box, value ? checkboxCheckedTexture : checkboxTexture, tint(type));
            Rect textRect = new Rect(rect.x + rect.height + 12f, rect.y, rect.width - rect.height - 12f, rect.height);
            drawText(textRect, text, 24, TextAnchor.MiddleLeft, parseColor(labelColor(type, hovered, highlighted)), false);
            if (hovered) {
                hover(rect);
            }
        } else if (eventType == EventType.MouseDown && Event.current.button == 0 && hovered) {
            value = !value;
            click("");
            return true;
        }
        return false;
    }

    /// <summary>
    /// An invisible click area.
    /// </summary>
    static public bool area(Rect rect) {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool mouseDown = (eventType == EventType.MouseDown && Event.current.button == 0) || scrollViewHackMouseDown;

        if (mouseDown && interactive && rect.Contains(GameCursor.position)) {
            scrollViewHackMouseDown = false;
            click("");
            return true;
        }
        return false;
    }

    /// <summary>
    /// An invisible click area whose hover test the caller has already made.
    /// </summary>
    static public bool areaButton(bool hovered) {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);

        if (eventType == EventType.MouseDown && Event.current.button == 0 && interactive && hovered) {
            click("");
            return true;
        }
        return false;
    }

    static public void quad(Rect rect, Color color) {
        if (Event.current.type != EventType.Repaint) {
            return;
        }
        drawTexture(rect, Texture2D.whiteTexture, color);
    }

    /// <summary>
    /// Covers the whole screen, whatever matrix is active.
    /// </summary>
    static public void fullscreenQuad(Color color) {
        stashAndReplaceMatrix(Matrix4x4.identity);
        quad(new Rect(0f, 0f, Screen.width, Screen.height), color);
        unstashMatrix();
    }

    /// <summary>
    /// A one-line text field with its caption above it. A click focuses it; while focused, typed
    /// characters are appended, Backspace removes the last one, and Return, Tab or Escape end the
    /// editing. Returns the (possibly edited) text.
    /// </summary>
    static public string textField(Rect rect, string value, string caption) {
        Rect captionRect = new Rect(rect.x, rect.y, rect.width, rect.height * 0.4f);
        Rect field = new Rect(rect.x, rect.y + rect.height * 0.4f, rect.width, rect.height * 0.6f);
        label(captionRect, caption, 24, TextAnchor.MiddleLeft, COLOR_TEXT);
        return editText(field, value, false, 24);
    }

    /// <summary>
    /// As textField, over several lines; Return starts a new line.
    /// </summary>
    static public string textArea(Rect rect, string value, string caption) {
        Rect captionRect = new Rect(rect.x, rect.y, rect.width, 40f);
        Rect field = new Rect(rect.x, rect.y + 40f, rect.width, rect.height - 40f);
        label(captionRect, caption, 24, TextAnchor.MiddleLeft, COLOR_TEXT);
        return editText(field, value, true, 22);
    }

    /// <summary>
    /// A property row of the editor's inspector: caption on the left, box on the right.
    /// </summary>
    static public bool propertyCheckbox(Rect rect, ref bool value, bool highlighted, string caption) {
        int controlID = GUIUtility.GetControlID(FocusType.Passive);
        EventType eventType = Event.current.GetTypeForControl(controlID);
        bool hovered = interactive && rect.Contains(GameCursor.position);

        if (eventType == EventType.Repaint) {
            drawText(propertyCaptionRect(rect, rect.height), caption, 22, TextAnchor.MiddleLeft, parseColor(labelColor(ButtonType.Normal, hovered, highlighted)), false);
            Rect box = new Rect(rect.xMax - rect.height, rect.y, rect.height, rect.height);
            drawTexture(box, value ? checkboxCheckedTexture : checkboxTexture, Color.white);
            if (hovered) {
                hover(rect);
            }
        } else if (eventType == EventType.MouseDown && Event.current.button == 0 && hovered) {
            value = !value;
            click("");
            return true;
        }
        return false;
    }

    static public void propertyLabel(Rect rect, string caption) {
        label(rect, caption, 22, TextAnchor.MiddleLeft, COLOR_HOVER);
    }

    /// <summary>
    /// Caption on the left, text field on the right half.
    /// </summary>
    static public string propertyTextField(Rect rect, string value, string caption) {
        float fieldWidth = rect.width * 0.45f;
        label(propertyCaptionRect(rect, fieldWidth), caption, 22, TextAnchor.MiddleLeft, COLOR_TEXT);
        return editText(new Rect(rect.xMax - fieldWidth, rect.y + 4f, fieldWidth, rect.height - 8f), value, false, 22);
    }

    static public bool propertyIconButton(Rect rect, string caption, IconButtonType icon) {
        float iconWidth = rect.height * 1.5f;
        label(propertyCaptionRect(rect, iconWidth), caption, 22, TextAnchor.MiddleLeft, COLOR_TEXT);
        return iconButton(new Rect(rect.xMax - iconWidth, rect.y, iconWidth, rect.height), icon);
    }

    /// <summary>
    /// Caption and two icon buttons; returns 1 or 2 for the clicked button, 0 for none.
    /// </summary>
    static public int propertyTwoIconButtons(Rect rect, string caption, IconButtonType first, IconButtonType second) {
        float iconWidth = rect.height * 1.5f;
        label(propertyCaptionRect(rect, iconWidth * 2f), caption, 22, TextAnchor.MiddleLeft, COLOR_TEXT);
        int result = 0;
        if (iconButton(new Rect(rect.xMax - iconWidth * 2f, rect.y, iconWidth, rect.height), first)) {
            result = 1;
        }
        if (iconButton(new Rect(rect.xMax - iconWidth, rect.y, iconWidth, rect.height), second)) {
            result = 2;
        }
        return result;
    }

    static Rect propertyCaptionRect(Rect rect, float controlWidth) {
        return new Rect(rect.x, rect.y, rect.width - controlWidth - 8f, rect.height);
    }

    static string editText(Rect field, string value, bool multiline, int size) {
        int controlID = GUIUtility.GetControlID(FocusType.Keyboard);
        Event current = Event.current;
        EventType eventType = current.GetTypeForControl(controlID);
        bool focused = focusedControl == controlID;
        if (focused) {
            focusedSeenFrame = Time.frameCount;
        }

        if (eventType == EventType.Repaint) {
            drawTexture(field, textFieldTexture, Color.white);
            string text = value;
            if (focused && (int)(Time.unscaledTime * 2f) % 2 == 0) {
                text += "|";
            }
            drawText(new Rect(field.x + 8f, field.y, field.width - 16f, field.height), text, size, multiline ? TextAnchor.UpperLeft : TextAnchor.MiddleLeft, parseColor(focused ? COLOR_HOVER : COLOR_TEXT), multiline);
        } else if (eventType == EventType.MouseDown && current.button == 0) {
            if (interactive && field.Contains(GameCursor.position)) {
                focusedControl = controlID;
                focusedSeenFrame = Time.frameCount;
                current.Use();
            } else if (focused) {
                focusedControl = 0;
            }
        } else if (current.type == EventType.KeyDown && focused) {
            if (current.keyCode == KeyCode.Backspace) {
                if (value.Length > 0) {
                    value = value.Substring(0, value.Length - 1);
                }
            } else if (current.keyCode == KeyCode.Return || current.keyCode == KeyCode.KeypadEnter) {
                if (multiline) {
                    value += "\n";
                } else {
                    focusedControl = 0;
                }
            } else if (current.keyCode == KeyCode.Escape || current.keyCode == KeyCode.Tab) {
                focusedControl = 0;
            } else if (current.character != '\0' && !char.IsControl(current.character)) {
                value += current.character;
            }
            GUI.changed = true;
            current.Use();
        }
        return value;
    }

    static bool isClickable(ButtonType type) {
        return interactive && type != ButtonType.Disabled;
    }

    static void click(string clickSound) {
        GUI.changed = true;
        Event.current.Use();
        if (AudioManager.instance == null) {
            return;
        }
        if (clickSound != "") {
            AudioManager.playCleanRandom2DSound(AudioManager.get2DSoundsByName(clickSound));
        } else {
            AudioManager.playCleanRandom2DSound(AudioManager.soundsUI.buttonClicks);
        }
    }

    /// <summary>
    /// Plays the hover sound when the cursor comes onto a new widget (called on Repaint).
    /// </summary>
    static void hover(Rect rect) {
        Vector3 key = GUI.matrix.MultiplyPoint3x4(new Vector3(rect.x, rect.y, 0f));
        hoverSeen = true;
        if (!hoverActive || key != hoverKey) {
            hoverKey = key;
            hoverActive = true;
            if (AudioManager.instance != null) {
                AudioManager.playClean2DSound(AudioManager.soundsUI.buttonHover);
            }
        }
    }

    static void drawButtonBackground(Rect rect, ButtonType type, bool hovered) {
        Texture texture = buttonTexture;
        Color color = Color.white;
        if (type == ButtonType.Selected) {
            texture = buttonSelectedTexture;
        } else if (type == ButtonType.Green) {
            texture = buttonGreenTexture;
        } else if (type == ButtonType.Disabled || type == ButtonType.DisabledClicksEnabled) {
            texture = buttonDisabledTexture;
        }
        if (hovered) {
            texture = buttonHoverTexture;
            hover(rect);
        }
        drawTexture(rect, texture, color);
        if (type == ButtonType.Flashing) {
            // The highlight pulses twice a second over the plain button.
            float alpha = (1f + Mathf.Sin(Time.unscaledTime * Mathf.PI * 4f)) * 0.5f;
            drawTexture(rect, buttonHoverTexture, new Color(1f, 1f, 1f, alpha));
        }
    }

    static void drawIcon(Rect rect, IconButtonType icon, ButtonType type) {
        if (icon == IconButtonType.None) {
            return;
        }
        float side = Mathf.Min(rect.width, rect.height) * 0.7f;
        Rect iconRect = new Rect(rect.center.x - side * 0.5f, rect.center.y - side * 0.5f, side, side);
        drawTexture(iconRect, iconTextures[(int)icon], tint(type));
    }

    static Color tint(ButtonType type) {
        if (type == ButtonType.Disabled || type == ButtonType.DisabledClicksEnabled) {
            return new Color(1f, 1f, 1f, 0.5f);
        }
        if (type == ButtonType.Green) {
            return new Color(0.6f, 1f, 0.6f, 1f);
        }
        return Color.white;
    }

    static Color arrowTint(bool enabled) {
        return enabled ? Color.white : new Color(1f, 1f, 1f, 0.3f);
    }

    static string labelColor(ButtonType type, bool hovered, bool highlighted) {
        if (type == ButtonType.Disabled || type == ButtonType.DisabledClicksEnabled) {
            return COLOR_DISABLED;
        }
        return hovered || highlighted ? COLOR_HOVER : COLOR_TEXT;
    }

    static void drawTexture(Rect rect, Texture texture, Color color) {
        Color originalColor = GUI.color;
        GUI.color = color;
        GUI.DrawTexture(rect, texture);
        GUI.color = originalColor;
    }

    static void drawText(Rect rect, string text, int size, TextAnchor anchor, Color color, bool wordWrap) {
        style.font = font;
        style.fontSize = size;
        style.alignment = anchor;
        style.wordWrap = wordWrap;
        style.normal.textColor = color;
        GUI.Label(rect, text, style);
    }

    /// <summary>
    /// "#rrggbb", "#rrggbbaa" or one of the colour names the game uses.
    /// </summary>
    static Color parseColor(string text) {
        if (text.StartsWith("#")) {
            float r = Convert.ToInt32(text.Substring(1, 2), 16) / 255f;
            float g = Convert.ToInt32(text.Substring(3, 2), 16) / 255f;
            float b = Convert.ToInt32(text.Substring(5, 2), 16) / 255f;
            float a = text.Length >= 9 ? Convert.ToInt32(text.Substring(7, 2), 16) / 255f : 1f;
            return new Color(r, g, b, a);
        }
        switch (text) {
            case "black": return Color.black;
            case "red": return Color.red;
            case "green": return Color.green;
            case "blue": return Color.blue;
            case "yellow": return Color.yellow;
            case "grey":
            case "gray": return Color.gray;
            case "clear": return Color.clear;
            default: return Color.white;
        }
    }
}
