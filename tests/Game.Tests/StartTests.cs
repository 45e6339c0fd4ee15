/*
 * Starts the game, waits for the login screen, submits an email and password by clicking fixed
 * screen points, and checks the server refuses them and no password hash is kept.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void StartShowsLoginAndServerRefusesIt()
	{
		Play.Start();
		Play.Until(() => Play.Screen().Contains("password field"), 5f);
		string screen = Play.Screen();
		Assert.Contains("splash_button_login", screen);

		Play.Click(400, 341);
		Play.Type("someone@mail");
		Play.Click(400, 287);
		Play.Type("hunter2");
		Play.Click(327, 237);
		// If the wait times out, the current screen text becomes the failure message.
		Assert.True(Play.Until(() => Play.Screen().Contains("System_LoginInvalid_Msg"), 10f), Play.Screen());
		Assert.Equal("", InfoCarrier.GetInfoCarrier().passwordHash);
	}
}

