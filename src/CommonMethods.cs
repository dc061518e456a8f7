/*
 * Every public factory ends in CreateAtLoc, which creates the GameObject with a RectTransform,
 * parents it and sets its local position and size. Image variants then add an Image whose sprite
 * is loaded by the same name, with a white tint carrying only the alpha. Text variants go through
 * CreateAlignedText, which adds a Text with the current font, a size, one of a few named colours
 * and an alignment. Button variants build an image named "button", attach a Button with the
 * callback, and place a label child over it at the same size.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Builds the UI widgets every screen is made of. Each method makes a GameObject under parent,
/// named after its image or text, placed at (x, y) with size (w, h) in the canvas's 800x600
/// reference units, and returns it. Images come from Resources by name; text uses the font last
/// set with setFontName.
/// </summary>
public class CommonMethods
{
    /// <summary>
    /// The canvas size is read only by the full-screen variant, which scales it by percent. For
    /// example, percent 50 gives a 400x300 image.
    /// </summary>
    private const float CanvasWidth = 800f;
    private const float CanvasHeight = 600f;
    /// <summary>
    /// The font name is read each time text is created. setFontName therefore changes only widgets
    /// made after the call, and text already built keeps the font it loaded.
    /// </summary>
    private string fontName;

    public CommonMethods()
    {
    }

    public void setFontName(string fontName)
    {
        this.fontName = fontName;
    }

    /// <summary>
    /// Covers percent of the canvas, centred.
    /// </summary>
    public GameObject CreateImageFullScreen(Transform parent, string img, int percent)
    {
        return CreateImageFullScreenWithTransparency(parent, img, percent, 1f);
    }

    public GameObject CreateImageFullScreenWithTransparency(Transform parent, string img, int percent, float alpha)
    {
        // The integer percent is multiplied by a float, so fractions survive. For example, 75
        // gives 800*75/100 = 600 by 600*75/100 = 450. Values over 100 make the image larger than
        // the canvas.
        return CreateImageAtLocWithTransparency(parent, img, 0, 0, CanvasWidth * percent / 100f, CanvasHeight * percent / 100f, alpha);
    }

    public GameObject CreateImageAtLoc(Transform parent, string img, float x, float y, float w, float h)
    {
        return CreateImageAtLocWithTransparency(parent, img, x, y, w, h, 1f);
    }

    public GameObject CreateImageAtLocWithTransparency(Transform parent, string img, float x, float y, float w, float h, float alpha)
    {
        GameObject go = CreateAtLoc(parent, img, x, y, w, h);
        Image image = go.AddComponent<Image>();
        // The sprite is loaded by the same string that CreateAtLoc used as the GameObject's name,
        // so the object in the hierarchy carries its image's resource name.
        image.sprite = Resources.Load<Sprite>(img);
        // A white tint leaves the sprite's own colours unchanged, so only the alpha has an effect:
        // 0 is invisible and 1 is opaque.
        image.color = new Color(1f, 1f, 1f, alpha);
        return go;
    }

    public GameObject CreateImageAtLocWithRotation(Transform parent, string img, int x, int y, int w, int h, int rotation)
    {
        GameObject go = CreateImageAtLoc(parent, img, x, y, w, h);
        // The rotation is in degrees about the z axis and is set after the position. The image
        // therefore turns about its own pivot and stays in place.
        go.transform.localEulerAngles = new Vector3(0, 0, rotation);
        return go;
    }

    public GameObject CreateImageAtLocUsingTexture2D(Transform parent, Texture2D texture, float x, float y, float w, float h)
    {
        // A Texture2D passed in has no resource name here, so the object always gets the fixed
        // name "texture".
        GameObject go = CreateAtLoc(parent, "texture", x, y, w, h);
        go.AddComponent<RawImage>().texture = texture;
        return go;
    }

    public GameObject CreateText(Transform parent, float x, float y, float w, float h, string text, int fontSize, string color)
    {
        return CreateAlignedText(parent, x, y, w, h, text, fontSize, color, TextAnchor.MiddleCenter);
    }

    public GameObject CreateTextLeftSide(Transform parent, float x, float y, float w, float h, string text, int fontSize, string color)
    {
        return CreateAlignedText(parent, x, y, w, h, text, fontSize, color, TextAnchor.MiddleLeft);
    }

    /// <summary>
    /// Unlike the other text makers, this one takes integer coordinates. They widen to float when
    /// passed on.
    /// </summary>
    public GameObject CreateTextRightSide(Transform parent, int x, int y, int w, int h, string text, int fontSize, string color)
    {
        return CreateAlignedText(parent, x, y, w, h, text, fontSize, color, TextAnchor.MiddleRight);
    }

    public GameObject CreateButton(Transform parent, float x, float y, float w, float h, string text, int fontSize, UnityAction callback)
    {
        // Buttons made this way get a black label.
        return CreateButtonWithText(parent, x, y, w, h, text, fontSize, "black", callback);
    }

    public GameObject CreateButtonWithText(Transform parent, float x, float y, float w, float h, string text, int fontSize, string color, UnityAction callback)
    {
        // The label is a child placed at (0,0) with the button's own width and height, so it
        // covers the whole button image.
        GameObject go = CreateButtonWithImage(parent, "button", x, y, w, h, callback);
        CreateText(go.transform, 0, 0, w, h, text, fontSize, color);
        return go;
    }

    public GameObject CreateButtonWithTextLeftSide(Transform parent, float x, float y, float w, float h, string text, int fontSize, string color, UnityAction callback)
    {
        GameObject go = CreateButtonWithImage(parent, "button", x, y, w, h, callback);
        CreateTextLeftSide(go.transform, 0, 0, w, h, text, fontSize, color);
        return go;
    }

    public GameObject CreateButtonWithImage(Transform parent, string img, float x, float y, float w, float h, UnityAction callback)
    {
        return CreateButtonWithImageHavingTransparency(parent, img, x, y, w, h, callback, 1f);
    }

    public GameObject CreateButtonWithImageHavingTransparency(Transform parent, string img, float x, float y, float w, float h, UnityAction callback, float alpha)
    {
        GameObject go = CreateImageAtLocWithTransparency(parent, img, x, y, w, h, alpha);
        // Each call adds exactly one listener. More can be added later through the Button on the
        // returned object.
        go.AddComponent<Button>().onClick.AddListener(callback);
        return go;
    }

    private GameObject CreateAlignedText(Transform parent, float x, float y, float w, float h, string text, int fontSize, string color, TextAnchor alignment)
    {
        // The displayed text doubles as the GameObject name, so long or multi-line labels give
        // objects with those names.
        GameObject go = CreateAtLoc(parent, text, x, y, w, h);
        Text t = go.AddComponent<Text>();
        t.text = text;
        // The font is loaded anew for every text element, using whatever name setFontName last
        // stored.
        t.font = Resources.Load<Font>(fontName);
        t.fontSize = fontSize;
        t.color = GetColor(color);
        t.alignment = alignment;
        return go;
    }

    private GameObject CreateAtLoc(Transform parent, string name, float x, float y, float w, float h)
    {
        GameObject go = new GameObject(name);
        RectTransform rt = go.AddComponent<RectTransform>();
        rt.SetParent(parent);
        rt.localPosition = new Vector2(x, y);
        // A new RectTransform's anchors meet at one point, and with anchors like that, sizeDelta
        // is exactly the width and height.
        rt.sizeDelta = new Vector2(w, h);
        return go;
    }

    private Color GetColor(string color)
    {
        // Only these four lower-case names are recognised. Any other string, including "black",
        // "Black" or null, falls to the default and gives black.
        switch (color)
        {
            case "white": return Color.white;
            case "yellow": return Color.yellow;
            case "green": return Color.green;
            case "blue": return Color.blue;
            default: return Color.black;
        }
    }
}
