/*
 * Defines the transmuter class and its handler. SetupStats gives six backpack slots, a free reveal
 * glyph and the three transmuter effects. ClassTransmuterHandler ties mana spending to conversion.
 * Each successful spend adds conversion and queues an exit from the convert button. A conversion
 * bonus refills mana and registers a mana strength handler.
 */
using UnityEngine;

public class ClassTransmuter : PlayerClass
{
    public ClassTransmuter() :
        base(TextManager.getTextManager().GetText("ClassName_Transmuter"), TextManager.getTextManager().GetText("ClassDesc_Transmuter"), TextManager.getTextManager().GetText("ClassDesc2_Transmuter"), "textures/HeroBase", 12)
    {
        portraitName = "Transmuter";

        buildingName = "ExplorerGuild";

        this.classTraits.Add(typeof(TransmuterFocusEffect));
        this.classTraits.Add(typeof(TransmuterDungeonLoreEffect));
        this.classTraits.Add(typeof(TransmuterSpiritSwordEffect));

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

        GlyphItem revealGlyph = new RevealGlyph();

        _player.Inventory.AddFreeItem(revealGlyph);

        _player.Effects.AddEffect(typeof(TransmuterFocusEffect));

        _player.Effects.AddEffect(typeof(TransmuterDungeonLoreEffect));

        _player.Effects.AddEffect(typeof(TransmuterSpiritSwordEffect));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassTransmuterHandler());
    }
}

public class ClassTransmuterHandler : GameEventHandler
{
    public ClassTransmuterHandler() :
        base(15)
    {
        this.typeList.Add(typeof(SpendManaSuccessEvent));
        this.typeList.Add(typeof(PlayerConvertBonusEvent));
    }

    public void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        // Every successful mana spend adds 3 to the conversion amount, read through
        // GameManager.player rather than the event's player.
        GameManager.player.AddConversionAmount(3);
        // The event goes to the end of the queue, so it runs after every event already waiting.
        EventManager.AddEventAtEndOfQueue(new ConvertButtonExitEvent(null));
    }

    public void ProcessGameEvent(PlayerConvertBonusEvent _event)
    {
        // Mana is refilled to the current maximum. A new ManaStrengthHandler is then registered on
        // each bonus event, as nothing here checks for one already added.
        GameManager.player.Mana = GameManager.player.ManaMax;
        //When used, alters the Mana Strength effect when you leave the Church
        EventManager.AddHandler(new ManaStrengthHandler());
    }
}
