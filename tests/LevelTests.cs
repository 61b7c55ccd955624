using UnityEngine;
using Xunit;

// The game's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
	[Fact]
	public void QuietoKeepsItsObjectAtTheOrigin()
	{
		Scene scene = new Scene();
		GameObject o = new GameObject("Quieto");
		o.AddComponent<quieto>();
		o.transform.position = new Vector3(3, 4, 5);
		scene.Step();
		Assert.Equal(Vector3.zero, o.transform.position);
	}
}
