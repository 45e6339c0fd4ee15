/*
 * Handles the score screen's own events: leaving for the kingdom scene, restarting a run paid for
 * by its preparations, closing panels, and counting up the gold figure. The constructor adds four
 * event types to typeList, and each of them has a matching ProcessGameEvent overload.
 */
using UnityEngine;

public class ScoreScreenHandler : GameEventHandler
{
	/// <summary>
	/// Running total shown in the gold text. It starts at 0 for each handler instance and only ever
	/// has increases added to it.
	/// </summary>
	private int currentGold;

	public ScoreScreenHandler() : base(1)
	{
		typeList.Add(typeof(LeaveScoreScreenEvent));
		typeList.Add(typeof(RestartRunEvent));
		typeList.Add(typeof(UIClosePanelEvent));
		typeList.Add(typeof(UIIncreaseGoldTextValue));
	}

	public virtual void ProcessGameEvent(LeaveScoreScreenEvent _event)
	{
		LoadingPanel.CreateNew();
		Application.LoadLevel("KingdomScene");
	}

	/// <summary>
	/// Sums the Cost of every preparation slot, then picks one of three paths. For example, slots
	/// costing 50 and 30 give 80; with 100 kingdom gold the check passes and a plain
	/// RestartRunEvent(false, false) is queued, which reaches the final branch and saves the
	/// restart with that cost of 80.
	/// </summary>
	public virtual void ProcessGameEvent(RestartRunEvent _event)
	{
		int num = 0;

		foreach (BuildingSlot item in InfoCarrier.GetInfoCarrier().Preparations)
		{
			num += item.Cost;
		}

		if (_event.checkMoney)
		{
			if (InfoCarrier.GetInfoCarrier().SaveData.KingdomGold >= num)
			{
				EventManager.AddEvent(new RestartRunEvent(false, false));
			}
			else
			{
				// There is not enough gold to pay for the preparations, so a confirmation panel
				// tied to RestartRunEvent is shown instead of restarting.
				ConfirmationPanel.CreateNew(TextManager.getTextManager().GetText("System_RestartRunConfirm_noMoney"), typeof(RestartRunEvent), false, true);
			}
		}
		else if (_event.wipePreps)
		{
			// Restarting without paying drops all preparations and leaves only a single
			// PotionSlot.
			InfoCarrier.GetInfoCarrier().Preparations.Clear();
			InfoCarrier.GetInfoCarrier().Preparations.Add(new PotionSlot());
			EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
		}
		else
		{
			EventManager.AddEvent(new SaveRunRestartEvent(InfoCarrier.GetInfoCarrier().ProfileName, num));
		}
	}

	public virtual void ProcessGameEvent(UIClosePanelEvent _event)
	{
		if (_event.panel != null)
		{
			_event.panel.Destroy();
		}
	}

	/// <summary>
	/// Adds each increase to the running total and shows that total, not the increment. Increases
	/// of 5 and then 10 display "5" and then "15".
	/// </summary>
	public virtual void ProcessGameEvent(UIIncreaseGoldTextValue _event)
	{
		currentGold += _event.increase;
		_event.textMesh.Text = currentGold + string.Empty;
	}
}
