/*
 * Popup panel with two text meshes and two buttons. CreateNew builds it on a new GameObject,
 * populates and refreshes it, hides it and registers it through a UIRegisterPopupPanelEvent.
 */
using UnityEngine;

public class TutorialChoicePanel : InfoPanelBase
{
	public TextMeshBase tutorialText;
	public TextMeshBase skipText;
	public PaperTextButton tutorialButton;
	public PaperTextButton skipButton;
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// With RemoveOn set to Never, no removal condition applies to this panel.
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static TutorialChoicePanel CreateNew()
	{
		UnityEngine.GameObject panelObj = new GameObject();
		TutorialChoicePanel panel = (TutorialChoicePanel)panelObj.AddComponent(typeof(TutorialChoicePanel));
		
		panel.PopulatePanel();
		panel.RefreshPanel();
		
		panel.Visible = false;
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		return panel;
	}
	
	protected override void PopulatePanel()
	{
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
	}
}
