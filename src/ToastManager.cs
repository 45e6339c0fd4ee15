using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps toast panels in sorted order; only the head of the queue is shown, the rest wait below the
/// screen.
/// </summary>
public class ToastManager : MonoBehaviour
{
	// private variables
	protected TextManager textManager;
	protected List<ToastPanelBase> toastQueue;
	protected InfoPanelBase blockerPanel;
	protected SpriteBase fadeCover;
	protected ToastComparer myComparer;
	protected int sortingOrder;

	
	/// <summary>
	/// Set while a key is held and consumed on release, so one press triggers at most one action.
	/// </summary>
	protected bool queueAction;
	protected bool fadeExists;
	// *note* Y biggest means closer to top
	
	public bool ShowingToasts
	{
		get {
			if (toastQueue.Count > 0)
				return true;
			return false;
		}
	}
	
	// Awake is called before Start()
	void Awake()
	{
		toastQueue = new List<ToastPanelBase>();
	 	myComparer = new ToastComparer();
	}
	
	// Update is called once per frame
	void Update()
	{
		// find out if player input has been made with a toast panel on screen
		if (Input.anyKey)
		{
			queueAction = true;
		}
		else if (queueAction)// do an action when we get to the bottom of the animation
		{
			if (toastQueue.Count > 0)
			{
				// Input is ignored unless the head toast is within 3 units of its target, so
				// clicks during a slide do nothing.
				if (Mathf.Abs(toastQueue[0].TargetYPos - toastQueue[0].transform.position.y) < 3f)
				{
					ToastAction(toastQueue[0]);
				}
			}
			
			queueAction = false;
		}
	}
	
	public void AddToastToQueue(ToastPanelBase _toastPanel)
	{
		toastQueue.Add(_toastPanel);
		// The bias grows with each addition, so toasts the comparer treats as equal keep their
		// insertion order.
		_toastPanel.SortingBais += sortingOrder;
		sortingOrder++;
		toastQueue.Sort(myComparer);
		
		ReorderToasts();
	}
	
	public void RemoveToastFromQueue(ToastPanelBase _toastPanel)
	{
		toastQueue.Remove(_toastPanel);
		_toastPanel.SetToDestroy();
		ReorderToasts();
		
		// Raised once the queue empties so listeners know the toast sequence is over.
		if (ShowingToasts == false)
		{
			EventManager.AddEvent(new UIAnimationEndedEvent());
		}
	}
	
	public void ToastAction()
	{
		if (toastQueue.Count > 0)
		{
			
			if (Mathf.Abs(toastQueue[0].TargetYPos - toastQueue[0].transform.position.y) < 3f)
			{
				ToastAction(toastQueue[0]);
			}
		}
	}
	
	public void ToastAction(ToastPanelBase _toastPanel)
	{
		_toastPanel.Action();
	
		ReorderToasts();
	}
	
	
	public void ReorderToasts()
	{
		queueAction = false;
		
		// Only one toast is laid out on screen at a time.
		int numToasts = 1;
		
		int numToastsIncTutorial = Mathf.Min(numToasts, toastQueue.Count);
		
		
		float finalHeight = 0;
		
		for (int i = 0; i < numToastsIncTutorial; i++)
		{
			finalHeight += toastQueue[i].Height;
		}
		
		// One unit of gap per pair of visible panels; zero extra for a single panel.
		finalHeight += numToastsIncTutorial - 1; // add extra for gap between panels
		
		// reorder normal toast panels
		
		float currentHeight2 = 0;
		
		for (int i = 0; i < toastQueue.Count; i++)
		{
			if (i < numToastsIncTutorial)
			{
				// set target to a point where the middle will be at 10
				toastQueue[i].SetTarget(20 - (10 - finalHeight / 2) - toastQueue[i].Height - currentHeight2);
				
				currentHeight2 += toastQueue[i].Height + 1;
			}
			else
			{
				// Queued toasts wait off-screen below.
				toastQueue[i].SetTarget(-20f);
			}
			
		}
		
		// set the visible toast's painting stuff here
		
		if ((numToastsIncTutorial > 0) && (toastQueue[0].InfoPanel != null))
		{
			// While a detail card is open, the toast sits just above it, overlapping by 1.5, and
			// is pulled forward in z.
			toastQueue[0].SetTarget(toastQueue[0].InfoPanel.TargetYPos + toastQueue[0].InfoPanel.Height - 1.5f);
			
			toastQueue[0].transform.position = new Vector3(toastQueue[0].transform.position.x, toastQueue[0].transform.position.y, -12);
		}
		
		if (toastQueue.Count > 0)
		{
			// The fog cover is created only once; its collider blocks clicks to the game
			// underneath while toasts are showing.
			if (fadeExists == false)
			{
				fadeExists = true;
				fadeCover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog", 20, 20, 40, 20);
				fadeCover.SetColor(new Color(1, 1, 1, 0.3f));
				fadeCover.gameObject.AddComponent<BoxCollider>();
				fadeCover.transform.position = new Vector3(-6, 0, -9);
			}
		}
		else 
		{
			if (fadeExists == true)
			{
				fadeExists = false;
				fadeCover.Destroy();
			}
		}
		
		EventManager.AddEvent(new AudioPaperShuffleEvent(0, Random.Range(0.3f, 0.4f)));
		
	}
	
}
