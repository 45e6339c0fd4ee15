/*
 * Kingdom building whose puzzle panel and class overlay depend on completed quests.
 * FindTransmuterQuest, FindCrusaderQuest and FindTinkerQuest each add their class before the base
 * code builds the panel or overlay buttons. ShowBuildingPanel creates the panel on first use,
 * shows it and points its puzzle sub-panel at a pack or a chosen puzzle. The overlay shows an
 * interest indicator in Building state while the new-puzzles flag is set, and building the panel
 * clears that flag.
 */
using System;

public class ExplorerGuild : BuildingBase
{
    public ExplorerGuild()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        upgradeCost = 0;
        name = "ExplorerGuild";
        layerButtonName = "Explorers0";
        overlayCenterPoint = new UnityEngine.Vector3(16.966667f, -4.5f, -3f);
        spriteNum_Header = 53264;
        flagsOn.SetFlag(((int)kingdomLayerSet_LayerFlags.Explorers0), true);
        // The next building in this series is the level-2 guild.
        seriesBuildings.Add(typeof(ExplorerGuild_lvl2));
    }

    protected override void CreateBuildingPanel()
    {
        // Both lists are cleared and rebuilt from CompleteQuests on every call, so repeated panel
        // builds add no duplicates.
        PossibleClassTypes.Clear();
        classTypes.Clear();
        foreach (System.Type questType in KingdomManager.questManager.CompleteQuests)
        {
            if (questType == typeof(FindTransmuterQuest))
            {
                PossibleClassTypes.Add(typeof(ClassTransmuter));
                classTypes.Add(typeof(ClassTransmuter));
            }
            if (questType == typeof(FindCrusaderQuest))
            {
                PossibleClassTypes.Add(typeof(ClassCrusader));
                classTypes.Add(typeof(ClassCrusader));
            }
            if (questType == typeof(FindTinkerQuest))
            {
                PossibleClassTypes.Add(typeof(ClassTinker));
                classTypes.Add(typeof(ClassTinker));
            }
        }
        // Opening the panel counts as seeing the new puzzles, which hides the indicator on the
        // next overlay refresh.
        InfoCarrier.GetInfoCarrier().NewPuzzles = false;
        base.CreateBuildingPanel();
    }

    public void ShowBuildingPanel(PuzzleBase _puzzle)
    {
        // The panel is built on first use.
        if (buildingPanel == null)
            CreateBuildingPanel();

        buildingPanel.Visible = true;
        buildingPanel.RefreshPanel();

        // Assumes the panel is a BuildingBasePanel_new and looks for its puzzle sub-panel.
        foreach (BuildingPanel_Base panel in ((BuildingBasePanel_new)buildingPanel).Panels)
        {
            if (panel.GetType() == typeof(BuildingPanel_Puzzles))
            {
                // With no puzzle given, the pack view is shown. Otherwise that puzzle is selected
                // and the display refreshed.
                if (_puzzle == null)
                {
                    ((BuildingPanel_Puzzles)panel).ShowPuzzlePack(_puzzle);
                }
                else
                {
                    ((BuildingPanel_Puzzles)panel).selectedPuzzle = _puzzle;
                    ((BuildingPanel_Puzzles)panel).UpdatePuzzleDisplay(InfoCarrier.GetInfoCarrier().Puzzles, true);
                }
            }
        }
    }

    protected override void SetupRaceClassOverlayButtons()
    {
        // Only classTypes is rebuilt here; PossibleClassTypes changes only when the panel is
        // built.
        classTypes.Clear();
        foreach (System.Type questType in KingdomManager.questManager.CompleteQuests)
        {
            if (questType == typeof(FindTransmuterQuest))
            {
                classTypes.Add(typeof(ClassTransmuter));
            }
            if (questType == typeof(FindCrusaderQuest))
            {
                classTypes.Add(typeof(ClassCrusader));
            }
            if (questType == typeof(FindTinkerQuest))
            {
                classTypes.Add(typeof(ClassTinker));
            }
        }
        base.SetupRaceClassOverlayButtons();
    }

    public override void SetStateOverlay(KingdomState kingdomStates)
    {
        // Buttons are rebuilt before the base overlay so they match the current quests.
        SetupRaceClassOverlayButtons();
        base.SetStateOverlay(kingdomStates);
        // Hidden by default and shown only in Building state with new puzzles pending.
        interestIndicator.Visible = false;
        if (kingdomStates == KingdomState.Building && InfoCarrier.GetInfoCarrier().NewPuzzles)
        {
            interestIndicator.Visible = true;
        }
    }

    protected override void SetupSlots()
    {
        base.SetupSlots();
        // One slot more than the base building.
        slots.Add(new BuildingSlot());
    }
}
