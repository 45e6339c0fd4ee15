using System;
using System.Collections.Generic;

/// <summary>
/// Type chooser where a type listed several times is that many times as likely to be picked.
/// Without repeats, every copy of the picked type is removed, so no type is picked twice.
/// </summary>
public class ProbabilityChooser : Chooser {

	public ProbabilityChooser(Type[] _choices, bool _choiceRepeats) : base(_choices, _choiceRepeats) {
	}

	public override object MakeChoice() {
		if(Count > 0) {

			int choiceVal = UnityEngine.Random.Range(0, Count);
			Type myType = (Type)choices[choiceVal];
			// As in Chooser, the type's first public constructor is called with no arguments.
			object returnObject = myType.GetConstructors()[0].Invoke(new object[]{});

			if(!choiceRepeats) {
				choices.RemoveAll(delegate(object _choice) { return (Type)_choice == myType; });
			}
			chooseRange = choices.Count;

			return returnObject;
		}
		// Returns null when there are no choices.
		return null;
	}

}
