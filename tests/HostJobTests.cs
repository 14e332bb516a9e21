using Xunit;

public class HostJobTests
{
	// The start with typed commands, as run/ reads them: the login state opens its windows, `show`
	// prints the open ones with their labels and the scene (no entity before the world), and a
	// command on a path that is not there says so.
	[Fact]
	public void TypedCommandsShowTheLoginScreenAndSayWhatTheyCouldNotDo()
	{
		JobRun.Start();

		string screen = JobRun.Do("frames 5  # a comment", "show");
		Assert.Contains("ran 5 frames", screen);
		Assert.Matches("\nwindow ", screen);
		Assert.Contains("entities:", screen);

		Assert.Equal("click login_panel/Anchor/Window/no_button: no such object", JobRun.Do("click login_panel/Anchor/Window/no_button"));
		Assert.Equal("type no_panel/account: no window no_panel", JobRun.Do("type no_panel/account hero"));
		Assert.Equal("", JobRun.Do("# only a comment"));
	}
}
