/*
 * An event that carries a login name, a password hash and two flags, created with storeEvent
 * turned off.
 */
using UnityEngine;

public class LoginAttemptEvent : GameEvent
{
    public string username;
    public string passworHash;
    public bool newGame;
    public bool forceLoginPanel;

    public LoginAttemptEvent(string _username, string _passwordHash, bool _newGame)
    {
        username = _username;
        passworHash = _passwordHash;
        newGame = _newGame;
        // The three-argument form always leaves forceLoginPanel false; only the four-argument form
        // can set it.
        forceLoginPanel = false;

        storeEvent = false;
    }

    public LoginAttemptEvent(string _username, string _passwordHash, bool _newGame, bool _forceLoginPanel)
    {
        username = _username;
        passworHash = _passwordHash;
        newGame = _newGame;
        forceLoginPanel = _forceLoginPanel;

        storeEvent = false;
    }
}
