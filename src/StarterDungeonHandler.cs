/*
 * Listens for signpost-panel, reveal and move events and shows two one-time speech-bubble hints.
 * revealState starts at 4, and each move lowers it until it stops at 1, so reveal events are only
 * checked after three moves. The first revealed cell holding a health or mana pickup then sets the
 * state to 0, which nothing raises again. The signpost hint is guarded by its own flag.
 */
using UnityEngine;

//Watches for the first few game events in the opening dungeon and gives hints on what to do
public class StarterDungeonHandler : GameEventHandler
{
    bool signed = false;
    int revealState = 4;


    public StarterDungeonHandler() : base(5)
    {
        typeList.Add(typeof(UIAddSignpostPanel));
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(MoveEvent));
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        if (revealState > 1)
        {
            revealState--;
        }
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (revealState == 1 && _event.grid.HasPickups(_event.xGridPos, _event.yGridPos))
        {
            foreach (PickupBase pickupBase in _event.grid.GetPickupList(_event.xGridPos, _event.yGridPos))
            {
                if (pickupBase.GetType() == typeof(HealthPickup) || pickupBase.GetType() == typeof(ManaPickup))
                {
                    revealState = 0;
                }
            }
            // Adding 0.5 to the grid coordinates centres the bubble in the cell, and the current
            // grid's transform offset moves it into world space.
            if (revealState == 0) SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonStarterHints_Powerup"), null, ImageAlign.left, new Vector2(_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(UIAddSignpostPanel _event)
    {
        // signed makes the effects hint appear only the first time a signpost panel opens; the
        // bubble is placed on the player's cell.
        if (!signed)
        {
            signed = true;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonStarterHints_EffectsCheck"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        }
    }
}
