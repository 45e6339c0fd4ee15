/*
 * Tracks the effects applied to one entity, one entry per effect type, and can draw the visible
 * ones as sprites on a portrait. Adding a type already present stacks onto the stored instance
 * through Apply or CombineEffect. Removing unstacks through Remove or SplitEffect and drops the
 * entry, sprite and description only once EffectCount reaches zero. In verbose mode each sprite
 * has a description at the same list index, laid out one per row from the top, and rows are merged
 * into two columns when they run past the portrait's bottom. Otherwise sprites fill a grid from
 * the bottom-left.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Xml.Serialization;

public class EffectManager
{
    /// <summary>
    /// Keys are System.Type values and values are AppliedEffect instances, so two sources of the
    /// same type share one stacked instance.
    /// </summary>
    protected Hashtable effects;

    /// <summary>
    /// Null until SetPortrait; while null, adding and removing effects skip all sprite work.
    /// </summary>
    protected DDGameObject portrait;
    protected DDGameObject inGameObject;

    protected List<SpriteBase> effectSprites;
    protected List<TextMeshBase> effectDescriptions;

    /// <summary>
    /// Visible types in the order they were first added; removal never takes a type out, so a
    /// re-added type keeps its old place.
    /// </summary>
    protected List<System.Type> additionOrder;

    protected bool verboseMode;
    protected bool allowDoubleLines;
    protected float spriteBorder;

    protected Affects affectedEntity;
    /// <summary>
    /// Indices of sprites merged into two-column rows, added in pairs, so Count / 2 is the number
    /// of merged rows.
    /// </summary>
    protected List<int> verboseModeDoubleLines;

    #region Constructors

    public EffectManager(Affects _affectedEntity)
    {
        effects = new Hashtable();
        effectSprites = new List<SpriteBase>();
        effectDescriptions = new List<TextMeshBase>();

        verboseMode = false;
        allowDoubleLines = false;

        affectedEntity = _affectedEntity;

        additionOrder = new List<System.Type>();
        verboseModeDoubleLines = new List<int>();
    }

    #endregion

    #region Properties

    public DDGameObject Portrait
    {
        get { return portrait; }
    }

    public DDGameObject InGameObject
    {
        get { return inGameObject; }
    }

    public bool VerboseDescriptions
    {
        get { return verboseMode; }
    }

    public bool AllowDoubleLines
    {
        get { return allowDoubleLines; }
        set { allowDoubleLines = value; }
    }

    public int Count
    {
        // Counts distinct effect types, not stacks.
        get { return effects.Count; }
    }

    public Affects AffectedEntity
    {
        get { return affectedEntity; }
    }

    #endregion

    #region Effect Methods

    public virtual void SetPortrait(DDGameObject _portrait, bool _verboseDescriptions = false)
    {
        portrait = _portrait;
        // The verbose flag chooses which sprite is fetched, so removal must use the same flag as
        // when the sprite was added.
        verboseMode = _verboseDescriptions;

        if (effects.Count > 0)
        {
            ICollection effectNames = effects.Keys;
            // Hashtable key order is not insertion order, so the recorded order is used once it
            // holds any types.
            if (additionOrder.Count > 0)
                effectNames = additionOrder;

            foreach (System.Type effectType in effectNames)
            {
                AppliedEffect effect = effects[effectType] as AppliedEffect;
                // A type in additionOrder may since have been removed; its lookup yields null and
                // is skipped.
                if (effect != null)
                    AddSprite(effect);
            }
        }
    }

    public void ClearPortrait()
    {
        if (portrait != null)
        {
            // Only visible effects were given sprites, so the rest have nothing to detach.
            foreach (AppliedEffect effect in effects.Values)
            {
                if (effect.Visible == true)
                {
                    SpriteBase effectSprite = effect.GetSprite(verboseMode);
                    effectSprites.Remove(effectSprite);
                    portrait.RemoveChild(effectSprite);
                    if (verboseMode)
                    {
                        TextMeshBase effectDescription = effect.GetShortDescription();
                        effectDescriptions.Remove(effectDescription);
                        portrait.RemoveChild(effectDescription);
                    }
                    effect.ClearElements();
                }
            }
            portrait = null;
        }
        // Both lists are emptied even when no portrait was set.
        effectSprites.Clear();
        effectDescriptions.Clear();
    }

    public void SetInGameObject(DDGameObject _inGameObject)
    {
        // Only the first non-null object is kept.
        if (inGameObject == null)
        {
            inGameObject = _inGameObject;
        }
    }

    public virtual void AddEffect(System.Type _effectType)
    {
        AppliedEffect effect;
        // An existing type only stacks; its sprite and codex entry were handled on first add.
        if (effects.ContainsKey(_effectType))
        {
            effect = (AppliedEffect)effects[_effectType];
            effect.Apply();
        }
        else
        {
            // The effect type needs a public constructor taking an EffectManager; otherwise
            // constructor is null and Invoke throws.
            var constructor = _effectType.GetConstructor(new Type[] { typeof(EffectManager) });
            effect = (AppliedEffect)constructor.Invoke(new object[] { this });

            effect.Apply();
            effects.Add(_effectType, effect);

            if (effect.Visible == true)
            {
                if (portrait != null)
                    AddSprite(effect);
                // The check matters because additionOrder outlives removals.
                if (!additionOrder.Contains(_effectType))
                    additionOrder.Add(_effectType);
            }

            // Affects is tested as bit flags; a codex entry is queued only if the entity includes
            // Player and a player exists.
            if (GameManager.player != null && (AffectedEntity & Affects.Player) > 0 && effect.ShowCodex == true)
                EventManager.AddEvent(new CodexAddEffectPlayerEntryEvent(_effectType.ToString()));
        }
    }

    public virtual void AddEffectInstance(System.Type _effectType, AppliedEffect _effect)
    {
        // The passed instance is merged into the stored one and is not stored itself.
        if (effects.ContainsKey(_effectType))
        {
            AppliedEffect effectStored = GetEffectInstance(_effectType);
            effectStored.CombineEffect(_effect);
        }
        else
        {
            effects.Add(_effectType, _effect);
            _effect.Apply();

            if (_effect.Visible == true)
            {
                if (portrait != null)
                    AddSprite(_effect);
                if (!additionOrder.Contains(_effectType))
                    additionOrder.Add(_effectType);
            }

            if (GameManager.player != null && (AffectedEntity & Affects.Player) > 0 && _effect.ShowCodex == true)
                EventManager.AddEvent(new CodexAddEffectPlayerEntryEvent(_effectType.ToString()));
        }
    }

    public virtual void RemoveEffect(Type _effectType)
    {
        if (effects.ContainsKey(_effectType))
        {
            AppliedEffect effect = (AppliedEffect)effects[_effectType];
            // The entry, sprite and description survive until EffectCount falls to zero or below.
            effect.Remove();
            if (effect.EffectCount <= 0)
            {
                effects.Remove(_effectType);

                if (portrait != null && effect.Visible == true)
                {
                    SpriteBase effectSprite = effect.GetSprite(verboseMode);
                    effectSprites.Remove(effectSprite);
                    portrait.RemoveChild(effectSprite);
                    if (verboseMode)
                    {
                        TextMeshBase effectDescription = effect.GetShortDescription();
                        effectDescriptions.Remove(effectDescription);
                        portrait.RemoveChild(effectDescription);
                    }
                    // Remaining sprites are laid out again to close the gap.
                    RepositionSprites();
                }
                // Runs even without a portrait or for invisible effects.
                effect.ClearElements();
                effect = null;
            }
        }
    }

    public virtual void RemoveEffectInstance(System.Type _effectType, AppliedEffect _effect)
    {
        if (effects.ContainsKey(_effectType))
        {
            AppliedEffect effect = (AppliedEffect)effects[_effectType];
            // Takes the given instance's contribution out of the stored one, mirroring
            // CombineEffect.
            effect.SplitEffect(_effect);
            if (effect.EffectCount <= 0)
            {
                effects.Remove(_effectType);

                if (portrait != null && effect.Visible == true)
                {
                    SpriteBase effectSprite = effect.GetSprite(verboseMode);
                    effectSprites.Remove(effectSprite);
                    portrait.RemoveChild(effectSprite);
                    if (verboseMode)
                    {
                        TextMeshBase effectDescription = effect.GetShortDescription();
                        effectDescriptions.Remove(effectDescription);
                        portrait.RemoveChild(effectDescription);
                    }
                    RepositionSprites();
                }
                effect.ClearElements();
                effect = null;
            }
        }
    }

    public bool CheckEffect(System.Type _effectType)
    {
        if (effects.ContainsKey(_effectType))
            return true;
        else
            return false;
    }

    public void ClearEffects()
    {
        // Keys are copied first because RemoveEffect changes the Hashtable, which would break
        // enumeration.
        List<Type> keyList = new List<System.Type>();

        foreach (System.Type key in effects.Keys)
        {
            keyList.Add(key);
        }
        foreach (System.Type key in keyList)
        {
            // Repeats until every stack of the type is gone, not just one.
            while (CheckEffect(key) == true)
                RemoveEffect(key);
        }
    }

    public AppliedEffect GetEffectInstance(System.Type _effectType)
    {
        if (effects.ContainsKey(_effectType))
            return (AppliedEffect)effects[_effectType];
        else
            return null;
    }

    #endregion

    #region Sprite Methods

    protected void RepositionSprites()
    {
        if (verboseMode == false)
        {
            for (int i = 0; i < effectSprites.Count; i++)
            {
                RepositionSpriteNonVerbose(i);
            }
        }
        else
        {
            // All rows are rebuilt, so old pairings no longer apply.
            verboseModeDoubleLines.Clear();
            // Every sprite is first laid out on its own row, then rows are merged once from the
            // last sprite, so sprites already paired are not placed again as single rows.
            bool doubleLines = allowDoubleLines;
            allowDoubleLines = false;
            for (int i = 0; i < effectSprites.Count; i++)
            {
                RepositionSpriteVerbose(i);
            }
            allowDoubleLines = doubleLines;
            // The last call runs with pairing restored, merging rows only if the final sprite now
            // sits at or below the bottom edge.
            if (effectSprites.Count > 0)
                RepositionSpriteVerbose(effectSprites.Count - 1);
        }
    }

    protected virtual void RepositionSpriteNonVerbose(int _spriteNumber)
    {
        SpriteBase effectSprite = effectSprites[_spriteNumber];

        Vector3 position;
        position = new Vector3();
        // Columns per row; with portrait width 1.0 and sprite width 0.2, 1.0 / 0.25 gives 4. The
        // portrait must fit at least one sprite and gap, or this is 0 and the % below throws.
        int lineWidth = (int)(portrait.Width / (effectSprite.Width + 0.05f));


        // With 4 columns and sprites 0.2 square, index 5 lands in column 1, row 1, at x 0.3 and y
        // 0.3.
        position.x = 0.05f + (effectSprite.Width + 0.05f) * (_spriteNumber % lineWidth);
        position.y = 0.05f + (effectSprite.Height + 0.05f) * (_spriteNumber / lineWidth);
        position.z = -0.5f;

        effectSprite.transform.localPosition = position;
    }

    protected virtual void RepositionSpriteVerbose(int _spriteNumber)
    {
        SpriteBase effectSprite = effectSprites[_spriteNumber];
        TextMeshBase effectDescription = effectDescriptions[_spriteNumber];

        // Laying out from sprite 0 with pairing on discards earlier merges.
        if (allowDoubleLines == true && _spriteNumber == 0)
            verboseModeDoubleLines.Clear();

        Vector3 position;
        position = new Vector3();

        position.x = 0.05f;
        // Rows count down from the top, and each merged row holds two sprites. With height 1.0 and
        // sprites 0.2, index 3 sits at y 1.0 - 0.25 * 4 = 0.0, or 0.25 after one merge.
        position.y = portrait.Height - ((effectSprite.Height + 0.05f) * (_spriteNumber + 1 - Mathf.FloorToInt(verboseModeDoubleLines.Count / 2)));
        position.z = -0.5f;

        effectSprite.transform.localPosition = position;

        // The description sits 0.02 right of the sprite and its height minus 0.1 higher.
        position += new Vector3(effectSprite.Width + 0.02f, effectSprite.Height - 0.1f, 0.0f);
        effectDescription.transform.localPosition = position;
        effectDescription.NormalisePosition();
        if (allowDoubleLines == true)
        {
            // Each pass merges two sprites and may move this one. The Count bound stops once fewer
            // than two remain unmerged, so the loop ends even if the sprite still overflows.
            while (effectSprite.transform.localPosition.y <= 0.0f && verboseModeDoubleLines.Count < effectSprites.Count - 1)
            {
                RepositionSpritesIntoDoubleLine();
            }
        }
    }

    protected void RepositionSpritesIntoDoubleLine()
    {
        if (effectSprites.Count < 2)
            return;

        SpriteBase sprite1 = null;
        SpriteBase sprite2 = null;
        // Start values are overwritten by the first two unmerged entries.
        float width1 = 100.0f;
        float width2 = 110.0f;
        // Finds the two unmerged sprites with the narrowest descriptions. For widths 0.8, 0.3 and
        // 0.5, index 1 becomes sprite1 and index 2 becomes sprite2.
        for (int i = 0; i < effectSprites.Count; i++)
        {
            if (verboseModeDoubleLines.Contains(i) == false)
            {
                if (sprite1 == null)
                {
                    sprite1 = effectSprites[i];
                    width1 = effectDescriptions[i].Width;
                }
                else if (effectDescriptions[i].Width < width1)
                {
                    sprite2 = sprite1;
                    sprite1 = effectSprites[i];
                    width2 = width1;
                    width1 = effectDescriptions[i].Width;
                }
                else if (sprite2 == null)
                {
                    sprite2 = effectSprites[i];
                    width2 = effectDescriptions[i].Width;
                }
                else if (effectDescriptions[i].Width < width2)
                {
                    sprite2 = effectSprites[i];
                    width2 = effectDescriptions[i].Width;
                }
            }
        }

        if (sprite1 != null && sprite2 != null)
        {
            int firstIndex = effectSprites.IndexOf(sprite1);
            int secondIndex = effectSprites.IndexOf(sprite2);

            Vector3 position;
            position = new Vector3();

            position.x = 0.05f;
            // The new merged row goes directly below the existing merged rows.
            position.y = portrait.Height - ((sprite1.Height + 0.05f) * (verboseModeDoubleLines.Count / 2 + 1));
            position.z = -0.5f;

            sprite1.transform.localPosition = position;
            Vector3 offsetPosition = position + new Vector3(sprite1.Width + 0.02f, sprite1.Height - 0.1f, 0.0f);
            effectDescriptions[firstIndex].transform.localPosition = offsetPosition;
            effectDescriptions[firstIndex].NormalisePosition();

            // The second sprite starts at the portrait's horizontal middle.
            position.x = portrait.Width / 2.0f;
            sprite2.transform.localPosition = position;
            offsetPosition = position + new Vector3(sprite2.Width + 0.02f, sprite2.Height - 0.1f, 0.0f);
            effectDescriptions[secondIndex].transform.localPosition = offsetPosition;
            effectDescriptions[secondIndex].NormalisePosition();

            verboseModeDoubleLines.Add(firstIndex);
            verboseModeDoubleLines.Add(secondIndex);

            // Unmerged sprites are restacked in index order in the rows below all merged rows.
            int tripleSkip = verboseModeDoubleLines.Count / 2 + 1;
            for (int i = 0; i < effectSprites.Count; i++)
            {
                if (verboseModeDoubleLines.Contains(i) == false)
                {
                    position.x = 0.05f;
                    position.y = portrait.Height - ((effectSprites[i].Height + 0.05f) * tripleSkip);

                    effectSprites[i].transform.localPosition = position;
                    offsetPosition = position + new Vector3(effectSprites[i].Width + 0.02f, effectSprites[i].Height - 0.1f, 0.0f);
                    effectDescriptions[i].transform.localPosition = offsetPosition;
                    effectDescriptions[i].NormalisePosition();
                    tripleSkip++;
                }
            }
        }
    }

    protected virtual void AddSprite(AppliedEffect _effect)
    {
        if (_effect.Visible == false)
            return;

        SpriteBase effectSprite = _effect.GetSprite(verboseMode);

        // The new sprite goes at the end, so only its index needs placing, though verbose
        // placement may then merge rows.
        portrait.AddChild(effectSprite);
        effectSprites.Add(effectSprite);
        if (verboseMode == false)
        {
            RepositionSpriteNonVerbose(effectSprites.Count - 1);
        }
        else
        {
            TextMeshBase effectDescription = _effect.GetShortDescription();
            // The prefix is added to the description's text before it is attached.
            effectDescription.Text = "!#0.24,0.12,0#!" + effectDescription.Text;
            portrait.AddChild(effectDescription);
            effectDescriptions.Add(effectDescription);
            RepositionSpriteVerbose(effectSprites.Count - 1);
        }
    }

    #endregion

    #region Miscellaneous Functions

    public List<System.Type> GetEffectTypeList()
    {
        List<System.Type> returnEffects = new List<System.Type>();
        // Returns a new list, so callers may remove effects while iterating it.
        foreach (System.Type _effectType in effects.Keys)
        {
            returnEffects.Add(_effectType);
        }
        return returnEffects;
    }

    public List<AppliedEffect> GetEffectInstanceList()
    {
        List<AppliedEffect> returnEffects = new List<AppliedEffect>();
        foreach (AppliedEffect effect in effects.Values)
        {
            returnEffects.Add(effect);
        }
        return returnEffects;
    }

    public bool ShowCodex(System.Type _effectType)
    {
        // The type must be present; an absent key gives null, and reading ShowCodex then throws,
        // unlike GetEffectInstance.
        return ((AppliedEffect)effects[_effectType]).ShowCodex;
    }

    #endregion
}
