/*
 * The top church level, with upgrading turned off. Its class list holds priests, monks and
 * paladins, and it adds the heal glyph, two enemy types and three boss types. Setting up slots
 * only empties the shared upgrade-slot list. Its prep overlay repeats Church_lvl2's god-choice
 * slots and adds a Conjunction slot when the kingdom holds GodPactmaker.
 */
using UnityEngine;
public class Church_lvl3 : BuildingBase
{
    public Church_lvl3() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        // There is no upgradeCost and no Upgrade override, so canUpgrade false ends the series
        // here.
        canUpgrade = false;
        name = "Church03";
        layerButtonName = "Church3";
        overlayCenterPoint = new Vector3(11.933333f, -3.1333334f, -3f);
        spriteNum_Header = 53263;
        string path = "textures/Buildings/AdventurersGuild_lvl2";
        classTypes.Add(typeof(ClassPriest));
        classTypes.Add(typeof(ClassMonk));
        classTypes.Add(typeof(ClassPaladin));
        possibleClassTypes.Add(typeof(ClassPriest));
        possibleClassTypes.Add(typeof(ClassMonk));
        possibleClassTypes.Add(typeof(ClassPaladin));
        glyphTypes.Add(typeof(HealGlyph));
        enemyTypes.Add(typeof(Serpent));
        enemyTypes.Add(typeof(DragonSpawn));
        bossTypes.Add(typeof(MeatManBoss));
        bossTypes.Add(typeof(SerpentBoss));
        bossTypes.Add(typeof(DragonSpawnBoss));
        seriesBuildings.Add(typeof(Church_lvl0));
        seriesBuildings.Add(typeof(Church_lvl1));
        seriesBuildings.Add(typeof(Church_lvl2));
        flagsOn.SetFlag(41, true);
        flagsOn.SetFlag(42, true);
    }

    protected override void SetupSlots()
    {
        // Unlike Church_lvl2, no accolade is queued here.
        InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();
    }

    public override void SetupPrepOverlayButtons()
    {
        // Clearing first makes each setup rebuild the list instead of appending to it.
        slots.Clear();
        if (KingdomManager.kingdom.Gods.Contains(typeof(GodBinlor)))
        {
            slots.Add(new Church_ChooseGod_Binlor());
        }
        if (KingdomManager.kingdom.Gods.Contains(typeof(GodDracul)))
        {
            slots.Add(new Church_ChooseGod_Dracul());
        }
        if (KingdomManager.kingdom.Gods.Contains(typeof(GodEarthmother)))
        {
            slots.Add(new Church_ChooseGod_Earthmother());
        }
        if (KingdomManager.kingdom.Gods.Contains(typeof(GodGlowingGuardian)))
        {
            slots.Add(new Church_ChooseGod_GlowingGuardian());
        }
        // Church_Conjunction sits between GlowingGuardian and Jehora in the order. With
        // GodGlowingGuardian, GodPactmaker and GodTaurog held, the slots are [GlowingGuardian,
        // Conjunction, Taurog]. Church_lvl2 instead holds Conjunction as a fixed upgrade slot.
        if (KingdomManager.kingdom.Gods.Contains(typeof(GodPactmaker)))
        {
            slots.Add(new Church_Conjunction());
        }
        if (KingdomManager.kingdom.Gods.Contains(typeof(GodJehoraJeheyu)))
        {
            slots.Add(new Church_ChooseGod_Jehora());
        }
        if (KingdomManager.kingdom.Gods.Contains(typeof(GodMysteraAnnur)))
        {
            slots.Add(new Church_ChooseGod_Mystera());
        }
        if (KingdomManager.kingdom.Gods.Contains(typeof(GodTaurog)))
        {
            slots.Add(new Church_ChooseGod_Taurog());
        }
        if (KingdomManager.kingdom.Gods.Contains(typeof(GodTikkiTooki)))
        {
            slots.Add(new Church_ChooseGod_TikkiTooki());
        }
        base.SetupPrepOverlayButtons();
    }

}
