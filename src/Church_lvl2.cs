/*
 * Church level 2, whose class list holds priests and monks, with serpents and two boss types
 * added. It costs 2000 to upgrade and spawns Church_lvl3 when upgraded. Its prep overlay offers
 * one god-choice slot for each god the kingdom holds, rebuilt every time the buttons are set up.
 * Setting up its slots empties the shared upgrade-slot list and makes the Purist accolade
 * available.
 */
using UnityEngine;
public class Church_lvl2 : BuildingBase
{
    public Church_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 2000;
        name = "Church02";
        layerButtonName = "Church2";
        overlayCenterPoint = new Vector3(11.933333f, -3.1333334f, -3f);
        spriteNum_Header = 53263;
        string path = "textures/Buildings/AdventurersGuild_lvl2";
        classTypes.Add(typeof(ClassPriest));
        classTypes.Add(typeof(ClassMonk));
        possibleClassTypes.Add(typeof(ClassPriest));
        possibleClassTypes.Add(typeof(ClassMonk));
        possibleClassTypes.Add(typeof(ClassPaladin));
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassPaladin)));
        upgradeSlots.Add(new Church_Conjunction());
        enemyTypes.Add(typeof(Serpent));
        bossTypes.Add(typeof(SerpentBoss));
        bossTypes.Add(typeof(MeatManBoss));
        seriesBuildings.Add(typeof(Church_lvl0));
        seriesBuildings.Add(typeof(Church_lvl1));
        seriesBuildings.Add(typeof(Church_lvl3));
        // Flag 41 goes into flagsOff while 42 goes into flagsOn; Church_lvl3 puts both into
        // flagsOn.
        flagsOff.SetFlag(41, true);
        flagsOn.SetFlag(42, true);
    }

    public override void Upgrade()
    {
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Church_lvl3)));
    }

    protected override void SetupSlots()
    {
        // The shared list on InfoCarrier is emptied, so whatever upgrade slots it held are dropped
        // before the accolade event is queued.
        InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();
        // A new PuristAccolade event is queued on every call to this method.
        EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
    }

    public override void SetupPrepOverlayButtons()
    {
        // Clearing first keeps repeated setups from stacking duplicate slots.
        this.slots.Clear();
        // Slots follow this fixed god order, not the order of Gods. For example, a kingdom holding
        // GodTaurog and GodDracul gets [Dracul, Taurog].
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
        // The base call runs after slots is filled, so it sees the god slots.
        base.SetupPrepOverlayButtons();
    }
}
