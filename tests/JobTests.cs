// One short test a job (../shared/JOBS.md), through player/'s levels and typed commands.
using UnityEngine;
using Xunit;

public class JobTests {
	[Fact]
	public void J01_SplashFadesPlaysAndOpensTitle () {
		Play.New(0);
		string said = Play.Run("wait 4");
		Assert.Contains("Audio/bgm_vitamin", said);
		Assert.Equal(0, Application.loadedLevel);
		Play.Run("wait 4");
		Assert.Equal(1, Application.loadedLevel);
	}
}
