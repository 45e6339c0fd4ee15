/*
 * Runs a one-time exploding sign. The first ExplodingSignEvent shows a speech bubble with a
 * confirm button and spawns two items on the sign's cell. The button raises
 * ExplodingSignConfirmEvent, which plays a fireball, deals 9999 non-lethal damage to
 * GameManager.player and kills the sign.
 */
using System.Collections.Generic;

public class ExplodingSignHandler : GameEventHandler
{
  /// <summary>
  /// Kept per handler instance, so later activations of the sign do nothing.
  /// </summary>
  private bool triggered;

  public ExplodingSignHandler()
    : base(5)
  {
    this.typeList.Add(typeof (ExplodingSignEvent));
    this.typeList.Add(typeof (ExplodingSignConfirmEvent));
  }

  public virtual void ProcessGameEvent(ExplodingSignEvent _event)
  {
    if (this.triggered)
      return;
    this.triggered = true;
    List<ButtonBase> _buttons1 = new List<ButtonBase>();
    string _contentText = string.Empty;
    _contentText = TextManager.getTextManager().GetText("DungeonSign_Exploding");
    SpriteBase _image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3082, 1f, 1f);
    // Grid coordinates become world space: the cell centre (+0.5) is offset by the grid's
    // transform.
    UnityEngine.Vector2 _position = new UnityEngine.Vector2((float) (_event.item.gridX + 0.5 + GameManager.gridManager.CurrentGrid.transform.position.x), (float) (_event.item.gridY + 0.5 + GameManager.gridManager.CurrentGrid.transform.position.y));
    PaperTextButton _button1 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("DungeonSign_Exploding_Confirm"), 1);
    // The button carries the trigger so the confirm event knows which one to kill.
    _button1.AddEvent(MouseEventType.mouseRelease, typeof (ExplodingSignConfirmEvent), _event.item);
    _buttons1.Add(_button1);
    SpeechBubblePanel _panel1 = SpeechBubblePanel.CreateNew(_contentText, _buttons1, _image, ImageAlign.left, _position, SpeechBubbleAlign.none, SpeechBubbleType.speech);
    EventManager.AddEvent(new UIRegisterPopupPanelEvent(_panel1));
    // Both items drop on first activation, whether or not the player confirms.
    EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new DamageToManaPotionItem()));
    EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), new CompressionSealItem()));
  }

  public virtual void ProcessGameEvent(ExplodingSignConfirmEvent _event)
  {
    EventManager.AddEvent(new AnimFireballEvent(new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), 0.1f));
    EventManager.AddEvent(new AudioFireballHitEvent(0.0f));
    GameManager.player.TakeNonLethalDamage(9999);
    _event.item.Kill();
  }
}
