/*
 * Floating thought bubble built from three sprites cut from one texture: small, mid and big. Each
 * bobs around its own anchor, and the big one can hold a condition sprite. CreateNew builds the
 * object, parents the three sprites and sets default anchors through SetOrientation. Callers then
 * reposition it with SetOrientation and fill it with SetConditionSprite. Each frame, Update
 * advances a shared timer and, only while visible, moves each sprite to its anchor plus a small
 * cosine wobble. Anchors are only read in Update, so SetOrientation takes effect on the next
 * visible frame.
 */
using UnityEngine;

public class ThoughtBubble : DDGameObject
{
	protected SpriteBase bubSmall;

	protected SpriteBase bubMid;

	protected SpriteBase bubBig;

	/// <summary>
	/// The big bubble's current content. SetConditionSprite destroys the previous one before
	/// storing a new one.
	/// </summary>
	protected SpriteBase conditionSprite;

	protected Vector3 anchorSmall;

	protected Vector3 anchorMid;

	protected Vector3 anchorBig;

	/// <summary>
	/// Advanced at 2 units per second and fed to Mathf.Cos as radians.
	/// </summary>
	protected float timer;

	public static ThoughtBubble CreateNew()
	{
		GameObject gameObject = new GameObject();
		ThoughtBubble thoughtBubble = (ThoughtBubble)gameObject.AddComponent(typeof(ThoughtBubble));
		thoughtBubble.bubSmall = SpriteLoader.GetSpriteLoader().CreateSprite("textures/ThoughtBubble", new Vector4(0f, 0f, 12f, 10f), 0.4f, 0.33333334f);
		thoughtBubble.bubMid = SpriteLoader.GetSpriteLoader().CreateSprite("textures/ThoughtBubble", new Vector4(45f, 0f, 64f, 15f), 0.6333333f, 0.5f);
		thoughtBubble.bubBig = SpriteLoader.GetSpriteLoader().CreateSprite("textures/ThoughtBubble", new Vector4(0f, 19f, 64f, 64f), 2.1333334f, 1.5f);
		thoughtBubble.AddChild(thoughtBubble.bubSmall);
		thoughtBubble.AddChild(thoughtBubble.bubMid);
		thoughtBubble.AddChild(thoughtBubble.bubBig);
		// With the defaults, the player is at (10, 10) and the enemy at (11, 11). The enemy is
		// greater on both axes and the player is not below 3, so both axes flip.
		thoughtBubble.SetOrientation(new GridPos(10, 10), new GridPos(11, 11));
		return thoughtBubble;
	}

	public void SetConditionSprite(SpriteBase _sprite)
	{
		if (this.conditionSprite != null)
		{
			// The old sprite is destroyed so that only one condition sprite sits inside the big
			// bubble.
			this.conditionSprite.Destroy();
		}
		this.conditionSprite = _sprite;
		this.bubBig.AddChild(this.conditionSprite);
		// This position is local to the big bubble, so the condition sprite follows its wobble.
		this.conditionSprite.transform.localPosition = new Vector3(0.72f, 0.4f, -1f);
	}

	/// <summary>
	/// For each axis, anchors move to the negative side when the enemy lies further along that axis
	/// or the player is past 16. The exception is a player below 3, whose anchors stay positive. A
	/// flipped offset becomes minus the offset minus the sprite's size, so a 0.5 small offset
	/// becomes -0.5 - width. Each call starts from the fixed offsets, so flips never accumulate.
	/// </summary>
	public void SetOrientation(GridPos _playerPos, GridPos _enemyPos)
	{
		Vector3 vector = new Vector3(0.5f, 0.5f, 0f);
		Vector3 vector2 = new Vector3(0.7f, 0.7f, 0f);
		Vector3 vector3 = new Vector3(0.6f, 1.1f, 0f);
		if (_enemyPos.x > _playerPos.x || _playerPos.x > 16)
		{
			// A player at x 0 to 2 keeps the bubbles on the positive side, even when the enemy is
			// further right.
			if (_playerPos.x >= 3)
			{
				vector.x = -vector.x - this.bubSmall.Width;
				vector2.x = -vector2.x - this.bubMid.Width;
				vector3.x = -vector3.x - this.bubBig.Width;
			}
		}
		if (_enemyPos.y > _playerPos.y || _playerPos.y > 16)
		{
			if (_playerPos.y >= 3)
			{
				vector.y = -vector.y - this.bubSmall.Height;
				vector2.y = -vector2.y - this.bubMid.Height;
				vector3.y = -vector3.y - this.bubBig.Height;
			}
		}
		this.anchorSmall = vector;
		this.anchorMid = vector2;
		this.anchorBig = vector3;
	}

	public override void Update()
	{
		base.Update();
		// Subtracting 360 once it is reached keeps the timer bounded.
		this.timer += Time.deltaTime * 2f;
		if (this.timer >= 360f)
		{
			this.timer -= 360f;
		}
		if (this.Visible)
		{
			// The amplitude is 0.1 on each axis. The differing phases and the negated timers keep
			// the three sprites from moving in step.
			float num = 0.1f;
			this.bubSmall.transform.localPosition = this.anchorSmall + new Vector3(Mathf.Cos(this.timer) * num, Mathf.Cos(this.timer + 2f) * num, 0f);
			this.bubMid.transform.localPosition = this.anchorMid + new Vector3(Mathf.Cos(this.timer + 1f) * num, Mathf.Cos(-this.timer) * num, 0f);
			this.bubBig.transform.localPosition = this.anchorBig + new Vector3(Mathf.Cos(-this.timer) * num, Mathf.Cos(this.timer - 1f) * num, 0f);
		}
	}
}
