/// <summary>
/// Kingdom building that cannot be upgraded and shows a green text button. Clicking the button
/// raises UIShowMapEvent and a SetStateEvent carrying KingdomState.Map.
/// </summary>
public class MapRose_old : BuildingBase
{

    public MapRose_old ()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        name = "MapRose";
        var newSpriteName = "textures/Panels/Kingdom/mapButton_Normal";
        // name is used as the prefix for the button's text key and tooltip key.
        buildingButton = TextButton.CreateNew(14f, 1f, TextManager.getTextManager().GetText(name + "_Name"));

        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new UnityEngine.Vector3(1f,1f,-1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText(name + "_ToolTip");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowMapEvent));
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Map);
        buildingButton.Color = UnityEngine.Color.green;

        // Constructing the building queues a request to show the kingdom.
        EventManager.AddEvent(new UIShowKingdomEvent());
    }
}
