/*
 * Builds a tutorial chooser popup. CreateNew attaches the component to a fresh GameObject, lays
 * out the children, sizes and centres the panel, and then registers it as a popup. Buttons are
 * stacked upward from Cancel, each placed 0.5 above the top of the one below, with the title on
 * top. The background height is then taken from the title's position. Each tutorial button queues
 * the same four click events, in this order: dungeon, race, class, then start play.
 */
using UnityEngine;

public class TutorialPanel : InfoPanelBase
{
    public TextMeshBase menuText;
    public TextButton btnTut2;
    public TextButton btnTut3;
    public TextButton btnCancel;
    public TextButton btnTut1;
    public TextButton btnSettings;
    public TextButton btnTut4;
    public bool inGame;

    public TutorialPanel()
        : base()
    {

    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    public static TutorialPanel CreateNew( bool _inGame)
    {
        GameObject newObj = new GameObject();
        TutorialPanel temp = (TutorialPanel)newObj.AddComponent(typeof(TutorialPanel));
        // Order matters: RefreshPanel reads menuText, which only PopulatePanel creates, so calling
        // it first would fail with a null reference.
        temp.PopulatePanel();
        temp.RefreshPanel();

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(temp));

        return temp;
    }

    protected override void PopulatePanel()
    {
        // Only the z of -10 lasts, because RefreshPanel replaces x and y when it centres the
        // panel.
        transform.position = new Vector3(5.5f, 5f, -10f);

        menuText = TextMeshBase.CreateNew();
        menuText.Text = "Tutorials";
        AddChild(menuText);

        btnCancel = TextButton.CreateNew(5f, 1f, "Cancel");
        AddChild(btnCancel);
        btnCancel.transform.localPosition = new Vector3(1f, 1f, -1f);
        btnCancel.AddEvent(MouseEventType.mouseClick, typeof(UIClosePanelEvent), this);

        btnTut4 = TextButton.CreateNew(5f, 1f, TextManager.getTextManager().GetText("Dungeon_Tut4_Name"));
        AddChild(btnTut4);
        btnTut4.ToolTip = TextManager.getTextManager().GetText("Dungeon_Tut4_Desc");
        // If every button is 1 unit tall, Cancel sits at y 1, Tut4 at 2.5, Tut3 at 4, Tut2 at 5.5
        // and Tut1 at 7, since each adds 0.5 plus the height below.
        btnTut4.transform.localPosition = btnCancel.transform.localPosition + new Vector3(0f, 0.5f + btnCancel.Height, 0f);
        // Events are added in order, so the dungeon, the Human race and the class are chosen
        // before GoPlayEvent. Only this fourth tutorial uses ClassFighter rather than
        // ClassTutorialFighter.
        btnTut4.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new TutorialDungeon04(), TextManager.getTextManager().GetText("Dungeon_Tut4_Name"), false);
        btnTut4.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human"));
        btnTut4.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), typeof(ClassFighter), TextManager.getTextManager().GetText("ClassName_Fighter"));
        btnTut4.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));

        btnTut3 = TextButton.CreateNew(5f, 1f, TextManager.getTextManager().GetText("Dungeon_Tut3_Name"));
        AddChild(btnTut3);
        btnTut3.ToolTip = TextManager.getTextManager().GetText("Dungeon_Tut3_Desc");
        btnTut3.transform.localPosition = btnTut4.transform.localPosition + new Vector3(0f, 0.5f + btnTut4.Height, 0f);
        btnTut3.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new TutorialDungeon03(), TextManager.getTextManager().GetText("Dungeon_Tut3_Name"), false);
        btnTut3.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human"));
        btnTut3.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), typeof(ClassTutorialFighter), TextManager.getTextManager().GetText("ClassName_TutorialFighter"));
        btnTut3.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));

        btnTut2 = TextButton.CreateNew(5f, 1f, TextManager.getTextManager().GetText("Dungeon_Tut2_Name"));
        AddChild(btnTut2);
        btnTut2.ToolTip = TextManager.getTextManager().GetText("Dungeon_Tut2_Desc");
        btnTut2.transform.localPosition = btnTut3.transform.localPosition + new Vector3(0f, 0.5f + btnCancel.Height, 0f);
        btnTut2.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new TutorialDungeon02(), TextManager.getTextManager().GetText("Dungeon_Tut2_Name"), false);
        btnTut2.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human"));
        btnTut2.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), typeof(ClassTutorialFighter), TextManager.getTextManager().GetText("ClassName_TutorialFighter"));
        btnTut2.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));

        btnTut1 = TextButton.CreateNew(5f, 1f, TextManager.getTextManager().GetText("Dungeon_Tut1_Name"));
        AddChild(btnTut1);
        btnTut1.ToolTip = TextManager.getTextManager().GetText("Dungeon_Tut1_Desc");
        btnTut1.transform.localPosition = btnTut2.transform.localPosition + new Vector3(0f, 0.5f + btnTut2.Height, 0f);
        btnTut1.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new TutorialDungeon01(), TextManager.getTextManager().GetText("Dungeon_Tut1_Name"), false);
        btnTut1.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human"));
        btnTut1.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), typeof(ClassTutorialFighter), TextManager.getTextManager().GetText("ClassName_TutorialFighter"));
        btnTut1.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));

        // The title's own height is added as well, so with Tut1 at 7 and a title 1 unit high it
        // lands at y 9.5.
        menuText.transform.localPosition = btnTut1.transform.localPosition + new Vector3(0f, 0.5f + btnTut1.Height + menuText.Height, 0f);
    }

    public override void PlayerInteract()
    {
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        // The background is 7 wide and as tall as the title's y plus 1, so a title at 9.5 gives a
        // height of 10.5.
        SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 7f, menuText.transform.localPosition.y + 1f);

        // Centres the panel on (10,10): if Width and Height match a 7 by 10.5 background, the
        // panel is placed at (6.5, 4.75).
        transform.position = new Vector3(10f - Width / 2f, 10f - Height / 2f, transform.position.z);

        Visible = true;
    }


}
