/*
 * Toast for a completed task: a completion title built from the task's description, shrunk to a
 * smaller font if too wide, and a fixed icon on a fixed background. CreateNew stores the task and
 * the caller's cards before PopulatePanel reads them. PopulatePanel then always appends a
 * ToastInfoTaskPanel card for the task.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastTaskPanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public SpriteBase image;
	
	public TaskBase task;
	
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ToastTaskPanel CreateNew(TaskBase _task, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject panelGO = new GameObject();
		
		ToastTaskPanel panelScript = (ToastTaskPanel) panelGO.AddComponent(typeof(ToastTaskPanel));
		
		panelScript.task = _task;
		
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
		SpriteBase backgroundSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(49152, 18.333334f, 2.6666667f);
		
		float centreBit = 8;
		
		SetBackground(backgroundSprite);
		
		base.PopulatePanel();
		
		// add title of the task
		msgText = TextMeshBase.CreateNew("fonts/DDcalli_18");
		
		AddChild(msgText);
		
		// The title uses GetTaskString(false), and the same string is rebuilt if the font shrinks.
		msgText.Text = textManager.GetText("Task_Completion") + task.GetTaskString(false);
		
		msgText.transform.localPosition = new Vector3(centreBit - msgText.Width / 2, Height - 0.8333333f, -0.1f);
		
		// Over 12 wide, the title is rebuilt in DDcalli_15 and recentred, with no further width
		// check.
		if (msgText.Width > 12f)
		{
			RemoveChild(msgText);
			msgText.Destroy();
			
			msgText = TextMeshBase.CreateNew("fonts/DDcalli_15");
			
			AddChild(msgText);
			
			msgText.Text = textManager.GetText("Task_Completion") + task.GetTaskString(false);
			
			msgText.transform.localPosition = new Vector3(centreBit - msgText.Width / 2, Height - 0.8333333f, -0.1f);
		}
		
		image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21508, 1.1333333f, 1.1333333f);
		
		AddChild(image);
	
		image.transform.localPosition = new Vector3(this.Width - 2.5f, 1.0f, -0.1f);
		
		// Always appended, so a task toast has at least this one card. base.PopulatePanel has
		// already run, so the card is parented here.
		ToastInfoTaskPanel taskCard = ToastInfoTaskPanel.CreateNew(task);
		taskCard.ParentPanel = this;
		childPanels.Add(taskCard);
		
	}
}
