using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TeamsTests
{
	// Teams, started by the engine, reads the shipped Teams.xml and finds a team by ID.
	[Fact]
	public void FindsTeamsOfTheShippedDataById()
	{
		Engine.Reset();
		Teams teams = new GameObject("Teams").AddComponent<Teams>();
		teams.Team_xml = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Teams.xml")));
		Engine.Frame(0.02f);

		for (int id = 1; id <= 8; id++)
			Assert.Equal(13, teams.GetTeamByID(id + "").Count);
		Assert.Equal("Australia", teams.GetTeamByID("3")["Name"]);
		Assert.Equal("Tom Keane", teams.GetTeamByID("3")["P11"]);
		Assert.Null(teams.GetTeamByID("9"));
	}
}
