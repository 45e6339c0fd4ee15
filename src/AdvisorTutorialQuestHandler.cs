/// <summary>
/// Reacts to four event types for an advisor tutorial quest. Reloading of runs restarts the quest's
/// panel chain, and three glow events move a highlight from the race buttons to the class buttons
/// to the play button. Each type added to typeList has a matching ProcessGameEvent overload.
/// </summary>
public class AdvisorTutorialQuestHandler : QuestHandlerBase
{
	public AdvisorTutorialQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		this.typeList.Add(typeof(LoadRunsCompleteEvent));
		this.typeList.Add(typeof(UISetRaceButtonsGlowEvent));
		this.typeList.Add(typeof(UISetClassButtonsGlowEvent));
		this.typeList.Add(typeof(UISetPlayButtonGlowEvent));
	}

	public virtual void ProcessGameEvent(LoadRunsCompleteEvent _event)
	{
		// The cast requires the parent quest to be an AdvisorTutorialBaseQuest. The chain is
		// replayed only while the quest is incomplete and handsShown is false.
		if (!this.parentQuest.Complete && !((AdvisorTutorialBaseQuest)this.parentQuest).handsShown)
		{
			this.parentQuest.DoAdditionToast();
		}
	}

	public virtual void ProcessGameEvent(UISetRaceButtonsGlowEvent _event)
	{
		foreach (PrepOverlayToggleButton prepOverlayToggleButton in KingdomManager.interfaceManager.RaceChoicePanel.Buttons)
		{
			prepOverlayToggleButton.SetGlow(true);
		}
	}

	public virtual void ProcessGameEvent(UISetClassButtonsGlowEvent _event)
	{
		// The class step first dims every race button, so only one group glows at a time.
		foreach (PrepOverlayToggleButton prepOverlayToggleButton in KingdomManager.interfaceManager.RaceChoicePanel.Buttons)
		{
			prepOverlayToggleButton.SetGlow(false);
		}
		foreach (PrepOverlayToggleButton prepOverlayToggleButton2 in KingdomManager.interfaceManager.ClassChoicePanel.Buttons)
		{
			prepOverlayToggleButton2.SetGlow(true);
		}
	}

	public virtual void ProcessGameEvent(UISetPlayButtonGlowEvent _event)
	{
		foreach (PrepOverlayToggleButton prepOverlayToggleButton in KingdomManager.interfaceManager.ClassChoicePanel.Buttons)
		{
			prepOverlayToggleButton.SetGlow(false);
		}
		KingdomManager.interfaceManager.GetCurrentCharPanel().playButton.SetGlow(true);
	}
}
