/*
 * A three-digit display built from sprites. CreateNew makes a GameObject with this component, a
 * silent blank button the size of the display, and three digit sprites placed side by side.
 * SetValue then switches each digit sprite to a frame of the digit sheet, using frame 10 for
 * leading zeros.
 */
using System.Collections.Generic;
using UnityEngine;

public class RotaryStatDisplay : StatDisplay
{
	/// <summary>
	/// Holds the hundreds, tens and units sprites, in that order, and SetValue relies on this
	/// order.
	/// </summary>
	protected List<SpriteBase> digits;

	public RotaryStatDisplay(){}
	
	public static RotaryStatDisplay CreateNew(float _buttonWidth, float _buttonHeight, Vector2 _buttonOffset)
	{
		GameObject rds = new GameObject();
		RotaryStatDisplay rd = (RotaryStatDisplay)rds.AddComponent(typeof(RotaryStatDisplay));
		rd.Width = _buttonWidth;
		rd.Height = _buttonHeight;
		
		// The button uses a blank sprite for every state, so it has a clickable area but draws
		// nothing.
		SpriteBase blank = SpriteLoader.GetSpriteLoader().CreateBlankSprite(_buttonWidth, _buttonHeight, false);
		rd.imageButton = ButtonBase.CreateNew(_buttonWidth, _buttonHeight, blank, blank, blank, blank);
		rd.AddChild(rd.imageButton);
		// The button is placed with localPosition, relative to the display, at depth 1.
		rd.imageButton.transform.localPosition = new Vector3(_buttonOffset.x, _buttonOffset.y, 1.0f);

		rd.imageButton.PlaySounds = false;
		
		rd.digits = new List<SpriteBase>();
		// The digits are placed with transform.position, which is world space. They sit at y -0.2,
		// at x -0.0333, 0.3 and 0.6333, one third apart.
		Vector3 offsetVec3 = new Vector3(-0.0333333333f, -0.2f);
		rd.digits.Add(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(28672, 0.366666666f, 1.266666666f));
		rd.AddChild(rd.digits[0]);
		rd.digits[0].transform.position = offsetVec3;
		offsetVec3 += new Vector3(0.333333333f, 0.0f, 0.0f);
		rd.digits.Add(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(28673, 0.366666666f, 1.266666666f));
		rd.AddChild(rd.digits[1]);
		rd.digits[1].transform.position = offsetVec3;
		offsetVec3 += new Vector3(0.333333333f, 0.0f, 0.0f);
		rd.digits.Add(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(28674, 0.366666666f, 1.266666666f));
		rd.AddChild(rd.digits[2]);
		rd.digits[2].transform.position = offsetVec3;
		
		return rd;
	}
	
	public void SetValue(int _value)
	{
		int n1, n10, n100;
		int sub = 0;
		SpriteSheet amSheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet(28672);
		
		// This integer split expects a value from 0 to 999. For example, 347 gives 3, 4 and 7,
		// while 1000 would give a hundreds index of 10.
		n100 = _value / 100;
		n10 = (_value - n100 * 100) / 10;
		sub = _value - n100 * 100 - n10 * 10;
		
		// Frame 10 replaces a leading zero in the hundreds digit. For example, 7 becomes frames
		// 10, 10 and 7.
		if (n100 == 0)
		{
			n100 = 10;
		}
		amSheet.ChangeSpriteTo(digits[0], n100);
		// The tens digit is replaced only when the hundreds digit is also zero. For example, 105
		// keeps frames 1, 0 and 5, while 5 shows frames 10, 10 and 5.
		if (n10 == 0 && _value < 99)
		{
			n10 = 10;
		}
		amSheet.ChangeSpriteTo(digits[1], n10);
		amSheet.ChangeSpriteTo(digits[2], sub);
	}
}
