/*
 * Toast for a completed puzzle: a completion title with the puzzle's name and a fixed icon on a
 * fixed background. CreateNew sets the puzzle and the child list before PopulatePanel runs.
 * PopulatePanel then appends a ToastInfoPuzzlePanel card for the puzzle after any cards the caller
 * supplied.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastPuzzlePanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public SpriteBase image;
	public int width;
	
	public PuzzleBase puzzle;
	
	
	
	
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
		
		
	}
	
	public static ToastPuzzlePanel CreateNew(PuzzleBase _puzzle, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject panelGO = new GameObject();
		
		ToastPuzzlePanel panelScript = (ToastPuzzlePanel) panelGO.AddComponent(typeof(ToastPuzzlePanel));
		
		panelScript.puzzle = _puzzle;
		
		if (_infoPanels != null)
		{
			// This is a shared reference, so the card added in PopulatePanel also appears in the
			// caller's list.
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
		SpriteBase backgroundSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(49153, 18.333334f, 2.6666667f);
		// Set before base.PopulatePanel and before Height is used to place the title.
		SetBackground(backgroundSprite);
		
		base.PopulatePanel();
		// add title of the puzzle
		msgText = TextMeshBase.CreateNew("fonts/DDcalli_18");
		
		AddChild(msgText);
		
		// find the centre of the panel
		
		float centreBit = 8;

		msgText.Text = textManager.GetText("Puzzle_Completion") + puzzle.Name;
		
		msgText.transform.localPosition = new Vector3(centreBit - msgText.Width / 2, Height - 0.8333333f, -0.1f);
		
		image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(19461, 1f, 1f);
		
		AddChild(image);
	
		image.transform.localPosition = new Vector3(this.Width - 2.2f, 1.1f, -0.1f);
		
		ToastInfoPuzzlePanel puzzleCard = ToastInfoPuzzlePanel.CreateNew(puzzle);
		// base.PopulatePanel has already parented the supplied cards, so this late card is
		// parented here.
		puzzleCard.ParentPanel = this;
		childPanels.Add(puzzleCard);
		
		
	}
}
