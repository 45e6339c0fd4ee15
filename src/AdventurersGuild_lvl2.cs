/*
 * Configures guild level 2, which trains fighters and berserkers, sells lockerable items and
 * offers the warlord class as its upgrade slot. SetupSlots adds three locker slots, announces the
 * purist accolade and, when the conditions hold, adds the locker tutorial quest. Upgrade requests
 * spawns of level 3 and the backpack building.
 */
using System;
using UnityEngine;

public class AdventurersGuild_lvl2 : BuildingBase
{
    public AdventurersGuild_lvl2()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 2000;

        name = "AdventurersGuild02";
        layerButtonName = "AdvGuild2";
        overlayCenterPoint = new UnityEngine.Vector3(9.866667f, -8.966666f, -3);
        overlayOffset_preps = new Vector3(2, -1.5f, 0);

        spriteNum_Header = 53251;

        string spriteName = "textures/Buildings/AdventurersGuild_lvl2";

        classTypes.Add(typeof(ClassFighter));
        classTypes.Add(typeof(ClassBerserker));

        possibleClassTypes.Add(typeof(ClassFighter));
        possibleClassTypes.Add(typeof(ClassBerserker));
        possibleClassTypes.Add(typeof(ClassWarlord));

        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassWarlord)));
        upgradeSlots.Add(new LockerSlot_meta());

        salesInteractionTypes = InventoryItemType.Lockerable;

        enemyTypes.Add(typeof(MeatMan));
        enemyTypes.Add(typeof(Zombie));
        enemyTypes.Add(typeof(Goblin));
        enemyTypes.Add(typeof(Warlock));
        enemyTypes.Add(typeof(Wraith));

        bossTypes.Add(typeof(ZombieBoss));
        bossTypes.Add(typeof(GoblinBoss));
        bossTypes.Add(typeof(WarlockBoss));
        bossTypes.Add(typeof(WraithBoss));

        seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl3));
        seriesBuildings.Add(typeof(AdventurersGuild_Tutorial));

        flagsOff.SetFlag((int)kingdomLayerSet_LayerFlags.AdvGuild0, true);
        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.AdvGuild1, true);
    }

    protected override void SetupSlots()
    {
        base.SetupSlots();

        // The first locker is created with a SpoonItem; the other two are empty.
        slots.Add(new LockerSlot(new SpoonItem()));
        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());

        EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));

        //-- Fire the tutorial adv quest if it's not in

        bool questPresent = false;

        foreach (Type type in KingdomManager.questManager.CompleteQuests)
        {
            if (type == typeof(AdvisorTutLockerQuest))
                questPresent = true;
        }

        foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
        {
            if (quest.GetType() == typeof(AdvisorTutLockerQuest))
                questPresent = true;
        }

        // Loot is valid when any item's ItemType shares a bit with SalesItemTypes; for example, a
        // type value of 4 against a mask of 6 gives 4 & 6 = 4, which is above 0. A null loot list
        // leaves it false.
        bool lootValid = false;

        if (InfoCarrier.GetInfoCarrier().LootData.loot != null)
        {
            foreach (InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot)
            {
                if (((int)item.ItemType & (int)SalesItemTypes) > 0)
                    lootValid = true;
            }
        }

        // The quest is added only when it is neither completed nor current and the loot holds an
        // item this building accepts.
        if (!questPresent && lootValid)
        {
            EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutLockerQuest)));
        }
    }

    public override void Upgrade()
    {
        base.Upgrade();

        EventManager.AddEvent(new BuildingSpawnEvent(typeof(AdventurersGuild_lvl3)));
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Backpack_Building)));
    }
}
