/*
 * Shows and hides a single thought bubble attached to the player, in response to the
 * thought-bubble events. The constructor builds the bubble once, parents it to the player and
 * hides it. It then lists twelve accepted event types, each of which has a ProcessGameEvent
 * overload below. Every show overload takes the same three steps: make the bubble visible, load a
 * sprite by number at 0.65 by 0.65, and orient the bubble from the player's grid cell toward the
 * enemy's. A mouse-over on the grid hides the bubble, and the remove event both hides it and
 * unregisters this handler.
 */
using UnityEngine;

public class ThoughtBubbleHandler : GameEventHandler
{
    /// <summary>
    /// Created once in the constructor and reused by every event; only its icon, orientation and
    /// visibility change afterwards.
    /// </summary>
    private ThoughtBubble bubble;

    public ThoughtBubbleHandler()
        : base(1)
    {
        bubble = ThoughtBubble.CreateNew();
        // GameManager.player must already exist when this handler is constructed, since the bubble
        // is parented to it here.
        GameManager.player.AddChild(bubble);
        // The position is local to the player object the bubble was just added to.
        bubble.transform.localPosition = new Vector3(0.5f,0.5f,-3f);
        // Starts hidden; only the show overloads below make it visible.
        bubble.Visible = false;
        typeList.Add(typeof(ThoughtBubbleSafeEvent));
        typeList.Add(typeof(ThoughtBubbleVictoryEvent));
        typeList.Add(typeof(ThoughtBubbleDodgeEvent));
        typeList.Add(typeof(ThoughtBubbleDeathEvent));
        typeList.Add(typeof(ThoughtBubblePoisonEvent));
        typeList.Add(typeof(ThoughtBubbleManaBurnEvent));
        typeList.Add(typeof(ThoughtBubblePetrifyEvent));
        typeList.Add(typeof(ThoughtBubbleWeakenEvent));
        typeList.Add(typeof(ThoughtBubbleLowerResistEvent));
        typeList.Add(typeof(ThoughtBubbleCorrosionEvent));
        typeList.Add(typeof(ThoughtBubbleRemoveEvent));
        typeList.Add(typeof(MouseOverGridEvent));
    }

    /// <summary>
    /// Each show overload overwrites the sprite and orientation left by the previous event, so the
    /// bubble reflects the most recent one.
    /// </summary>
    public virtual void ProcessGameEvent(ThoughtBubbleSafeEvent _event)
    {
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1030, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleVictoryEvent _event)
    {
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1035, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleDodgeEvent _event)
    {
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(6155, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleDeathEvent _event)
    {
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1029, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubblePoisonEvent _event)
    {
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1024, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleManaBurnEvent _event)
    {
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1032, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubblePetrifyEvent _event)
    {
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1031, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleWeakenEvent _event)
    {
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1027, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    /// <summary>
    /// Uses sprite number 1027, the same as the weaken and corrosion overloads, so these three
    /// events show the same icon.
    /// </summary>
    public virtual void ProcessGameEvent(ThoughtBubbleLowerResistEvent _event)
    {
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1027, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    public virtual void ProcessGameEvent(ThoughtBubbleCorrosionEvent _event)
    {
        bubble.Visible = true;
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1027, 0.65f, 0.65f);
        bubble.SetConditionSprite(sprite);
        bubble.SetOrientation(new GridPos(_event.player.GridPosX, _event.player.GridPosY), new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }

    /// <summary>
    /// Unregisters after hiding, so this instance stops reacting to every listed type. A new
    /// ThoughtBubbleHandler would create and attach another bubble in its constructor.
    /// </summary>
    public virtual void ProcessGameEvent(ThoughtBubbleRemoveEvent _event)
    {
        bubble.Visible = false;
        EventManager.RemoveHandler(this);
    }

    /// <summary>
    /// Only hides the bubble and stays registered, so the next show event makes it visible again.
    /// </summary>
    public virtual void ProcessGameEvent(MouseOverGridEvent _event)
    {
        bubble.Visible = false;
    }
}
