/*
 * Game object type that only declares an unassigned portrait sprite field.
 */
using UnityEngine;

public class PlayerPortrait : DDGameObject
{
  protected SpriteBase portraitSprite;

  public PlayerPortrait() : base() { }


}
