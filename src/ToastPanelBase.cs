/*
 * Base for toast panels that slide vertically and reveal a list of child info cards one at a time.
 * PopulatePanel parks the panel below view at y -20 and builds a hidden continue prompt.
 * ToastManager then calls SetTarget, and Update eases the panel there over one second. Action
 * consumes the visible card, promotes the next one, and posts UIToastRemoveEvent once none remain.
 * SetToDestroy sends the panel upward, and Update destroys it past y 21.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastPanelBase : InfoPanelBase
{
	protected float currentTime;
	protected float targetTime;
	protected float targetYpos;
	protected float startYpos;
	protected List<ToastInfoPanelBase> childPanels;
	protected ToastInfoPanelBase visibleChild;
	/// <summary>
	/// Set by SetToDestroy. Update destroys the panel once it rises above y 21.
	/// </summary>
	protected bool markedForDeath;
	protected bool onScreen;
	protected bool stoppedMoving;
	protected bool normalisedText;
	/// <summary>
	/// ToastManager adds its running count to this as each toast is queued, then sorts the queue.
	/// </summary>
	protected int sortingBias;
	
	protected SpriteBase continueSprite;
	protected TextMeshBase continueText;
	
	public float TargetYPos
	{
		get { return targetYpos; }
	}
	
	public ToastInfoPanelBase InfoPanel
	{
		get { return visibleChild; }
	}

	public int SortingBais
	{
		get { return sortingBias; }
		set { sortingBias = value; }
	}
	
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
		
		name = "ToastPanel";
	}
	
	
	protected override void PopulatePanel()
	{
		// Starts off screen with a matching target, so Update holds it there until SetTarget is
		// called.
		transform.position = new Vector3(0, -20, -10);
		targetYpos = -20;
		
		continueSprite = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(13, 1f, 0);
		AddChild(continueSprite);
		continueSprite.Visible = false;
		continueSprite.LockVisibility = true;
		
		
		continueText = TextMeshBase.CreateNew("fonts/Harmony");
		continueText.DefaultColor = new Color(0.24f, 0.12f, 0f, 0.7f);
		
		continueSprite.AddChild(continueText);
		
		
		// set the parents of all the children ones
		if (childPanels != null)
		{
			// CreateNew assigns the child list before this runs, so every supplied card gets this
			// panel as its parent.
			foreach (ToastInfoPanelBase panel in childPanels)
			{
				panel.ParentPanel = this;
			}
		}
	}
	
	public override void PlayerInteract()
	{
		base.PlayerInteract();
		
		Destroy();
	}
	
	
	// Update is called once per frame
	public void Update()
	{
		
		if (markedForDeath)
		{
			if (transform.position.y > 21)
			{
				Destroy();
			}
		}
		
		if (Mathf.Abs(transform.position.y - targetYpos) > 0.05f)
		{
			currentTime += Time.deltaTime;
		
			float newYPos = transform.position.y;
			
			// cubic effect?
			if (currentTime < targetTime && currentTime > 0)
			{
				// Cubic ease-out. With x = t/T - 1, the fraction of the distance covered is x³ +
				// 1. At t = 0.5 and T = 1, x = -0.5, so the panel is 87.5% of the way.
				float x = currentTime / targetTime;
				x--;
				newYPos = (targetYpos - startYpos) * (x * x * x + 1) + startYpos;
			}

			if (currentTime >= targetTime)
			{
				newYPos = targetYpos;
				stoppedMoving = true;
			}
		
			// x is recentred every frame so the panel's middle sits at 13.
			transform.position = new Vector3(13 - (Width)/2, newYPos, transform.position.z);
		}
		else
		{
			transform.position = new Vector3(13 - (Width)/2, targetYpos, transform.position.z);
			stoppedMoving = true;
		}
		
		if (!onScreen)
		{
			// OnScreen fires once, the first time the panel rises above y 0.
			if (transform.position.y > 0)
			{
				onScreen = true;
				OnScreen();
			}
		}
		
	}
	
	public virtual void SetTarget(float _targetYPos)
	{
		
		targetYpos = _targetYPos;
		// Restarts a one-second move from the current local y and clears the arrival flags, so any
		// on-arrival work runs again.
		startYpos = transform.localPosition.y;
		targetTime = 1f;
		currentTime = 0;
		stoppedMoving = false;
		normalisedText = false;
	}
		
	public virtual void Action()
	{
		// Acts only when the panel is less than 1 unit above its target. Otherwise it just
		// refreshes.
		if ((transform.position.y - targetYpos) < 1f)
		{
			if (visibleChild != null)
			{
				visibleChild.Action();
			
				childPanels.Remove(visibleChild);
			
				visibleChild.Destroy();
			}
			
			// get the next panel back on our childlist
			
			if (childPanels.Count > 0)
			{
				visibleChild = childPanels[0];
				// set the target
				visibleChild.transform.position = new Vector3(13 - (visibleChild.Width)/2, (transform.position.y - visibleChild.height) + 1.5f, transform.position.z + 0.5f);
				visibleChild.SetTarget(10 - (visibleChild.Height) / 2);
				
				visibleChild.FinalPanel = false;
				
				// FinalPanel is true only for the last card left.
				if (childPanels.Count == 1)
				{
					visibleChild.FinalPanel = true;
				}
				
			}
			else 
			{
				EventManager.AddEvent(new UIToastRemoveEvent(this));
			}
			
		}
		
		RefreshPanel();
	}
	
	public virtual void OnScreen()
	{
	}
	
	public void SetToDestroy()
	{
		// 25 is past the cutoff of 21, so Update destroys the panel during the climb.
		SetTarget(25f);
		markedForDeath = true;
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		continueSprite.Visible = false;
		// The prompt shows only while no card is visible and at least one pending card isn't a
		// ToastInfoEventPanel. It is centred on the panel's bottom edge.
		if (visibleChild == null)
		{
			bool hasPanels = false;
			
			if (childPanels != null)
			{
				foreach (ToastInfoPanelBase panel in childPanels)
				{
					if (panel.GetType() != typeof(ToastInfoEventPanel))
						hasPanels = true;
				}
			}
			
			if (hasPanels)
			{
				continueSprite.Visible = true;
				continueSprite.transform.localPosition = new Vector3(Width/2 - continueSprite.Width/2, 0, 0.2f);
				
				continueText.Text = textManager.GetText("System_ClickMore");
			
				continueText.transform.localPosition = new Vector3(continueSprite.Width/2 - continueText.Width/2, 0.4f, -0.2f);
			}
		}
	}


}
