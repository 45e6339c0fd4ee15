/*
 * Defines the naga cauldron item, which raises health and mana potion power by 5 for each of six
 * harmful effects on the player. Adding it registers a NagaCauldronHandler that keeps calling
 * UpdateExplanation and so CalcTotal. Removing it unregisters that handler and takes back the
 * bonus last applied.
 */
using UnityEngine;

public class NagaCauldronItem : InventoryItem
{
    /// <summary>
    /// Count of effects behind the bonus currently applied; it is kept so that bonus can be undone.
    /// </summary>
    int total;

    public NagaCauldronItem() : base(12, 35, TextManager.getTextManager().GetText("InvItemName_NagaCauldron"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;

        description = TextManager.getTextManager().GetText("InvItemDescription_NagaCauldron");
        explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_NagaCauldron"), 0);
        SetAllSpriteNumbers(25602);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        EventManager.AddHandler(new NagaCauldronHandler(this));

        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(NagaCauldronHandler)));

        // Undoes the last applied bonus, so nothing is left on the player after removal.
        _player.HealthPotionPower -= 5 * total;
        _player.ManaPotionPower -= 5 * total;
        total = 0;

        base.RemovedFromInventory(_player);
    }

    public float CalcTotal()
    {
        PlayerObject player = GameManager.player;

        // The old bonus is subtracted before the recount, so repeated calls replace the bonus
        // instead of stacking it. For example, being weakened and poisoned gives total 2, adds 10
        // to both powers and returns 10. If the poison is then cured, the next call takes off 10
        // and adds 5.
        player.HealthPotionPower -= 5 * total;
        player.ManaPotionPower -= 5 * total;

        total = 0;

        if (player.Effects.CheckEffect(typeof(WeakenedEffect))) total++;
        if (player.Effects.CheckEffect(typeof(CorrodedEffect))) total++;
        if (player.Effects.CheckEffect(typeof(PoisonPlayerEffect))) total++;
        if (player.Effects.CheckEffect(typeof(ManaBurnEffect))) total++;
        if (player.Effects.CheckEffect(typeof(SlowStrikeEffect))) total++;
        if (player.Effects.CheckEffect(typeof(CursedEffect))) total++;

        player.HealthPotionPower += 5 * total;
        player.ManaPotionPower += 5 * total;

        return total * 5;
    }

    public void UpdateExplanation()
    {
        int _total = Mathf.FloorToInt(CalcTotal());

        explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_NagaCauldron"), _total);
    }
}
