/*
 * Builds a scroll-backed info panel with one text showing the class chosen in the shared
 * InfoCarrier and one button whose click is bound to GoPlayEvent. CreateNew adds the component to
 * a fresh GameObject, stores the carrier, then populates and refreshes in that order, so the
 * carrier is already set when RefreshPanel reads it.
 */
using UnityEngine;

public class GoPlayPanel : InfoPanelBase
{
    public InfoCarrier infoCarrier;

    public ButtonBase GoKillBtn;

    public DDGameObject bgImg;

    public TextMeshBase currentChoiceText;

    public GoPlayPanel()
    { }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // RemoveOn is set to Never after the base setup runs, overriding whatever the base chose.
        RemoveOn = RemoveOnEnum.Never;
    }

    public static GoPlayPanel CreateNew(InfoCarrier _infoCarrier)
    {
        GameObject tempobj = new GameObject();
        GoPlayPanel ret = (GoPlayPanel)tempobj.AddComponent(typeof(GoPlayPanel));

        ret.infoCarrier = _infoCarrier;

        ret.PopulatePanel();
        ret.RefreshPanel();
        return ret;
    }

    protected override void PopulatePanel()
    {
        float staticX = 0.55f;

        SetBackground(25, "textures/UI/panels/scrollPanel", new Vector4(0, 0, 100, 100), 10, 8);

        currentChoiceText = TextMeshBase.CreateNew();
        this.AddChild(currentChoiceText);
        currentChoiceText.transform.localPosition = new Vector3 (staticX,7, -2);

        GoKillBtn = ButtonBase.CreateNew(3, 3, "textures/HPBoost", "textures/MPBoost", "textures/AttackBoost", new Vector4(0, 0, 20, 20));
        this.AddChild(GoKillBtn);
        GoKillBtn.transform.localPosition = new Vector3(1, 1, -1);
        // A mouse click on the button is tied to the GoPlayEvent type.
        GoKillBtn.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));


    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // With no class chosen the text is left as it was.
        if (infoCarrier.ClassChoice != null)
        {
            currentChoiceText.Text = "You have chosen a " + infoCarrier.ClassChoice.ToString();
        }
    }
}
