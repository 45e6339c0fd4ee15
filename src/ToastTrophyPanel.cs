/*
 * Toast for a sold trophy: a title that differs when the trophy's type is new to the kingdom, and
 * the head's own picture on a fixed background. CreateNew stores the head and the cap flag before
 * PopulatePanel reads them. PopulatePanel then appends a ToastInfoTrophyPanel card that carries
 * the price and the gold credit.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastTrophyPanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public bool goldCapReached;
	public SpriteBase image;
	public MonsterHeadItem head;
	
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static ToastTrophyPanel CreateNew(MonsterHeadItem _head, bool _goldCapReached, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject panelGO = new GameObject();
		
		ToastTrophyPanel panelScript = (ToastTrophyPanel) panelGO.AddComponent(typeof(ToastTrophyPanel));
	
		panelScript.goldCapReached = _goldCapReached;
		panelScript.head = _head;
		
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
		SpriteBase backgroundSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(49158, 18.333334f, 2.6666667f);
		
		float centreBit = 8;
		
		SetBackground(backgroundSprite);
		
		base.PopulatePanel();
		
		// add title of the trophy
		msgText = TextMeshBase.CreateNew("fonts/DDcalli_18");
		
		AddChild(msgText);
		
		msgText.Text = textManager.GetText("Toast_TrophySold");
		
		// if first time, show info on making money!
		if (!KingdomManager.kingdom.MonsterTrophyValues.ContainsKey(head.GetType()))
		{
			msgText.Text = textManager.GetText("Toast_TrophyUnlock");
		}
		
		msgText.transform.localPosition = new Vector3(centreBit - msgText.Width / 2, Height - 0.8333333f, -0.1f);
		
		// The picture comes from the head's own sprite number.
		image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(head.SpriteNumber, 1f, 1f);
		
		AddChild(image);
	
		image.transform.localPosition = new Vector3(this.Width - 2.2f, 1.1f, -0.1f);
		
		// The card gets the same cap flag, which picks its price text and decides whether it
		// credits gold. It is parented here because base.PopulatePanel has already run.
		ToastInfoTrophyPanel trophyCard = ToastInfoTrophyPanel.CreateNew(head, goldCapReached);
		trophyCard.ParentPanel = this;
		childPanels.Add(trophyCard);
		
		
		
	}
}
