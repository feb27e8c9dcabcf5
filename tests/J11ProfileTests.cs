// J11: the Profile screen draws the card, and its Points1 page reads the class points tables.
using System;
using System.IO;
using Host;
using Xunit;

public class J11ProfileTests : IDisposable
{
	public J11ProfileTests() => Player.FreshStatics();

	public void Dispose() => Player.FreshStatics();

	[Fact]
	public void ProfileDrawsTheCardAndReadsPoints()
	{
		StringWriter output = new StringWriter();
		Commands commands = Player.Start(output);
		Player.Register(commands, "racer@example.com", "racer");
		Player.BuyCar(commands);
		Memory.BracketPoints = 120;
		// As the missing hub button would.
		Memory.GameScreen = "Profile";
		Memory.GameSubScreen = "Points1";
		commands.Execute("frames 600");
		commands.Execute("screen");
		Assert.Contains("Label \"DoorSlammers\" [Name]", output.ToString());
		Assert.Equal(120u, MainMenu.BracketPoints["racer"]);
	}
}
