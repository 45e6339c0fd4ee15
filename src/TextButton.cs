/*
 * Each button is built from four bordered frame sprites (normal, hover, clicked, disabled), all
 * added as hidden children. The normal sprite becomes currentSprite and gets a ButtonAttach and
 * BoxCollider that link hits back to the button. A text mesh child shows the label. Setting Text
 * repositions it, and resizing through Width or Height rebuilds currentSprite at the new size.
 */
using UnityEngine;

/// <summary>
/// A repeat of the ButtonBase, but with a text string that is centered in the button.
/// </summary>
public class TextButton : ButtonBase
{
    protected string text;
    /// <summary>
    /// The rendered copy of text. The Text setter keeps the two in step.
    /// </summary>
    protected TextMeshBase textMesh;

    #region Accessors

    public string Text
    {
        get
        {
            return text;
        }
        set
        {
            text = value;
            if (textMesh != null)
                textMesh.Text = text;
            PositionText();
            // Assigning ButtonEnabled its own value runs its setter again, so whatever it applies
            // is redone after the text changes.
            this.ButtonEnabled = this.ButtonEnabled;
        }
    }

    public override float Width
    {
        get
        {
            return base.Width;
        }
        set
        {
            base.Width = value;
            // Only currentSprite is replaced. The stored normal, hover, clicked and disabled
            // sprites keep the size they were created with.
            currentSprite.Destroy();
            currentSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(normalTexture, new Vector4(0, 0, 50, 50), value, Height, 10, 10, true);
            AddChild(currentSprite);
            currentSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
            PositionText();
        }
    }
    public override float Height
    {
        get
        {
            return base.Height;
        }
        set
        {
            // Mirrors the Width setter, rebuilding currentSprite at the new height with the
            // current Width.
            base.Height = value;
            currentSprite.Destroy();
            currentSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(normalTexture, new Vector4(0, 0, 50, 50), Width, value, 10, 10, true);
            AddChild(currentSprite);
            currentSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
            PositionText();
        }
    }
    #endregion

    /// <summary>
    /// Uses the default font.
    /// </summary>
    public static TextButton CreateNew(float _width, float _height, string _text)
    {
        return TextButton.CreateNew(_width, _height, _text, "fonts/Arial 32");
    }

    public static TextButton CreateNew(float _width, float _height, string _text, string _fontPath)
    {
        GameObject buttonObj = new GameObject("BaseButton");
        TextButton button = (TextButton)buttonObj.AddComponent(typeof(TextButton));

        button.normalTexture = "textures/UI/buttons/buttonFrame";
        button.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
        button.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
        button.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";

        // Frame sprites sit at local z 0.2, behind the text mesh at z -0.1.
        button.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(button.normalTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8);
        button.AddChild(button.normalSprite);
        button.normalSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        button.normalSprite.Visible = false;

        button.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(button.mouseOverTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8);
        button.AddChild(button.mouseOverSprite);
        button.mouseOverSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        button.mouseOverSprite.Visible = false;

        button.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(button.clickedTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8);
        button.AddChild(button.clickedSprite);
        button.clickedSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        button.clickedSprite.Visible = false;

        button.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(button.disabledTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8);
        button.AddChild(button.disabledSprite);
        button.disabledSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
        button.disabledSprite.Visible = false;

        button.currentSprite = button.normalSprite;
        // Only the initial current sprite carries the collider and the ButtonAttach link back to
        // this button.
        ButtonAttach buttonAttach = (ButtonAttach)button.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        button.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
        buttonAttach.Button = button;

        button.textMesh = TextMeshBase.CreateNew(_fontPath);
        button.AddChild(button.textMesh);
        // Text is set before width and height, so it is positioned again once both are known.
        button.Text = _text;
        // Writes the backing fields directly, so the Width and Height setters do not destroy and
        // rebuild currentSprite here.
        button.width = _width;
        button.height = _height;
        button.PositionText();

        // Enabled last, once the text mesh and size both exist.
        button.ButtonEnabled = true;

        return button;
    }

    /// <summary>
    /// Positions the text inside the button.
    /// </summary>
    protected virtual void PositionText()
    {
        // Centres the text: x = width/2 - w/2, y = height - (height/2 - h/2); for example height 1
        // and text height 0.4 give y 0.7.
        textMesh.transform.localPosition = new Vector3(width / 2 - textMesh.Width / 2.0f, height - (height / 2.0f - textMesh.Height / 2.0f), -0.1f);
        textMesh.NormalisePosition();
    }

    public override void LookEnabled()
    {
        // The text colour is set before the base look is applied.
        textMesh.DefaultColor = Color.white;
        base.LookEnabled();
    }

    public override void LookDisabled()
    {
        // After the base look, this swaps to the disabled frame and greys the text to 0.5.
        base.LookDisabled();
        currentSprite.Visible = false;
        currentSprite = disabledSprite;
        currentSprite.Visible = true;
        textMesh.DefaultColor = new Color(0.5f, 0.5f, 0.5f);
    }
}
