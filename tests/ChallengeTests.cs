using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class ChallengeTests {

	[Fact]
	public void LevelsMapToScenesAtTheirEdgesAndNewGameResets () {
		ChallengeScript challenge = new ChallengeScript ();
		challenge.newGame ();
		string[] scenes = new string[16];
		for (int i = 0; i < scenes.Length; i++) {
			scenes[i] = challenge.nextLevel ();
		}
		Assert.Equal (new[] { "Easy", "Medium", "Medium", "Hard", "Hard", "Impossible" }, new[] { scenes[4], scenes[5], scenes[9], scenes[10], scenes[14], scenes[15] });

		challenge.challenge = false;
		challenge.setScore (10);
		challenge.setActualTime (12);
		challenge.newGame ();
		Assert.True (challenge.challenge);
		Assert.Equal (0, challenge.level);
		Assert.Equal (0, challenge.getScore ());
		Assert.Equal (180f, challenge.getActualTime ());
	}
}
