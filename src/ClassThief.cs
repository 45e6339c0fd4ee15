using UnityEngine;
using System;

/// <summary>
/// Thief class: potions restore the other resource, 30% bonus damage on full-health enemies and
/// extra dungeon pickups.
/// </summary>
public class ClassThief : PlayerClass
{
    public ClassThief() :
        base(TextManager.getTextManager().GetText("ClassName_Thief"), TextManager.getTextManager().GetText("ClassDesc_Thief"), TextManager.getTextManager().GetText("ClassDesc2_Thief"), "textures/HeroBase", 1)
    {
        portraitName = "Thief";

        buildingName = "ThiefDen01";

        this.classTraits.Add(typeof(ThiefStabberEffect));
        this.classTraits.Add(typeof(ThiefHoarderEffect));
        this.classTraits.Add(typeof(ThiefSurvivorEffect));

        buildingSpriteNum = 54279;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.BACKPACK));

        _player.Effects.AddEffect(typeof(ThiefStabberEffect));

        _player.Effects.AddEffect(typeof(ThiefHoarderEffect));

        _player.Effects.AddEffect(typeof(ThiefSurvivorEffect));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassThiefHandler());
    }

    public override float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
    {
        //Deal 30% more damage to enemies whose Health is at full.
        if (_attackInfo.enemyHealthStart >= _enemy.HealthMax)
        {
            return 30.0f;
        }
        return 0.0f;
    }
}

public class ClassThiefHandler : GameEventHandler
{
    /// <summary>
    /// These fields are never read; the item count handler uses locals of the same names instead.
    /// </summary>
    protected int numShops;

    protected int numGold;

    protected int numMana;

    protected int numHealth;

    protected int numAttack;

    protected int numHPotions;

    protected int numMPotions;

    public ClassThiefHandler() :
        base(15)
    {
        // Potion events are also simulated so previews show the extra mana or health.
        simulatedTypeList.Add(typeof(QuaffHealthPotionEvent));
        simulatedTypeList.Add(typeof(QuaffManaPotionEvent));
        typeList.Add(typeof(ItemGenerationEvent));
        typeList.Add(typeof(QuaffHealthPotionEvent));
        typeList.Add(typeof(QuaffManaPotionEvent));

        numAttack = 0;
        numGold = 0;
        numHealth = 0;
        numMana = 0;
        numShops = 0;
        numHPotions = 0;
        numMPotions = 0;
    }

