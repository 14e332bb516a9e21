using Xunit;

public class HostJobTests
{
	// The start with typed commands, as run/ reads them: with the login window open `show` prints
	// the open windows with their labels and inputs, then the scene's entities, and a command on a
	// path that is not there says so.
	[Fact]
	public void TypedCommandsShowTheLoginScreenAndSayWhatTheyCouldNotDo()
	{
		JobRun.Start();
		// as LoginState.EnterState opens it (other tests of this process may have gone on from the
		// login state or closed its windows)
		GameUIManager.instance.ShowWindow("login_panel");

		string screen = JobRun.Do("frames 5  # a comment", "show");
		Assert.Contains("ran 5 frames (frame ", screen);
		Assert.Contains("\nwindow login_panel", screen);
		Assert.Matches("\n(entities: none|entity )", screen);

		Assert.Equal("click login_panel/Anchor/Window/no_button: no such object", JobRun.Do("click login_panel/Anchor/Window/no_button"));
		Assert.Equal("type no_panel/account: no window no_panel", JobRun.Do("type no_panel/account hero"));
		Assert.Equal("", JobRun.Do("# only a comment"));
	}
}
