/*
 * Creates objects by reflection, choosing a constructor from the arguments' runtime types or the
 * parameterless one; any failure is logged and yields null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class InstanceBuilder {
	
	public static object Build (Type _newType, params object[] _params) {
		try {
			List<Type> paramTypes = new List<Type>();
			foreach (object o in _params) {
				if (o != null) {
					paramTypes.Add (o.GetType());
				} else {
					// A null argument is matched as object, so only a constructor parameter
					// declared as object fits; if no constructor matches, the Invoke call throws
					// and null is returned.
					paramTypes.Add (typeof (object));
				}
			}
		
			ConstructorInfo ctor = _newType.GetConstructor(paramTypes.ToArray());
			return ctor.Invoke(_params);
		} catch (Exception e) {
			Debug.Log ("ERROR: " + e.Message);
			return null;
		}
	}
	
	public static object Build (Type _newType) {
		try {
			ConstructorInfo ctor = _newType.GetConstructor(Type.EmptyTypes);
			return ctor.Invoke(null);
		} catch (Exception e) {
			Debug.Log ("ERROR: " + e.Message);
			return null;
		}
	}
}
