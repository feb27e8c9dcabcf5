// J11: the Profile screen draws the card, and its Points1 page reads the class points tables.
using Host;
using Xunit;

public class J11ProfileTests : JobTest
{
	[Fact]
	public void ProfileDrawsTheCardAndReadsPoints()
	{
		Commands commands = Player.Start(output);
		Player.Register(commands, "racer@example.com", "racer");
		Player.BuyCar(commands);
		Memory.BracketPoints = 120;
		// As the missing hub button would.
		Memory.GameScreen = "Profile";
		Memory.GameSubScreen = "Points1";
		Assert.Contains("Label \"DoorSlammers\" [Name]", Run(commands, "frames 600", "screen"));
		Assert.Equal(120u, MainMenu.BracketPoints["racer"]);
	}
}
