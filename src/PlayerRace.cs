/*
 * Base race definition. It holds the name, description, art references and conversion threshold,
 * and has virtual hooks that PlayerObject calls during setup and damage calculation. The base
 * hooks only set the conversion threshold; they add no handlers and no damage.
 */
using System;
using UnityEngine;

public class PlayerRace
{
  protected string name;
  protected string portraitName;
  protected string description;
  protected string overlayTexture;
  protected string sheetName;

  protected int conversionValue;
  protected int spriteNum;
  protected int buildingSpriteNum;
  protected SpriteSheets sheet;

  protected bool showCodex;

  protected bool hasFemaleVersions;

  public PlayerRace(string _name, string _description, string _overlayTexture, int _conversionValue , bool _useFemale)
  {
    name = _name;
    // Every race starts with the same portrait and building sprite and with the codex shown.
    // _useFemale is accepted, but hasFemaleVersions is set to false, and sheetName, sheet and
    // spriteNum keep their defaults.
    portraitName = "Human";
    conversionValue = _conversionValue;
    // The description is a format string whose {0} is filled with the conversion value.
    description = String.Format(_description, conversionValue);
    overlayTexture = _overlayTexture;
    buildingSpriteNum = 0xd400;
    hasFemaleVersions = false;
    showCodex = true;
  }

  public int SpriteNum
  {
    get { return spriteNum; }
  }

  public int BuildingSpriteNum
  {
    get { return buildingSpriteNum; }
  }

  public string PortraitName
  {
    get { return portraitName; }
  }

  public string Name
  {
    get { return name; }
  }

  public string SheetName
  {
    get { return sheetName; }
  }

  public string Description
  {
    get { return description; }
  }

  public string OverlayTexture
  {
    get { return overlayTexture; }
  }

  public SpriteSheets Sheet
  {
    get { return sheet; }
  }

  public bool ShowCodex
  {
    get { return showCodex; }
  }

  public bool HasFemaleVersions
  {
    get { return hasFemaleVersions; }
  }

  public virtual void SetupStats(PlayerObject _player)
  {
    // Setting the property rather than the field makes PlayerObject re-run its conversion overflow
    // check.
    _player.ConversionThreshold = conversionValue;
  }

  public virtual void SetupHandlers(PlayerObject _player)
  {
  
  }

  public virtual float CalcDamage(PlayerObject _player, EnemyBase _enemy)
  {
    return 0;
  }
}
