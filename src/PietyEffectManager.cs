/*
 * Keeps a list of piety effects and, while a portrait object is attached, shows each visible one
 * on it as a row made of a sprite, a short description and a signed piety number. AddEffect always
 * stores the effect, but it builds a row only while a portrait is set. SetPortrait rebuilds the
 * rows for every stored effect, and ClearPortrait takes them down again. AddSprite appends a row
 * and drops the oldest once there are more than showNum. RepositionSprites then lays the rows out
 * so the newest sits closest to the portrait's full height.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// effectSprites, effectDescriptions, pietyDescriptions and effectNew are parallel lists: index i
/// in each belongs to the same row, so every add or removal must touch all four together. They hold
/// only visible effects, so their indexes need not match the indexes of effects.
/// </summary>
public class PietyEffectManager
{
	// element:	one effect
#region members
	protected List<PietyEffectBase> effects;

	// element:	one sprite representing an effect
	protected List<SpriteBase> effectSprites;

	// describe the effect with short text
	protected List<TextMeshBase> effectDescriptions;

	// display the pietiy the effect grant
	protected List<TextMeshBase> pietyDescriptions;

	// marks whether the corresponding effect is shown as new
	protected List<bool> effectNew;


	/// <summary>
	/// Parent that the row sprites and texts are attached to. It is null while nothing is shown,
	/// and AddEffect checks it before building any row.
	/// </summary>
	protected DDGameObject portrait;
		
	protected DDGameObject inGameObject;

	protected List<Type> additionOrder;

	protected bool  verboseMode;
	protected bool  allowDoubleLines;

	protected float spriteBorder;
	/// <summary>
	/// Row removed when the display overflows. AddSprite always sets it to 0, so the oldest row
	/// goes.
	/// </summary>
	protected int   clearIndex;
	/// <summary>
	/// Most rows shown at once, set by SetPortrait; one more visible effect pushes out the oldest
	/// row.
	/// </summary>
	protected int   showNum;
	protected int boldIndex;
#endregion
#region properties
	public DDGameObject Portrait {
		get {
			return this.portrait;
		}
	} 

	public DDGameObject InGameObject {
		get {
			return this.inGameObject;
		}
	}

	/// <summary>
	/// Counts every stored effect, invisible ones included, so it can exceed the number of rows on
	/// screen.
	/// </summary>
	public int Count {
		get {
			return this.effects.Count;
		}
	}
#endregion
	public PietyEffectManager()
	{
		this.effects             = new List<PietyEffectBase>();
		this.effectSprites       = new List<SpriteBase>();
		this.effectDescriptions  = new List<TextMeshBase>();
		this.pietyDescriptions = new List<TextMeshBase>();
		this.effectNew = new List<bool>();

		// temporally verboseMode is always false.
		this.verboseMode = false;
		this.boldIndex = -1;
	}

	/// <summary>
	/// Replays AddSprite over all stored effects in order, so only the last showNum visible ones
	/// keep a row before the layout pass.
	/// </summary>
	public void SetPortrait(DDGameObject _portrait, int _showNum)
	{	
		this.showNum = _showNum;

		this.portrait = _portrait;
		
		// set my local state
		this.effectSprites = new List<SpriteBase> ();
		this.effectDescriptions = new List<TextMeshBase> ();
		this.pietyDescriptions = new List<TextMeshBase> ();
		
		// If there are some effects, I need to add all
		// the sprite and the text
		if (this.effects.Count > 0) {
			this.clearIndex = 0;
			for(int i = 0;i < this.effects.Count;i++)
			{
				this.AddSprite(this.effects[i]);
			}
			// If it has some sprites, we need to reposition
			// them since it was like a index list
			this.RepositionSprites();
		}
	}

	
	/// <summary>
	/// Marks every row as no longer new, but only while the god active info panel is on top of the
	/// panel stack. Fonts drop to the 24-point face on the next RepositionSprites.
	/// </summary>
	public void ClearBoldText()
	{
		if (GameManager.interfaceManager.PanelStack.CurrentPanel.GetType() == typeof(GodActiveInfoPanel)) {
			for(int i = 0;i < this.effectNew.Count;i++)
			{
				this.effectNew[i] = false;
			}
		}
	}
	/// <summary>
	/// Detaches each visible effect's sprite and every piety text from the portrait, then calls
	/// ClearElements on each visible effect. The display lists are emptied whether or not a
	/// portrait was set, and the piety texts, which AddSprite created itself, are destroyed.
	/// </summary>
	public void ClearPortrait()
	{
		// remove the sprite and the description
		if(this.portrait != null)
		{
			AppliedEffect curEffect;

		foreach(PietyEffectBase pietyEffect in this.effects)
		{
			curEffect = pietyEffect;
			if(curEffect.Visible != false)
			{
				SpriteBase curSprite = curEffect.GetSprite(this.verboseMode);
				// Remove from the effectSprites
				this.effectSprites.Remove(curSprite);
				
				// Remove the child from the portrait
				this.portrait.RemoveChild(curSprite);
				
				// do the verboseMode removal
				if(this.verboseMode == true)
				{
					// remove description
					TextMeshBase curDescription = curEffect.GetShortDescription();
					this.effectDescriptions.Remove(curDescription);
					this.portrait.RemoveChild(curDescription);
				}
				
				// remove element
				curEffect.ClearElements();
			}
		}

		foreach(TextMeshBase curDescription in this.pietyDescriptions)
		{
			this.portrait.RemoveChild(curDescription);
		}

		// With portrait null, later AddEffect calls store effects without building rows until
		// SetPortrait runs again.
		this.portrait = null;
		}
		this.effectSprites.Clear ();
		this.effectDescriptions.Clear ();
		foreach(var x in this.pietyDescriptions)
		{
			x.Destroy();
		}
		this.pietyDescriptions.Clear ();
	}
	
	/// <summary>
	/// Only the first non-null object is kept; later calls change nothing.
	/// </summary>
	public void SetInGameObject(DDGameObject _inGameObject)
	{
		if(this.inGameObject == null)
		{
			this.inGameObject = _inGameObject;
		}
	}

	/// <summary>
	/// A row is built and the layout redone only if a portrait is attached; otherwise SetPortrait
	/// builds the row later.
	/// </summary>
	public virtual void AddEffect(PietyEffectBase _effect)
	{
		this.effects.Add(_effect);

		if(this.portrait != null)
		{
			this.AddSprite(_effect);
			this.RepositionSprites();
		}
	}
	/// <summary>
	/// Empties the effect list only; rows already on the portrait stay until ClearPortrait.
	/// </summary>
	public void ClearEffects()
	{
		this.effects.Clear ();
	}
	
	/// <summary>
	/// Reads all four row lists at each index, so it must follow any change to them.
	/// </summary>
	public void RepositionSprites()
	{
		for(int i = 0;i < this.effectSprites.Count;i++)
		{
			this.RepositionSpriteVerbose(i);
		}
	}
	
	/// <summary>
	/// Example: with portrait Height 10, sprite Height 1 and three rows, row 0 sits at y = 10 -
	/// 1.1*3 = 6.7 and row 2 at 10 - 1.1*1 = 8.9, so rows are 1.1 apart. Rows still marked new use
	/// the 28-point font.
	/// </summary>
	protected virtual void RepositionSpriteVerbose(int _spriteNumber)
	{
		bool _new = this.effectNew[_spriteNumber];
		SpriteBase effectSprite = this.effectSprites[_spriteNumber];
		TextMeshBase curTextMesh = this.effectDescriptions[_spriteNumber];
		TextMeshBase pietyDescription = this.pietyDescriptions [_spriteNumber];

		if (_new) {
			curTextMesh.Font = TextManager.getTextManager().GetFont("fonts/Arial 28");
			pietyDescription.Font = TextManager.getTextManager().GetFont ("fonts/Arial 28");
		} else {
			curTextMesh.Font = TextManager.getTextManager().GetFont("fonts/Arial 24");
			pietyDescription.Font = TextManager.getTextManager().GetFont ("fonts/Arial 24");
		}

		
		// reset the textmesh font to CreateNew and gen bound
		
		curTextMesh.Text = curTextMesh.Text;
		// Widths read below for placement are taken after this, so they match the font just
		// chosen.
		pietyDescription.Text = pietyDescription.Text;
		
		Vector3 effectPosition;
		effectPosition = new Vector3();
		
		effectPosition.x = 0.5f;
		effectPosition.y = this.portrait.Height - (effectSprite.Height + 0.1f) * (this.effectSprites.Count - _spriteNumber);
		effectPosition.z = -0.5f;
		effectSprite.transform.localPosition = effectPosition;


		// this is the position of pietyDescription
		effectPosition += new Vector3(effectSprite.Width + 0.12f + 0.8f - pietyDescription.Width, effectSprite.Height - 0.1f, 0.0f);
		// Subtracting the piety text's own width lines up numbers of any width on their right
		// side, at sprite Width + 0.92 past the sprite. The text is raised by the sprite Height
		// less 0.1.
		pietyDescription.transform.localPosition = effectPosition; 
		pietyDescription.NormalisePosition();

		// At this time, effectPosition is the starting point for curTextMesh.
		effectPosition += new Vector3 (pietyDescription.Width + 0.2f, 0f, 0f);
		curTextMesh.transform.localPosition = effectPosition;
		curTextMesh.NormalisePosition();
	}
	
	/// <summary>
	/// Invisible effects get no row. A visible one adds its sprite first. If sprites then exceed
	/// showNum, index 0 is removed from all four lists before the new texts and flag are appended.
	/// With showNum 3, a fourth visible effect still leaves three entries in each list.
	/// </summary>
	protected virtual void AddSprite(PietyEffectBase _effect)
	{

		// check visibility
		if(!_effect.Visible)
		{
			return;
		}
		
		SpriteBase effectSprite = _effect.GetSprite(false);
		this.portrait.AddChild(effectSprite);
		this.effectSprites.Add(effectSprite);
		
		// if there are too many, we need to remove one
		this.clearIndex = 0;
		if(this.effectSprites.Count > this.showNum)
		{
			this.portrait.RemoveChild(this.effectSprites[this.clearIndex]);
			this.effectSprites[this.clearIndex].Destroy();
			this.effectSprites.RemoveAt(this.clearIndex);

			this.portrait.RemoveChild(this.effectDescriptions[this.clearIndex]);
			this.effectDescriptions[this.clearIndex].Destroy();
			this.effectDescriptions.RemoveAt(this.clearIndex);

			this.portrait.RemoveChild(this.pietyDescriptions[this.clearIndex]);
			this.pietyDescriptions[this.clearIndex].Destroy();
			this.pietyDescriptions.RemoveAt(clearIndex);

			this.effectNew.RemoveAt(this.clearIndex);
		}



		// Positive piety uses this prefix, zero or less uses '!#orange#!', and a boon cost uses
		// '!#w#!', which overrides both.
		string startString = "!#g#!";
		if (_effect.PietyNum <= 0) {
			startString = "!#orange#!";
		}

		if(_effect.IsBoonCost) {
			startString = "!#w#!";
		}

		TextMeshBase shortDescription = _effect.GetShortDescription();
		shortDescription.Text = "!#w#!" + shortDescription.Text;
		this.portrait.AddChild(shortDescription);
		this.effectDescriptions.Add(shortDescription);
		// A new row starts flagged new and keeps the larger font until ClearBoldText clears the
		// flag.
		this.effectNew.Add (true);
		
		TextMeshBase pietyDescription = TextMeshBase.CreateNew ();
		// Negative values carry their own minus sign and positive ones get '+'. For example, 5
		// gives this prefix plus '+5', and -3 gives '!#orange#!-3'.
		if (_effect.PietyNum <= 0) {
			pietyDescription.Text = startString + _effect.PietyNum.ToString();
		} else {
			pietyDescription.Text = startString + "+" + _effect.PietyNum.ToString();
		}


		// Zero shows a single space, so no number appears.
		if (_effect.PietyNum == 0) {
			pietyDescription.Text = " ";
		}
		this.portrait.AddChild (pietyDescription);
		this.pietyDescriptions.Add (pietyDescription);
	}

	public List<PietyEffectBase> GetEffectList()
	{
		List<PietyEffectBase> list = new List<PietyEffectBase> ();
		return list;
	}

	/// <summary>
	/// Indexes effects, not rows, so invisible effects count toward the index. An out-of-range
	/// index throws.
	/// </summary>
	public bool ShowCodex(int _index) {
		return(this.effects[_index].ShowCodex);
	}
}
