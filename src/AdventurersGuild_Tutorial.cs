/*
 * Configures the tutorial stage of the Adventurers Guild: a non-upgradable building that offers
 * only the tutorial fighter, lists the four numbered guild levels as its series, and opens its own
 * help panel.
 */
using UnityEngine;

public class AdventurersGuild_Tutorial : BuildingBase
{
    public AdventurersGuild_Tutorial()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        upgradeCost = 150;

        name = "AdventurersGuildTutorial";
        layerButtonName = "AdvGuild0_tuts";
        overlayCenterPoint = new Vector3(9.8f, -8.533334f, -3);

        spriteNum_Header = 53251;

        classTypes.Add(typeof(ClassTutorialFighter));

        seriesBuildings.Add(typeof(AdventurersGuild_lvl0));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl1));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl2));
        seriesBuildings.Add(typeof(AdventurersGuild_lvl3));

        // Shown only once the Guilds flag is on.
        flagsOn.SetFlag((int)kingdomLayerSet_LayerFlags.Guilds, true);
    }

    public override void ShowHelpPanel()
    {
        Help_AdventurersGuild_TutorialPanel.CreateNew();
    }

    /// <summary>
    /// Left empty, so this building adds no codex entries; FireDestroyAnimation below likewise
    /// plays nothing.
    /// </summary>
    protected override void SetupCodexEntries()
    {
    }

    protected override void FireDestroyAnimation() { }
}
