/*
 * Base description of a playable class: name, texts, overlay texture, sprite numbers and a list of
 * trait types, all exposed read-only. Virtual hooks let subclasses set stats and handlers and add
 * a per-enemy damage bonus, which is 0 here. The constructor fixes the portrait name and building
 * sprite and shows the class in the codex. GetSprite loads the stored sprite number at scale 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerClass
{
	protected string name;
	protected string portraitName;
	protected string buildingName;
	protected string description;
	protected string flavourText;
	protected string overlayTexture;
	
	protected int spriteNumber;
	protected int buildingSpriteNum;

	protected bool showCodex;
	
	protected List<Type> classTraits;
	
	public PlayerClass(string _name, string _description, string _flavourText, string _overlayTexture, int _spriteNumber)
	{
		this.name = _name;
		this.portraitName = "Fighter";
		this.description = _description;
		this.flavourText = _flavourText;
		this.overlayTexture = _overlayTexture;
		// The given number is ORed with 4096, so that bit is always set in the stored value; for
		// example, 5 becomes 4101.
		this.spriteNumber = 4096 | _spriteNumber;
		this.classTraits = new List<Type>();
		this.buildingSpriteNum = 54272;
		this.showCodex = true;
	}
	
	public string PortraitName
	{
		get
		{
			return this.portraitName;
		}
	}
	
	public string Name
	{
		get
		{
			return this.name;
		}
	}
	
	public string BuildingName
	{
		get
		{
			return this.buildingName;
		}
	}
	
	public string Description
	{
		get
		{
			return this.description;
		}
	}
	
	public string FlavourText
	{
		get
		{
			return this.flavourText;
		}
	}
	
	public string OverlayTexture
	{
		get
		{
			return this.overlayTexture;
		}
	}
	
	public int SpriteNumber
	{
		get
		{
			return this.spriteNumber;
		}
	}
		
	public int BuildingSpriteNum
	{
		get
		{
			return this.buildingSpriteNum;
		}
	}

	public bool ShowCodex
	{
		get
		{
			return this.showCodex;
		}
	}
	
	/// <summary>
	/// Returns the list itself, so a caller that adds types changes this class's traits.
	/// </summary>
	public List<Type> Traits
	{
		get
		{
			return this.classTraits;
		}
	}
	
	public virtual void SetupStats(PlayerObject _player)
	{}
	
	public virtual void SetupHandlers(PlayerObject _player)
	{}
	
	public virtual float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy, AttackInfoObject _attackInfo)
	{
		return 0.0f;
	}

	public virtual SpriteBase GetSprite()
	{
		return(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(this.spriteNumber, 1f, 1f));	
	}
}
