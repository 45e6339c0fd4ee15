/*
 * Toast announcing a newly unlocked player race: a title with the race's name and the race's own
 * icon on a fixed background. CreateNew stores the race and any info cards before PopulatePanel
 * reads them, then refreshes and shows the panel. No card of its own is added.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastRacePanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public SpriteBase image;
	public int width;
	
	public PlayerRace myRace;
	
	
	
	
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
		
		
	}
	
	/// <summary>
	/// _infoPanels defaults to null, which becomes an empty list, so callers can create a race
	/// toast without cards.
	/// </summary>
	public static ToastRacePanel CreateNew(PlayerRace _race, List<ToastInfoPanelBase> _infoPanels = null)
	{
		GameObject panelGO = new GameObject();
		
		ToastRacePanel panelScript = (ToastRacePanel) panelGO.AddComponent(typeof(ToastRacePanel));
		
		panelScript.myRace = _race;
		
		if (_infoPanels != null)
		{
			panelScript.childPanels = _infoPanels;
		}
		else
		{
			panelScript.childPanels = new List<ToastInfoPanelBase>();
		}

		panelScript.PopulatePanel();
		
		panelScript.RefreshPanel();
		
		panelScript.Visible = true;
		
		return panelScript;
	}
	
	
	protected override void PopulatePanel()
	{
		// get our frame size & create the background
		SpriteBase backgroundSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(49156, 18.333334f, 2.6666667f);
		// Set before Height is read for the title position.
		SetBackground(backgroundSprite);
		
		base.PopulatePanel();
		// add title of the race
		msgText = TextMeshBase.CreateNew("fonts/DDcalli_18");
		
		AddChild(msgText);
		
		// find the centre of the panel
		
		float centreBit = 8;

		msgText.Text = textManager.GetText("Toast_RaceUnlock") + myRace.Name;
		
		msgText.transform.localPosition = new Vector3(centreBit - msgText.Width / 2, Height - 0.8333333f, -0.1f);
		
		// The icon comes from the race's own sprite number rather than a fixed one.
		image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(myRace.SpriteNum, 1f, 1f);
		
		AddChild(image);
	
		image.transform.localPosition = new Vector3(this.Width - 2.3f, 1.0f, -0.1f);
		
	}
}
