/*
 * Carries a username and password, verification and edition hash strings as plain fields, with
 * storeEvent set to false.
 */
using System.Xml.Serialization;

using UnityEngine;

public class SetSavedLoginEvent : GameEvent
{
	public SetSavedLoginEvent( string _username, string _passwordHash, string _verificationHash, string _editionHash )
	{
		username = _username;
		passworHash = _passwordHash;
		verificationHash = _verificationHash;
		editionHash = _editionHash;

		storeEvent = false;
	}

	public string username;
	public string passworHash;
	public string verificationHash;
	public string editionHash;

}