    public void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        //Restores 20% of your Mana Pool in Mana.
        int manaIncr = (int)System.Math.Floor(_event.player.ManaMax * 0.2f);
        _event.player.AddMana(manaIncr);
    }

    public void ProcessSimulatedGameEvent(QuaffHealthPotionEvent _event)
    {
        //Restores 20% of your Mana Pool in Mana.
        int manaIncr = (int)System.Math.Floor(_event.player.ManaMax * 0.2f);
        // The preview clamps to ManaMax by hand, while the live path relies on AddMana.
        _event.finalPlayerMana += manaIncr;

        //Stops the game from allowing Mana to overflow the Mana max
        if (_event.finalPlayerMana > _event.player.ManaMax)
        {
            _event.finalPlayerMana = _event.player.ManaMax;
        }
    }

    public void ProcessGameEvent(QuaffManaPotionEvent _event)
    {
        //Restores 20% of your Health Pool in Health.
        int healthIncr = (int)System.Math.Floor(_event.player.HealthMax * 0.2f);
        // Floored: 24 HealthMax gives 4 health.
        _event.player.AddHealth(healthIncr, false);
    }

    public void ProcessSimulatedGameEvent(QuaffManaPotionEvent _event)
    {
        //Restores 20% of your Health Pool in Health.
        int healthIncr = (int)System.Math.Floor(_event.player.HealthMax * 0.2f);
        _event.finalPlayerHealth += healthIncr;

        //Stops the game from allowing Health to overflow the Health max
        if (_event.finalPlayerHealth > _event.player.HealthMax)
        {
            _event.finalPlayerHealth = System.Math.Max(_event.player.HealthMax, _event.player.Health);
        }
    }

    /*Extra Items*/
    public void ProcessGameEvent(ItemGenerationEvent _event)
    {
        DungeonBuilderBase builder = _event.parentBuilder;

        //Checks if the Dungeon Builder is the root
        if (builder.IsRoot)
        {
            /*Checks if there are any event triggerable items in the dungeon. If there are,
            the handler replicates these events at 1/3rd their original percentage.*/

            int numAttack = 0;
            // These locals hide the fields of the same names.
            int numHealth = 0;
            int numMana = 0;
            int numGold = 0;
            int numHealthPotion = 0;
            int numManaPotion = 0;
            int numShop = 0;
            int numGlyph = 0;

            //Loops through all the items

            foreach (SpawnPickupEventBase itemEvent in builder.ItemList)
            {
                //If the item is an Attack, increments the attack count
                if (itemEvent.GetType() == typeof(AttackSpawnEvent))
                {
                    numAttack++;
                }

                //If the item is a Health item, increments the health count
                if (itemEvent.GetType() == typeof(HealthSpawnEvent))
                {
                    numHealth++;
                }

                //If the item is a Mana item, increments the mana count
                if (itemEvent.GetType() == typeof(ManaSpawnEvent))
                {
                    numMana++;
                }

                //If the item is a Gold item, increments the gold count
                if (itemEvent.GetType() == typeof(GoldSpawnEvent))
                {
                    numGold++;
                }

                //If the item is a Shop item, increments the shop count
                if (itemEvent.GetType() == typeof(ShopSpawnEvent))
                {
                    numShop++;
                }

                //If the item is a spawn item
                if (itemEvent.GetType() == typeof(ItemSpawnEvent))
                {
                    //Check to see what item it is
                    ItemSpawnEvent spawnEvent = itemEvent as ItemSpawnEvent;

                    if (spawnEvent != null)
                    {
                        //If it is a Health Potion, increment the amount of Health Potions
                        if (spawnEvent.item.GetType() == typeof(HealthPotionItem))
                        {
                            numHealthPotion++;
                        }

                        //If it is a Mana Potion, increment the amount of Mana Potions
                        if (spawnEvent.item.GetType() == typeof(ManaPotionItem))
                        {
                            numManaPotion++;
                        }

                        //Checks to see if the item is a Glyph
                        if (spawnEvent.item.GetType().IsSubclassOf(typeof(GlyphItem)))
                        {
                            numGlyph++;
                        }
                    }
                }
            }

            //Now that the events have been counted, adds new events to make 1/3rd of each event type for the thief
            builder.AddMultipleItemEvents(Mathf.FloorToInt(numAttack / 3), typeof(AttackSpawnEvent), null);

            builder.AddMultipleItemEvents(Mathf.FloorToInt(numHealth / 3), typeof(HealthSpawnEvent), null);

            builder.AddMultipleItemEvents(Mathf.FloorToInt(numMana / 3), typeof(ManaSpawnEvent), null);

            // Each extra gold pickup draws its amount from 1, 2 or 3.
            Chooser choice = new Chooser(new object[] { 1, 2, 3 }, true);

            builder.AddMultipleItemEvents(Mathf.FloorToInt(numGold / 3), typeof(GoldSpawnEvent), new object[] { choice });

            //Creates a typed chooser of Health Potions
            builder.AddMultipleItemEvents(Mathf.FloorToInt(numHealthPotion / 3), typeof(ItemSpawnEvent), new object[] { builder.MakeTypeChooser(typeof(HealthPotionItem)) });

            //Creates a typed chooser of Mana Potions
            builder.AddMultipleItemEvents(Mathf.FloorToInt(numManaPotion / 3), typeof(ItemSpawnEvent), new object[] { builder.MakeTypeChooser(typeof(ManaPotionItem)) });

            //If there is a shop item chooser, creates X new spawners with the Shop Item chooser
            if (builder.ShopItemChooser != null)
            {
                // Capped at the number of shop items still on offer, so no more shop spawns are
                // added than items exist.
                int numToSpawn = Mathf.Min(builder.ShopItemChooser.Count, Mathf.FloorToInt(numShop / 3));

                builder.AddMultipleItemEvents(numToSpawn, typeof(ShopSpawnEvent), new object[] { builder.ShopItemChooser });
            }

            //Creates a typed chooser of Glyphs
            builder.AddMultipleItemEvents(Mathf.FloorToInt(numGlyph / 3), typeof(ItemSpawnEvent), new object[] { builder.GlyphChooser });

        }
    }
}
