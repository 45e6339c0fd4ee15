/*
 * Random picker over a list. When built from Types, MakeChoice creates an instance of the picked
 * type through its first public constructor, called with no arguments; otherwise it returns the
 * stored object. Picks come only from the first chooseRange entries. When repeats are off, each
 * picked entry is removed and the range shrinks by one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

public class Chooser {

	protected List<object> choices;
	protected Type arrayType;
	protected bool choiceRepeats;
	/// <summary>
	/// Number of leading entries that can be picked. A value of 0 or less is reset to the full
	/// count before a pick.
	/// </summary>
	protected int chooseRange;

	public Chooser(object[] _choices, bool _choiceRepeats = true) {

		choiceRepeats = _choiceRepeats;
		choices = new List<object>(_choices);
		chooseRange = choices.Count;

		arrayType = typeof(object);

	}

	public Chooser(Type[] _choices, bool _choiceRepeats) {

		choiceRepeats = _choiceRepeats;
		choices = new List<object>(_choices);
		chooseRange = choices.Count;

		arrayType = typeof(Type);
	}

	public Chooser(Type[] _choices, int _chooseRange, bool _choiceRepeats) {

		choiceRepeats = _choiceRepeats;
		choices = new List<object>( _choices);
		chooseRange = _chooseRange;
		// The range is clamped to the list size, so a range of 10 over 6 choices becomes 6.
		if(chooseRange > choices.Count) {
			chooseRange = choices.Count;
		}

		arrayType = typeof(Type);
	}

	public Chooser() {

		choiceRepeats = true;
		choices = new List<object>();
		chooseRange = choices.Count;

		arrayType = typeof(Type);
	}

	public int Count {
		get {
			return choices.Count;
		}
	}

	public virtual bool ChoiceExists(Type _type) {

		foreach(Type curType in choices) {
			if(curType == _type) {
				return true;
			}

		}

		return false;
	}

	public virtual void RemoveChoiceInstance(Type _type) {

		int i = 0;

		// A zero range is first expanded to the full count, so the decrement below is measured
		// against all choices.
		if(chooseRange == 0) {
			chooseRange = choices.Count;
		}

		// Only the first match is removed. If it lay inside the pickable range, the range shrinks
		// by one so it still covers the same remaining entries.
		foreach(Type curType in choices) {
			if(curType == _type) {

				if(i < chooseRange) {
					chooseRange--;
				}

				choices.RemoveAt(i);
				break;
			}
			i++;
		}

	}

	public virtual object MakeChoice() {
		if(Count > 0) {

			if(chooseRange <= 0) {
				chooseRange = choices.Count;
			}

			object returnObject;

			// The int overload of Range excludes its maximum, so a chooseRange of 3 gives index 0,
			// 1 or 2.
			int choiceVal = UnityEngine.Random.Range(0, chooseRange);
			if(arrayType == typeof(Type)) {
				Type myType = (Type)choices[choiceVal];
				ConstructorInfo[] ci = myType.GetConstructors();
				// The chosen type's first public constructor must take no parameters.
				returnObject = ci[0].Invoke(new object[]{});
			} else {
				returnObject = choices[choiceVal];
			}

			// For example, picking index 1 from [A,B,C] with range 3 leaves [A,C] and range 2.
			if(!choiceRepeats) {
				chooseRange--;
				choices.RemoveAt(choiceVal);
			}

			return returnObject;

		}
		// An empty chooser returns null.
		return null;
		
	}

	public override string ToString() {

		string curString = string.Empty;

		foreach (object curObject in choices) {
			curString += "|" + curObject.ToString();
		}

		return curString;

	}

}
