/*
 * Toast announcing a newly unlocked puzzle: a title with the puzzle's name and a fixed icon on a
 * fixed background, plus any info cards the caller passed. CreateNew stores the puzzle and the
 * child list before PopulatePanel reads them, then refreshes and shows the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastPuzzleAddedPanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public SpriteBase image;
	
	public PuzzleBase puzzle;
	
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ToastPuzzleAddedPanel CreateNew(PuzzleBase _puzzle, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject panelGO = new GameObject();
		
		ToastPuzzleAddedPanel panelScript = (ToastPuzzleAddedPanel) panelGO.AddComponent(typeof(ToastPuzzleAddedPanel));
		
		panelScript.puzzle = _puzzle;
		
		if (_infoPanels != null)
		{
			// The caller's list is kept by reference, not copied. A null list becomes an empty
			// one, so Action can read its Count.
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
		base.PopulatePanel();
		
		SpriteBase backgroundSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(49153, 18.333334f, 2.6666667f);
		
		float centreBit = 8;
		
		// The background must be set before Height is read to place the title.
		SetBackground(backgroundSprite);
		
		base.PopulatePanel();
		
		// add title of the puzzle
		msgText = TextMeshBase.CreateNew("fonts/DDcalli_18");
		
		AddChild(msgText);
		
		msgText.Text = textManager.GetText("Toast_PuzzleUnlock") + puzzle.Name;
		
		// The title is centred on x 8, 0.833 below the panel's top, with the icon near the right
		// edge.
		msgText.transform.localPosition = new Vector3(centreBit - msgText.Width / 2, Height - 0.8333333f, -0.1f);
		
			
		image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(19461, 1f, 1f);
		
		AddChild(image);
	
		image.transform.localPosition = new Vector3(this.Width - 2.2f, 1.1f, -0.1f);
	}
}
