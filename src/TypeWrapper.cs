/*
 * Serializable wrapper for a System.Type, set from a Type or a name string. TypeString reads back
 * Type.Name, or "null" when no type is held.
 */
using UnityEngine;

[System.Serializable]
public class TypeWrapper {

	private System.Type myType;
	
	public TypeWrapper()
	{
		myType = null;
	}
	
	
	public TypeWrapper(System.Type _type)
	{
		myType = _type;
	}
	
	
	public TypeWrapper(string _typeString)
	{
		TypeString = _typeString;
	}
	
	
	public System.Type Type
	{
		get
		{
			return myType;
		}
	}
	
	
	public string TypeString
	{
		get
		{
			if(myType != null)
			{
				return myType.Name;
			}
			else
			{
				return "null";
			}
		}
		
		set
		{
			try
			{
				// An unknown name yields null, and any exception, such as one from a null string,
				// also leaves null.
				myType = System.Type.GetType(value);
			}
			catch
			{
				myType = null;
			}
		}

	}
}
