/*
 * Shows an info panel after death in a dungeon: a background, a blurb text and one button.
 * SetupDDGameObject sets RemoveOn to Never during Awake. CreateNew then builds the contents with
 * PopulatePanel and calls RefreshPanel. The button raises a DungeonDeathExitEvent on mouse
 * release, and PlayerInteract fires that same event when the button is enabled.
 */
using UnityEngine;

/// <summary>
/// A panel page for lost in dungeon events
/// </summary>
public class DeathPanel : InfoPanelBase
{
    #region Children GameObjects
    public TextMeshBase exitText;
    public TextMeshBase itemName;
    public SpriteBase itemPortrait;
    public ButtonBase pickButton;
    #endregion
    #region Properties
    public DungeonExitInteraction exit;
    #endregion
    #region Constructors
    public DeathPanel()
    { }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        // Runs from Awake inside AddComponent, so it takes effect before PopulatePanel builds
        // anything.
        RemoveOn = RemoveOnEnum.Never;
    }

    /// <summary>
    /// Create a new object running this over a root GameObject.
    /// </summary>
    /// <returns>The script handle on the new attached object.</returns>
    public static DeathPanel CreateNew()
    {
        GameObject gO = new GameObject();
        DeathPanel panel = (DeathPanel)gO.AddComponent(typeof(DeathPanel));
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }
    #endregion

    public override void PlayerInteract()
    {
        base.PlayerInteract();
        // Routes a generic interaction through the button's own release event, and only when the
        // button is enabled.
        if (pickButton.ButtonEnabled)
        {
            pickButton.FireEvent(MouseEventType.mouseRelease);
        }
    }

    protected override void PopulatePanel()
    {
        SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29696, 6.9333334f, 9.6f);
        SetBackground(background);

        exitText = TextMeshBase.CreateNew("fonts/DDCalli_18");
        AddChild(exitText);
        exitText.Width = 5.0f;
        exitText.Text = textManager.GetText("DungeonDeath_Blurb");
        // The y offset adds the text's Height, read after Width and Text have been assigned.
        exitText.transform.localPosition = new Vector3(1.1f, 2.2f + exitText.Height, -0.2f);

        pickButton = PaperTextButton.CreateNew(5.6f, 1.1f, textManager.GetText("DungeonDeath_Button"), 1);
        // The event is created with no constructor arguments.
        pickButton.AddEvent(MouseEventType.mouseRelease, typeof(DungeonDeathExitEvent), new object[] { });
        AddChild(pickButton);
        pickButton.transform.localPosition = new Vector3(0.55f, 0.7f, -0.2f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
    }
}
