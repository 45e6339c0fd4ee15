/*
 * Configures the top guild level, which cannot be upgraded and trains fighters, berserkers and
 * warlords. It offers the death-protection glyph and lockerable sales, and lists six enemy kinds
 * with bosses for five of them. Both guild layer flags are on. SetupSlots adds six empty locker
 * slots after the base slots.
 */
using UnityEngine;

public class AdventurersGuild_lvl3 : BuildingBase
{
    public AdventurersGuild_lvl3()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;

        name = "AdventurersGuild03";
        layerButtonName = "AdvGuild3";
        overlayCenterPoint = new UnityEngine.Vector3(9.866667f, -8.966666f, -3);
        overlayOffset_preps = new Vector3(2, -1.5f, 0);

        spriteNum_Header = 53251;

        string spriteName = "textures/Buildings/AdventurersGuild_lvl2";

        classTypes.Add(typeof(ClassFighter));
        classTypes.Add(typeof(ClassBerserker));
        classTypes.Add(typeof(ClassWarlord));

        possibleClassTypes.Add(typeof(ClassFighter));
        possibleClassTypes.Add(typeof(ClassBerserker));
        possibleClassTypes.Add(typeof(ClassWarlord));

        glyphTypes.Add(typeof(DeathProtectionGlyph));

        salesInteractionTypes = InventoryItemType.Lockerable;

        enemyTypes.Add(typeof(MeatMan));
        enemyTypes.Add(typeof(Zombie));
        enemyTypes.Add(typeof(Goblin));
        enemyTypes.Add(typeof(Warlock));
        enemyTypes.Add(typeof(Wraith));
        enemyTypes.Add(typeof(GooBlob));

        // MeatMan is the one enemy here without a boss entry; the demo building lists MeatManBoss
        // as well.
        bossTypes.Add(typeof(ZombieBoss));
        bossTypes.Add(typeof(GoblinBoss));
        bossTypes.Add(typeof(WarlockBoss));
        bossTypes.Add(typeof(WraithBoss));
        bossTypes.Add(typeof(GooBlobBoss));

        seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl2));
        seriesBuildings.Add(typeof(AdventurersGuild_Tutorial));

        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.AdvGuild0, true);
        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.AdvGuild1, true);
    }

    protected override void SetupSlots()
    {
        // Base slots are set up first, then six empty lockers are appended, twice as many as level
        // 2 adds.
        base.SetupSlots();

        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());
        slots.Add(new LockerSlot());
    }
}
