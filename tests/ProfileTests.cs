// The Profile screen's card shows the player's own values, and its points pages draw the class tables read from the backend.
using Host;
using Xunit;

public class ProfileTests : JobTest
{
	[Fact]
	public void ProfileShowsTheOwnCardAndThePointsPages()
	{
		Commands commands = Player.TwoRacers(output);
		string screen = Run(commands, "frames 600", "click Profile", "frames 3", "screen");
		Assert.Contains("Label \"second\" [Name]", screen);
		Assert.Contains("Label \"Vehicles Owned: 1\" [Text]", screen);
		Assert.Contains("Label \"Overall Ranking: #2\" [Text]", screen);
		Assert.Contains("Label \"License Class: None\" [Text]", screen);

		screen = Run(commands, "click Points 1", "frames 600", "screen");
		Assert.DoesNotContain("[Name]", screen);
		Assert.Contains("Label \"Bracket\" [PartsText]", screen);
		Assert.Matches("Label \"first 120\".*\n  Label \"second 40\"", screen);
		Assert.Contains("Label \"No Time\" [PartsText]", Run(commands, "click Points 2", "frames 2", "screen"));
		Assert.Contains("Label \"second\" [Name]", Run(commands, "click Card", "frames 2", "screen"));
	}
}
