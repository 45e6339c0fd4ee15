/*
 * Builds the sign panel shown for a QuestInteraction: a background sprite, a copy of the
 * interaction's graphic, its description text and a button labelled with its verb. Pressing the
 * button, or interacting while it is enabled, raises the interaction's quest event type with the
 * interaction as its argument.
 */
using UnityEngine;

public class QuestPanel : InfoPanelBase
{
    public TextMeshBase signText;

    public TextMeshBase itemName;

    public SpriteBase itemPortrait;

    public ButtonBase readButton;

    public QuestInteraction parent;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.MoveEvent;
    }

    public static QuestPanel CreateNew(QuestInteraction _parent)
    {
        GameObject go = new GameObject();

        QuestPanel ret = (QuestPanel)go.AddComponent(typeof(QuestPanel));

        // parent must be set before PopulatePanel, which reads its graphic, description, verb and
        // event type. PopulatePanel must run before RefreshPanel, which enables readButton.
        ret.parent = _parent;

        ret.PopulatePanel();

        ret.RefreshPanel();

        return ret;
    }

    protected override void PopulatePanel()
    {
        // Add sign to panel
        SpriteBase sign = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29697, 6.9333334f, 9.6f);

        SetBackground(sign);

        // Add item icon to panel
        itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(parent.Graphic, 2f, 2f);

        AddChild(itemPortrait);

        Vector3 position = new Vector3(2.5666666f, 6.266667f, -0.5f);

        itemPortrait.transform.localPosition = position;

        // Add text to panel
        signText = TextMeshBase.CreateNew("fonts/DDCalli_15");

        AddChild(signText);

        signText.Width = 5.6f;

        signText.Text = "!#0.24,0.12,0#!" + parent.description;

        signText.transform.localPosition = new Vector3(0.8333333f, 5.1666665f, -1f);

        readButton = PaperTextButton.CreateNew(5.6f, 1f, parent.verb, 1);

        readButton.AddEvent(MouseEventType.mouseRelease, parent.questEventType, new object[] { parent });

        AddChild(readButton);

        readButton.transform.localPosition = new Vector3(1f, 1f, -1f);
    }

    public override void PlayerInteract()
    {
        base.PlayerInteract();

        // Fires the button's own registered event, so interacting and clicking raise the same
        // quest event.
        if (readButton.ButtonEnabled)
        {
            readButton.FireEvent(MouseEventType.mouseRelease);
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        readButton.ButtonEnabled = true;
    }
}
