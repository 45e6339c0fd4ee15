/*
 * A login popup that draws its fields with Unity's immediate-mode GUI over a paper background
 * sprite. CreateNew builds the panel on a new GameObject, makes it visible and registers it as a
 * popup. PopulatePanel centres the background in world space and prefills the e-mail from
 * PlayerPrefs. Each OnGUI pass draws the form, and the Login button or the Return key queues a
 * LoginAttemptEvent with a hashed password. ReportLoginError stores a message that the following
 * passes draw under the button.
 */
using System;
using UnityEngine;

public class LoginPanel : InfoPanelBase
{
    public string userTxt;
    public string passTxt;
    /// <summary>
    /// While this is empty no error is drawn; each login attempt clears it.
    /// </summary>
    public string loginError = string.Empty;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    public static LoginPanel CreateNew()
    {
        GameObject gameObject = new GameObject();
        LoginPanel loginPanel = (LoginPanel)gameObject.AddComponent(typeof(LoginPanel));
        loginPanel.PopulatePanel();
        loginPanel.RefreshPanel();
        loginPanel.Visible = true;
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(loginPanel));

        return loginPanel;
    }

    protected override void PopulatePanel()
    {
        userTxt = string.Empty;
        passTxt = string.Empty;

        float width = 160f / 12f;
        float height = 80f / 12f;
        // This finds the screen centre in pixels and converts it to world coordinates so the
        // background can be placed there.
        Vector3 position = Camera.mainCamera.ScreenToWorldPoint(new Vector3((int)(Camera.mainCamera.pixelWidth / 2f), (int)(Camera.mainCamera.pixelHeight / 2f), 0f));

        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreatePaperSprite(width, height, 2);
        SetBackground(sprite);

        // Subtracting half the sprite size puts its centre on the screen centre. The sprite is
        // 160/12 by 80/12, about 13.3 by 6.7 units, at z -15.
        transform.position = new Vector3((position.x - (width / 2)), (position.y - (height / 2)), -15f);

        // This replaces the empty value set above with the stored e-mail; PlayerPrefs.GetString
        // returns an empty string when the key is absent.
        userTxt = PlayerPrefs.GetString("dd_user_email");
    }

    public void OnGUI()
    {
        // Nothing is drawn and no input is handled while IsBehind is true.
        if (!IsBehind)
        {
            GUIStyle errStyle = new GUIStyle();
            errStyle.font = textManager.GetFont("fonts/DDCalli_18");
            errStyle.normal.textColor = Color.red;

            int w = 400;
            int h = 200;
            // These give the top-left corner of a 400 by 200 pixel box centred on screen: a 1024
            // by 768 screen gives x 312 and y 284.
            int x = (int)(Camera.mainCamera.pixelWidth / 2f) - w / 2;
            int y = (int)(Camera.mainCamera.pixelHeight / 2f) - h / 2;

            GUIStyle labStyleL = new GUIStyle();
            labStyleL.normal.textColor = new Color(0.24f, 0.12f, 0f);
            labStyleL.font = textManager.GetFont("fonts/DDCalli_24");

            GUIStyle labStyleS = new GUIStyle();
            labStyleS.normal.textColor = new Color(0.24f, 0.12f, 0f);
            labStyleS.font = textManager.GetFont("fonts/DDCalli_18");

            GUI.Label(new Rect(x + 100, y + 20, 100, 100), "Login", labStyleL);
            GUI.Label(new Rect(x + 20, y + 50, 100, 100), "e-mail:", labStyleS);
            GUI.Label(new Rect(x + 20, y + 80, 100, 100), "password:", labStyleS);

            userTxt = GUI.TextField(new Rect(x + 100, y + 50, 250, 20), userTxt);
            // The input is masked with the asterisk character taken from the string.
            passTxt = GUI.PasswordField(new Rect(x + 100, y + 80, 250, 20), passTxt, "*"[0]);

            if (GUI.Button(new Rect(x + 100, y + 110, 100, 30), "Login"))
            {
                // The password text is passed through md5.MD5 before the event is built, and
                // newGame is always true here.
                EventManager.AddEvent(new LoginAttemptEvent(userTxt, md5.MD5(passTxt), true));
                loginError = string.Empty;
            }

            if (loginError.Length > 0)
            {
                GUI.Label(new Rect(x + 20, y + 150, 350, 350), loginError, errStyle);

                // A Buy button appears only when the error text contains this marker. Pressing it
                // opens an external web page and clears the error.
                if (loginError.Contains("GDC"))
                {
                    if (GUI.Button(new Rect(x + 100 + 175, y + 110 + 40, 100, 30), "Buy", labStyleS))
                    {
                        Application.OpenURL("http://www.shop.example/?page_id=12");
                        loginError = string.Empty;
                    }
                }
            }
            // Releasing Return sends the same attempt as the Login button and also clears the
            // error.
            if (Event.current.type == EventType.keyUp && Event.current.keyCode == KeyCode.Return)
            {
                EventManager.AddEvent(new LoginAttemptEvent(userTxt, md5.MD5(passTxt), true));
                loginError = string.Empty;
            }
        }
    }

    public void ReportLoginError(string _errorMsg)
    {
        // This only stores the text; OnGUI draws it on its following passes.
        loginError = _errorMsg;
    }
}
