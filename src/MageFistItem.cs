/*
 * A unique inventory item that also gets the Lockerable flag. Adding it to a player raises the
 * fireball damage per level of the registered GlyphCastHandler by 4 and gives the player a
 * HeavyFireballEffect. Removing it takes both away again.
 */
using UnityEngine;

public class MageFistItem : InventoryItem
{
    public MageFistItem()
        : base(35, 50, TextManager.getTextManager().GetText("InvItemName_MageFist"), "textures/Bang", InventoryItemType.Unique)
    {
        // The or-assignment keeps the Unique type given to the base constructor and adds
        // Lockerable on top.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_MageFist");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_MageFist");
        hueShift = 0.76f;
        SetAllSpriteNumbers(25611);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // GetHandlerByType may give no GlyphCastHandler, in which case the damage change is
        // skipped but the effect is still added.
        GlyphCastHandler fireballHandler = EventManager.GetHandlerByType(typeof(GlyphCastHandler)) as GlyphCastHandler;
        if (fireballHandler != null)
        {
            fireballHandler.fireballDamagePerLevel += 4;
        }
        _player.Effects.AddEffect(typeof(HeavyFireballEffect));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        GlyphCastHandler fireballHandler = EventManager.GetHandlerByType(typeof(GlyphCastHandler)) as GlyphCastHandler;
        if (fireballHandler != null)
        {
            fireballHandler.fireballDamagePerLevel -= 4;
        }
        // Subtracts the same 4 that was added, so one add and one remove leave the handler's value
        // where it was.
        _player.Effects.RemoveEffect(typeof(HeavyFireballEffect));
        base.RemovedFromInventory(_player);
    }
}
