/*
 * Tea potion that is also a quest item and only works while an OrcFindPacifist enemy is on the
 * current grid. UseItem scans every grid cell for such an enemy. If one is found, the tea is used
 * up and the drinker is hurt, corroded and may be poisoned; if not, a speech bubble over the
 * player says the tea does not work. The base UseItem runs in both cases.
 */
using UnityEngine;

public class TeaItem : InventoryItem
{
    public TeaItem()
        : base(0, -1, TextManager.getTextManager().GetText("InvItemName_TeaPotion"), "textures/HealthPotion", InventoryItemType.Potion)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_TeaPotion");

        // Quest is ORed onto the Potion type, so the item carries both flags.
        itemType |= InventoryItemType.Quest;

        SetAllSpriteNumbers(17408);
        hueShift = .1f;

        this.usable = true;

        this.useType = InventoryItemUseInfo.toggle | InventoryItemUseInfo.interrupt | InventoryItemUseInfo.dungeon;
    }

    public override void UseItem()
    {

        // make sure we're doing this to an orc
        bool foundOrc = false;
        for (int x = 0; x < GameManager.gridManager.CurrentGrid.xBlocks; x++)
        {
            for (int y = 0; y < GameManager.gridManager.CurrentGrid.yBlocks; y++)
            {
                // Only an exact type match counts, so a subclass of OrcFindPacifist is not found;
                // the scan keeps going after a match and checks every cell.
                if (GameManager.gridManager.CurrentGrid.IsEnemy(x, y) && GameManager.gridManager.CurrentGrid.GetEnemy(x, y).GetType() == typeof(OrcFindPacifist))
                {
                    foundOrc = true;
                }
            }
        }

        if (foundOrc)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
            // The 999 non-lethal damage is applied directly, after the removal event is queued;
            // the three corrosion events and the poison attempt are queued after it.
            owner.TakeNonLethalDamage(999);
            EventManager.AddEvent(new PlayerCorrosionEvent(owner));
            EventManager.AddEvent(new PlayerCorrosionEvent(owner));
            EventManager.AddEvent(new PlayerCorrosionEvent(owner));
            EventManager.AddEvent(new PlayerTryPoisonEvent(owner));
            EventManager.AddEvent(new DrinkTea01Event());
            EventManager.AddEvent(new AudioPotionQuaffEvent(0));

        }
        else
        {
            // tell the player that doesn't work
            string dialogString = TextManager.getTextManager().GetText("Quest_FindOrcs_Tea02");
            // The bubble sits at the centre of the player's cell in world space: a grid origin of
            // (10, -5) and a player cell of (2, 3) give (12.5, -1.5).
            Vector2 speechPos = new Vector2(GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y) + new Vector2(GameManager.player.GridPosX + 0.5f, GameManager.player.GridPosY + 0.5f);
            SpeechBubblePanel newSpeech = SpeechBubblePanel.CreateNew(dialogString, null, ImageAlign.left, speechPos, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        }

        // This runs whether or not an orc was found.
        base.UseItem();
    }
}
