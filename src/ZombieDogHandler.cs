using System.Linq;

/// <summary>
/// This object handles the application of undead effects, as well as removal of pepper
/// spray effects from the player once the undead effect has been applied.
/// </summary>
public class ZombieDogHandler : GameEventHandler {

    private ZombieDogItem item;

    public ZombieDogHandler(ZombieDogItem _item) : base(5) {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));

        // Pepper spray is added as soon as the handler is created, which happens when the item is
        // used.
        GameManager.player.Effects.AddEffect(typeof(PepperSprayEffect));
        item = _item;
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event) {
        _event.enemy.Effects.AddEffect(typeof(UndeadEffect));

        GameManager.player.Effects.RemoveEffect(typeof(PepperSprayEffect));

        // The handler is one-shot, so only the first melee hit converts an enemy.
        EventManager.RemoveHandler(this);
    }
}
