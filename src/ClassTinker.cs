/*
 * Defines the tinker class and its handler. SetupStats gives six backpack slots, the three tinker
 * effects and five free seal items. ClassTinkerHandler shapes the dungeon and its shops. It
 * reveals stairs that are still hidden when they spawn, and cuts 5 gold off shop and potion shop
 * prices with a floor of 1 gold. It also asks the root dungeon builder for up to two extra shop
 * spawns.
 */
using UnityEngine;
using System;

public class ClassTinker : PlayerClass
{
    public ClassTinker() :
        base(TextManager.getTextManager().GetText("ClassName_Tinker"), TextManager.getTextManager().GetText("ClassDesc_Tinker"), TextManager.getTextManager().GetText("ClassDesc2_Tinker"), "textures/HeroBase", 13)
    {
        portraitName = "Tinker";

        buildingName = "ExplorerGuild";

        this.classTraits.Add(typeof(TinkerMerchantEffect));
        this.classTraits.Add(typeof(TinkerNegotiatorEffect));
        this.classTraits.Add(typeof(TinkerMacguyverEffect));

        buildingSpriteNum = 54291;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));

        _player.Effects.AddEffect(typeof(TinkerMerchantEffect));

        _player.Effects.AddEffect(typeof(TinkerNegotiatorEffect));

        _player.Effects.AddEffect(typeof(TinkerMacguyverEffect));

        //Gives the Tinker's starting items.
        _player.Inventory.AddFreeItem(new CompressionSealItem());
        _player.Inventory.AddFreeItem(new CompressionSealItem());
        _player.Inventory.AddFreeItem(new TransmutationSealItem());
        _player.Inventory.AddFreeItem(new TransmutationSealItem());
        // This completes the starting items: two compression seals, two transmutation seals and
        // this single translocation seal.
        _player.Inventory.AddFreeItem(new TranslocationSealItem());
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassTinkerHandler());
    }
}

public class ClassTinkerHandler : GameEventHandler
{
    public ClassTinkerHandler() :
        base(15)
	{
        // Four event types are handled, all in real play only; none is added to simulatedTypeList.
        typeList.Add(typeof(DungeonStairsSpawnEvent));
        typeList.Add(typeof(ShopSpawnEvent));
        typeList.Add(typeof(PotionShopRegisterEvent));
        typeList.Add(typeof(ItemGenerationEvent));
	}

    public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event)
    {
        //If it exists, it reveals one stairs at the start of level
        if (!_event.parentLevel.IsRevealed(_event.gridX, _event.gridY))
        {
            // Only stairs on an unrevealed cell get an indicator, and the new object is not stored
            // anywhere here.
            GenericGlyphIndicator indicator = new GenericGlyphIndicator(_event.parentLevel, _event.gridX, _event.gridY);
        }
    }

    public virtual void ProcessGameEvent(ShopSpawnEvent _event)
    {
        //Takes a flat five gold off each item
        int newValue = _event.item.Value;
        // For example, an item worth 12 becomes 7, while one worth 4 would drop to -1 and is then
        // raised to 1.
        newValue -= 5;

        //Prevents items from being reduced down below 1 gold.
        if (newValue < 1)
        {
            newValue = 1;
        }

        _event.item.Value = newValue;
    }

    public virtual void ProcessGameEvent(PotionShopRegisterEvent _event)
    {
        //Takes a flat 5 gold off each item in each potion, Discount on Potions
        int newValue;

        // The same 5-gold discount and 1-gold floor are applied to every item already in the
        // potion shop's list, changing each Value in place.
        foreach (InventoryItem item in _event.shop.itemList)
        {
            newValue = item.Value;
            newValue -= 5;

            //Can't reduce the items below 1 gold
            if (newValue < 1)
            {
                newValue = 1;
            }

            item.Value = newValue;
        }
    }

    public virtual void ProcessGameEvent(ItemGenerationEvent _event)
    {
        DungeonBuilderBase builder = _event.parentBuilder;

        //Checks if the Dungeon Builder is the root and a shop exists
        if (builder.IsRoot && builder.ShopItemChooser != null)
        {
            // This adds at most two shop spawns and never more than the chooser's Count: a chooser
            // with 1 entry gives 1 spawn, and one with 5 gives 2. Non-root builders add none.
            int numToSpawn = Mathf.Min(builder.ShopItemChooser.Count, 2);

            builder.AddMultipleItemEvents(numToSpawn, typeof(ShopSpawnEvent), new object[] { builder.ShopItemChooser });
        }
    }
}
