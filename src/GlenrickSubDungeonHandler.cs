/// <summary>
/// Listens for RevealEvent only. When the revealed cell of the current grid holds an enemy whose
/// exact type is Glenrick, it queues a popup speech bubble with the localized boss speech and a
/// 128-pixel portrait. The bubble is anchored at the cell's centre: grid coordinates plus 0.5,
/// offset by the grid's transform position. The spoken flag then makes every later reveal return
/// early, so this handler shows the speech at most once.
/// </summary>
public class GlenrickSubDungeonHandler : GameEventHandler
{
    private bool spoken;

    public GlenrickSubDungeonHandler() : base(5)
    {
        typeList.Add(typeof(RevealEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if(spoken)
            return;

        //If the revealed enemy is the boss of this room
        if (GameManager.gridManager.CurrentGrid.IsEnemy(_event.xGridPos, _event.yGridPos) && GameManager.gridManager.CurrentGrid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(Glenrick))
        {
            string text = string.Empty;
            text = TextManager.getTextManager().GetText("EnemyBossSpeech_Glenrick");

            string pictureName = "textures/Portraits/Enemy/Glenrick";

            SpriteBase picture = SpriteLoader.GetSpriteLoader().CreateSprite(pictureName, new UnityEngine.Vector4(0, 0, 128, 128), 2, 2);
            UnityEngine.Vector2 position = new UnityEngine.Vector2(_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
            SpeechBubblePanel talk = SpeechBubblePanel.CreateNew(text, picture, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(talk));
            spoken = true;
        }
    }
}
