/*
 * A text field built like TextButton that reads typing while enabled. A mouse press enables it,
 * and a press of either button while the pointer is outside disables it again. While enabled,
 * Update appends typed characters up to maxChars and handles backspace with a delayed repeat. It
 * also blinks a "|" cursor by appending it to and removing it from Text. blinkOn is true exactly
 * when Text ends with that cursor, and every edit preserves this. GetText strips the cursor.
 */
using UnityEngine;

/// <summary>
/// An expension of the TextButton panel that allows the user to recieve input from the keyboard (in their name).
/// </summary>
public class TextInput : TextButton
{
    /// <summary>
    /// Set by MouseDown and cleared in Update by a press outside the field.
    /// </summary>
    protected bool isEnabled = false;

    #region temp

    /// <summary>
    /// Becomes true once backspace has been held for delDelay, which switches to fast repeat.
    /// </summary>
    public bool keyHeld;
    public float delDelay;
    public float delTime;
    public bool mouseOver;
    /// <summary>
    /// True while the last character of Text is the cursor.
    /// </summary>
    public bool blinkOn;
    public float blinkTime;
    public float blinkDelay;

    /// <summary>
    /// Counts typed characters only, not the cursor.
    /// </summary>
    public int maxChars;

    #endregion

    /// <summary>
    /// Sets the object up.
    /// Should ONLY be called for the first time the object is created.
    /// </summary>
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // Times are in seconds because they are compared with sums of Time.deltaTime. Backspace
        // waits 0.3 before repeating, and the cursor blink phase lasts 0.6.
        delDelay = 0.3f;
        delTime = 0;
        blinkOn = false;
        blinkTime = 0;
        blinkDelay = 0.6f;
    }

    public static TextInput CreateNew(float _width, float _height, string _text, int _maxChars)
    {
        return TextInput.CreateNew(_width, _height, _text, _maxChars, "fonts/Arial 32");
    }

    /// <summary>
    /// Builds the control the same way as TextButton.CreateNew, but with a TextInput component and
    /// maxChars stored first.
    /// </summary>
    public static TextInput CreateNew(float _width, float _height, string _text, int _maxChars, string _fontPath)
    {
        GameObject buttonObj = new GameObject("TextInput");
        TextInput textInput = (TextInput)buttonObj.AddComponent(typeof(TextInput));
        textInput.maxChars = _maxChars;

        textInput.normalTexture = "textures/UI/buttons/buttonFrame";
        textInput.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
        textInput.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
        textInput.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";

        textInput.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textInput.normalTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8);
        textInput.AddChild(textInput.normalSprite);
        textInput.normalSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        textInput.normalSprite.Visible = false;

        textInput.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textInput.mouseOverTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8);
        textInput.AddChild(textInput.mouseOverSprite);
        textInput.mouseOverSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        textInput.mouseOverSprite.Visible = false;

        textInput.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textInput.clickedTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8);
        textInput.AddChild(textInput.clickedSprite);
        textInput.clickedSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        textInput.clickedSprite.Visible = false;

        textInput.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textInput.disabledTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8);
        textInput.AddChild(textInput.disabledSprite);
        textInput.disabledSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        textInput.disabledSprite.Visible = false;

        textInput.currentSprite = textInput.normalSprite;
        ButtonAttach buttonAttach = (ButtonAttach)textInput.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        textInput.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
        buttonAttach.Button = textInput;

        textInput.textMesh = TextMeshBase.CreateNew(_fontPath);
        textInput.AddChild(textInput.textMesh);
        textInput.Text = _text;
        textInput.width = _width;
        textInput.height = _height;
        textInput.PositionText();

        textInput.ButtonEnabled = true;

        return textInput;
    }

    protected override void PositionText()
    {
        // The text is left-aligned 0.25 in and vertically centred with the same formula as
        // TextButton.
        textMesh.transform.localPosition = new Vector3(0.25f, (height - (height / 2.0f - textMesh.Height / 2.0f)), -1f);
    }

    /// <summary>
    /// The base MouseDown is not called, so a press only enables typing.
    /// </summary>
    public override void MouseDown()
    {
        isEnabled = true;
    }

    public override void MouseOver()
    {
        base.MouseOver();

        mouseOver = true;
    }

    public override void MouseOut()
    {
        base.MouseOut();

        mouseOver = false;
    }

    public override void Update()
    {
        if (isEnabled)
        {
            // mouseOver is kept by MouseOver and MouseOut, so a click inside the field keeps it
            // enabled.
            if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
            {
                if (!mouseOver)
                {
                    isEnabled = false;
                }
            }

            if (Input.inputString.Length > 0)
            {
                for (int i = 0; i < Input.inputString.Length; i ++)
                {
                    // Control characters, such as the backspace and return that Unity puts in
                    // inputString, are skipped here. Backspace is handled separately below.
                    if (!char.IsControl(Input.inputString[i]))
                    {
                        // Add characters
                        if (blinkOn)
                        {
                            // Text includes the cursor here, so Length <= maxChars leaves room for
                            // one more typed character. For example, with maxChars 3, "ab|"
                            // becomes "abc|", and then further input is refused.
                            if (Text.Length <= maxChars)
                            {
                                // Inserting at Length - 1 places the character before the trailing
                                // cursor.
                                Text = Text.Insert(Text.Length - 1, Input.inputString[i] + string.Empty);
                            }
                        }
                        else
                        {
                            if (Text.Length + 1 <= maxChars)
                            {
                                Text += Input.inputString[i];
                            }
                        }
                    }
                }
            }

            if (Input.GetKey(KeyCode.Backspace))
            {
                // Deletes only when delTime is 0, which happens on the first frame of a press and
                // after each timer reset.
                if (delTime == 0)
                {
                    if (blinkOn)
                    {
                        // Drops the last typed character together with the cursor, then re-adds
                        // the cursor. "abc|" becomes "ab|", and Mathf.Max turns a lone "|" into ""
                        // before re-adding the cursor.
                        Text = textMesh.Text.Substring(0, Mathf.Max(Text.Length - 2, 0));
                        Text += "|";
                    }
                    else
                    {
                        Text = textMesh.Text.Substring(0, Mathf.Max(Text.Length - 1, 0));
                    }
                }
                // The first repeat comes after delDelay (0.3). From then on, keyHeld resets the
                // timer every delDelay/6 (0.05), so each reset triggers another deletion on the
                // next frame.
                delTime += Time.deltaTime;
                if (keyHeld)
                {
                    if (delTime >= (delDelay / 6f))
                    {
                        delTime = 0;
                    }
                }
                if (delTime >= delDelay)
                {
                    delTime = 0;
                    keyHeld = true;
                }
            }
            else
            {
                // Releasing backspace clears the timer and repeat state, so the next press deletes
                // at once.
                delTime = 0;
                keyHeld = false;
            }

            blinkTime += Time.deltaTime;
            // Every blinkDelay, the cursor is either removed or appended, and blinkOn flips to
            // match.
            if (blinkTime > blinkDelay)
            {
                if (blinkOn)
                {
                    Text = Text.Substring(0, Text.Length - 1);
                }
                else
                {
                    Text += "|";
                }
                blinkOn = !blinkOn;
                blinkTime = 0;
            }
        }
        else
        {
            // When disabled, the cursor is stripped so Text holds only typed text.
            if (blinkOn)
            {
                blinkOn = false;
                Text = Text.Substring(0, Text.Length - 1);
            }
        }
    }

    /// <summary>
    /// Returns the typed text without the blinking cursor.
    /// </summary>
    public string GetText()
    {
        if (blinkOn)
            return text.Substring(0, text.Length - 1);
        else
            return text;
    }
}
