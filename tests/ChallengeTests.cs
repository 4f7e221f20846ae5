/*
 * Runs ChallengeScript directly, outside the engine. It checks which scene nextLevel names just
 * below and just above levels 5, 10 and 15. It also checks that newGame restores challenge mode,
 * level 1, score 0 and 180 seconds. Tests across the assembly run one at a time because the
 * engine's state is static and shared.
 */
using System.Linq;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class ChallengeTests {

	[Fact]
	public void LevelsMapToScenesAtTheirEdgesAndNewGameResets () {
		ChallengeScript challenge = new ChallengeScript ();
		string[] scenes = new[] { 5, 6, 10, 11, 15, 16 }.Select (level => {
			challenge.level = level - 1;
			return challenge.nextLevel ();
		}).ToArray ();
		Assert.Equal (new[] { "Easy", "Medium", "Medium", "Hard", "Hard", "Impossible" }, scenes);

		challenge.challenge = false;
		challenge.setScore (10);
		challenge.setActualTime (12);
		challenge.newGame ();
		Assert.True (challenge.challenge);
		Assert.Equal (1, challenge.level);
		Assert.Equal (0, challenge.getScore ());
		Assert.Equal (180f, challenge.getActualTime ());
	}
}
