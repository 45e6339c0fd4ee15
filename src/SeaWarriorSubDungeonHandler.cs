/// <summary>
/// Drives the SeaWarrior encounter. The first time a SeaWarrior is revealed or blinks, the handler
/// queues one SeaWarriorEvent. That event records the SeaWarrior's level, opens its speech bubble
/// with an OK button, and starts a discovery animation at (7,7). A later SeaWarriorReactEvent,
/// while its actor is alive, blinks every unslowed enemy on the recorded level.
/// </summary>
public class SeaWarriorSubDungeonHandler : GameEventHandler {
    /// <summary>
    /// Null until a SeaWarriorEvent has been processed. The react handler reads it directly, so it
    /// depends on that event having run first.
    /// </summary>
    private GridLevel myGrid;
    /// <summary>
    /// Shared by the reveal and blink paths: whichever sees a SeaWarrior first raises the speech,
    /// and every later sighting through either path is ignored.
    /// </summary>
    private bool hasTalked;
    public SeaWarriorSubDungeonHandler() : base(5) {
        typeList.Add(typeof(SeaWarriorEvent));
        typeList.Add(typeof(SeaWarriorReactEvent));
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
        hasTalked = false;
    }
    public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
    }
    public virtual void ProcessGameEvent(SeaWarriorReactEvent _event) {
        // Enemies with a SlowedEffect are skipped. Every other enemy on myGrid, the SeaWarrior
        // included if unslowed, gets a blink event with a default GridPos.
        if (_event.actor.Health > 0) {
            for (int x = 0; x < myGrid.xBlocks; x++) {
                for (int y = 0; y < myGrid.yBlocks; y++) {
                    EnemyBase enemy = myGrid.GetEnemy(x, y);
                    if (enemy == null) {
                        continue;
                    }
                    if (!enemy.Effects.CheckEffect(typeof(SlowedEffect))) {
                        EventManager.AddEvent(new EnemyBlinkEvent(enemy, new GridPos(), true));
                    }
                }
            }
        }
    }
    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event) {
        if (myGrid != null && GameManager.gridManager.CurrentGrid == myGrid && _event.enemy.GetType() == (object)typeof(SeaWarrior)) {
        }
    }
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event) {
        if (myGrid != null && GameManager.gridManager.CurrentGrid == myGrid && _event.enemy.GetType() == (object)typeof(SeaWarrior)) {
        }
    }
    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event) {
        if (myGrid != null && GameManager.gridManager.CurrentGrid == myGrid && _event.enemy.GetType() == (object)typeof(SeaWarrior)) {
        }
    }
    public virtual void ProcessGameEvent(RevealEvent _event) {
        EnemyBase enemy = null;
        // IsEnemy is checked before GetEnemy, so revealing an empty cell leaves enemy null and
        // nothing is raised.
        if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos)) {
            enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos);
        }
        if (enemy != null && enemy.GetType() == (object)typeof(SeaWarrior) && !hasTalked) {
            EventManager.AddEvent(new SeaWarriorEvent(enemy));
            hasTalked = true;
        }
    }
    public virtual void ProcessGameEvent(EnemyBlinkEvent _event) {
        if (_event.enemy.GetType() == (object)typeof(SeaWarrior) && !hasTalked) {
            EventManager.AddEvent(new SeaWarriorEvent(_event.enemy));
            hasTalked = true;
        }
    }
    public virtual void ProcessGameEvent(SeaWarriorEvent _event) {
        myGrid = _event.actor.ParentLevel;
        System.Collections.Generic.List<ButtonBase> buttons = new System.Collections.Generic.List<ButtonBase>();
        string speech = TextManager.getTextManager().GetText("EnemyBossSpeech_SeaWarrior");
        SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
        // The bubble anchors at the centre of the actor's cell, offset by the current grid's world
        // position. For example, an actor at (7,7) on a grid placed at (10,0) gives (17.5, 7.5).
        UnityEngine.Vector2 bubblePos = new UnityEngine.Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
        PaperTextButton okButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_OK"), 2, "fonts/DDCalli_18");
        buttons.Add(okButton);
        SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(speech, buttons, portrait, ImageAlign.left, bubblePos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
        EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(7, 7), 0.01f));
    }
}
