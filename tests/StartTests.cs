using UnityEngine;
using Xunit;

public class StartTests : Play
{
	[Fact]
	public void OpenShowsHomeThenBoard()
	{
		Assert.Contains("camera 0 40", Run("wait 1", "show"));
		Run("click 540 896", "wait 80");
		Assert.Contains("camera 0 0", Run("show"));
		Assert.Equal(49, GameObject.FindGameObjectsWithTag("Letter").Length);
	}
}
