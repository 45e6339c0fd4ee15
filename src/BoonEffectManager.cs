/*
 * Effect list for boons that always runs in verbose mode: each visible effect gets an icon and a
 * text row on the portrait, the rows stack downward, and the portrait is resized to their total
 * height. effectSprites and effectDescriptions are parallel lists in which index i of each belongs
 * to the same row, and AddSprite, RemoveEffect and RepositionSpriteVerbose all rely on that
 * pairing. An effect is only dropped once its count reaches zero or less.
 */
using System.Collections.Generic;

public class BoonEffectManager : EffectManager
{
	public BoonEffectManager() : base(Affects.None)
	{
		// Verbose mode makes every row carry a text mesh as well as an icon.
		verboseMode = true;
	}
	public bool Visible
	{
		get
		{
			return portrait.Visible;
		}
		set
		{
			portrait.Visible = value;
		}
	}
	public int Count
	{
		get
		{
			return effects.Count;
		}
	}
	public override void RemoveEffect(System.Type _effectType)
	{
		if (effects.ContainsKey(_effectType))
		{
			AppliedEffect appliedEffect = (AppliedEffect)effects[_effectType];
			// A stacked effect whose count is above 0 stays listed; for example, a count of 2
			// keeps it.
			if (appliedEffect.EffectCount <= 0)
			{
				effects.Remove(_effectType);
				if (portrait != null && appliedEffect.Visible)
				{
					// The sprite and the text are removed from both lists together, so the
					// parallel indexes stay aligned.
					effectSprites.Remove(appliedEffect.GetSprite(verboseMode));
					appliedEffect.GetSprite(verboseMode).Destroy();
					if (verboseMode)
					{
						effectDescriptions.Remove(appliedEffect.GetShortDescription());
						appliedEffect.GetShortDescription().Destroy();
					}
					RepositionSprites();
				}
				appliedEffect = null;
			}
		}
	}
	protected override void RepositionSpriteVerbose(int _spriteNumber)
	{
		SpriteBase spriteBase = effectSprites[_spriteNumber];
		TextMeshBase textMeshBase = effectDescriptions[_spriteNumber];
		// Each row's height is the larger of its icon and its text; rows of (icon 1.0, text 1.5)
		// and (1.0, 0.8) total 2.5.
		float totalHeight = 0f;
		float spriteHeight = 0f;
		for (int i = 0; i < effectSprites.Count; i++)
		{
			if (effectSprites[i] != null && effectDescriptions[i] != null)
			{
				if (effectSprites[i].Height > effectDescriptions[i].Height)
				{
					totalHeight += effectSprites[i].Height;
				}
				else
				{
					totalHeight += effectDescriptions[i].Height;
				}
			}
		}
		// Moves the portrait by oldHeight minus totalHeight, so y + Height stays fixed: y 0, old
		// height 2 and new height 2.5 give y -0.5.
		portrait.transform.localPosition = new UnityEngine.Vector3(portrait.transform.localPosition.x, portrait.transform.localPosition.y + portrait.Height - totalHeight, portrait.transform.localPosition.z);
		portrait.Height = totalHeight;
		UnityEngine.Vector3 v = default(UnityEngine.Vector3);
		v.x = 0.05f;
		if (spriteBase != null)
		{
			spriteHeight = spriteBase.Height;
		}
		// Default for the first row puts the icon's top 0.05 below the portrait's top.
		v.y = portrait.Height - (spriteHeight + 0.05f);
		v.z = -0.5f;
		float prevRowHeight = 0f;
		// Later rows are placed relative to the previous row's icon position.
		if (_spriteNumber > 0 && effectSprites[_spriteNumber - 1] != null && effectDescriptions[_spriteNumber - 1] != null)
		{
			if (effectSprites[_spriteNumber - 1].Height > effectDescriptions[_spriteNumber - 1].Height)
			{
				prevRowHeight = effectSprites[_spriteNumber - 1].Height;
				v.y = effectSprites[_spriteNumber - 1].transform.localPosition.y - (spriteBase.Height + 0.05f);
			}
			else
			{
				prevRowHeight = effectDescriptions[_spriteNumber - 1].Height - 0.5f;
				// The 0.5 terms cancel, leaving prevY + prevIconH - curIconH - 0.05 - prevTextH;
				// for example, 3 + 1 - 1 - 0.05 - 1.5 = 1.45.
				v.y = effectSprites[_spriteNumber - 1].transform.localPosition.y + effectSprites[_spriteNumber - 1].Height - (spriteBase.Height + 0.05f) - prevRowHeight - 0.5f;
			}
		}
		if (spriteBase != null)
		{
			spriteBase.transform.localPosition = v;
			// Text is placed 0.06 to the right of the icon and 0.08 below the icon's height.
			v += new UnityEngine.Vector3(spriteBase.Width + 0.06f, spriteBase.Height - 0.08f, 0f);
			textMeshBase.transform.localPosition = v;
		}
	}
	public override void SetPortrait(DDGameObject _portrait, bool _verboseDescriptions)
	{
		base.SetPortrait(_portrait, _verboseDescriptions);
	}
	protected override void AddSprite(AppliedEffect _effect)
	{
		if (!_effect.Visible)
		{
			return;
		}
		SpriteBase spriteBase = _effect.GetSprite(verboseMode);
		portrait.AddChild(spriteBase);
		effectSprites.Add(spriteBase);
		TextMeshBase textMeshBase = _effect.GetShortDescription();
        // Rows use the short text and fall back to the long Description when the short text is
        // empty.
        if (_effect.ShortDescription != string.Empty)
        {
            textMeshBase.Text = _effect.GetShortDescription().Text;
        }
        else
        {
            textMeshBase.Text = _effect.Description;
        }
		textMeshBase.DefaultColor = new UnityEngine.Color(0.24f, 0.12f, 0f);
		textMeshBase.Width = 9f;
		portrait.AddChild(textMeshBase);
		effectDescriptions.Add(textMeshBase);
		// Every row is laid out again, because the new row changes the total height and therefore
		// the portrait's position.
		for (int i = 0; i < effectSprites.Count; i++)
		{
			RepositionSpriteVerbose(i);
		}
	}
}
