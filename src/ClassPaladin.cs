using UnityEngine;
using System;

/// <summary>
/// Paladin class: altar boons cost 20% less, plus a free heal glyph and 25 physical resist.
/// </summary>
public class ClassPaladin : PlayerClass
{
    /// <summary>
    /// A static struct, so each Paladin constructor rewrites the same shared value.
    /// </summary>
    public static BoonInfo paladinNonConversionBoon;

    public ClassPaladin():
        base(TextManager.getTextManager().GetText("ClassName_Paladin"), TextManager.getTextManager().GetText("ClassDesc_Paladin"), TextManager.getTextManager().GetText("ClassDesc2_Paladin"), "textures/HeroBase", 11)
    {
        portraitName = "Paladin";

        buildingName = "Church03";

        // BoonInfo is written field by field in place; being a struct field, it needs no
        // allocation.
        paladinNonConversionBoon.cost = 0;
        paladinNonConversionBoon.displayEffects = new BoonEffectManager();
        paladinNonConversionBoon.name = String.Empty;
        paladinNonConversionBoon.description = TextManager.getTextManager().GetText("God_Cannot_Convert_Desc");
        paladinNonConversionBoon.used = false;

        this.classTraits.Add(typeof(PaladinHolyWorkEffect));
        this.classTraits.Add(typeof(PaladinHolyHandsEffect));
        this.classTraits.Add(typeof(PaladinHolyShieldEffect));

        buildingSpriteNum = 54290;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));

        _player.Inventory.AddFreeItem(new HealGlyph());

        _player.Effects.AddEffect(typeof(PaladinHolyWorkEffect));

        _player.Effects.AddEffect(typeof(PaladinHolyHandsEffect));

        _player.Effects.AddEffect(typeof(PaladinHolyShieldEffect));
        // Uses GameManager.player for the resist cap, so _player must already be the global
        // player.
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 25.0f, GameManager.player.MaxResistance));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassPaladinHandler());
    }
}

public class ClassPaladinHandler : GameEventHandler
{

    public ClassPaladinHandler() :
        base(15)
    {
        this.typeList.Add(typeof(AltarSpawnEvent));
    }

    /// <summary>
    /// Cuts boon costs once per god; boonsReduced stops a second altar spawn from cutting them
    /// again.
    /// </summary>
    public virtual void ProcessGameEvent(AltarSpawnEvent _event)
    {
        /*If the boons haven't been reduced on this god*/
        if (!_event.god.boonsReduced)
        {
            //Each God has multiple boons, so the Paladin will improve all their boons
            for (int i = 0; i < _event.god.Boons.Count; i++)
            {
                // BoonInfo is a struct copy, so the changes only take effect when written back to
                // the list below.
                BoonInfo boon = _event.god.Boons[i];

                //If the cost of the boon is greater than 1, then you lower the cost of the boon by 20%
                if (_event.god.Boons[i].cost > 1)
                {
                    // The cast truncates: a cost of 4 becomes 3 (3.2), while a cost of 1 is left
                    // alone.
                    boon.cost = (int)(boon.cost * .8f);
                }

                //If the cost increases per reprieve, then the cost increase is lowered by 20%
                if (_event.god.Boons[i].costIncrease > 0)
                {
                    // Also truncates: an increase of 1 becomes 0.
                    boon.costIncrease = (int)(boon.costIncrease * .8f);
                }

                //Assigns the numbers back into the list of Boons.
                _event.god.Boons[i] = boon;
            }
        }

        //Shows that the god boons have been reduced
        _event.god.boonsReduced = true;
    }
}
