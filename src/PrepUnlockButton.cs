/*
 * Creates a 1.34-unit square button drawn with the Blank texture, with a box collider on its
 * sprite so that it receives clicks. SwitchOutSprite is overridden with an empty body, so state
 * changes never swap the displayed sprite.
 */
using UnityEngine;

public class PrepUnlockButton : PrepOverlayButton
{
	
    public static PrepUnlockButton CreateNew()
    {
        GameObject container = new GameObject("BaseButton");
        PrepUnlockButton item = (PrepUnlockButton)container.AddComponent(typeof(PrepUnlockButton));

        item.currentSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Blank", 40, 40, 1.34f, 1.34f);
        item.AddChild(item.currentSprite);
        item.Width = 1.34f;
        item.Height = 1.34f;

        ButtonAttach buttonattach = (ButtonAttach)item.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
        item.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
        buttonattach.Button = item;

        item.currentSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
        return item;
    }

    override protected void SwitchOutSprite(SpriteBase _sprite)
    {

    }

}
