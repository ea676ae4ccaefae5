using UnityEngine;
using Xunit;

// The stand-in's scene is static, as Unity's is, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CustomerTests {
	static int Flags() {
		int set = 0;
		foreach(bool flag in new[] { LoadLevel.Alicia, LoadLevel.Calista, LoadLevel.Bradley, LoadLevel.Daniel, LoadLevel.Fred, LoadLevel.Hina }) {
			set += flag ? 1 : 0;
		}
		return set;
	}

	[Fact]
	public void AwakeChoosesOneCustomerAndALaterAwakeKeepsIt() {
		Engine.Reset();
		LoadLevel.Alicia = LoadLevel.Calista = LoadLevel.Bradley = LoadLevel.Daniel = LoadLevel.Fred = LoadLevel.Hina = false;
		new GameObject("GM").AddComponent<LoadLevel>();
		Engine.Frame();
		Assert.Equal(1, Flags());
		bool[] chosen = { LoadLevel.Alicia, LoadLevel.Calista, LoadLevel.Bradley, LoadLevel.Daniel, LoadLevel.Fred, LoadLevel.Hina };
		for(int i = 0; i < 20; i++) {
			new GameObject("again").AddComponent<LoadLevel>();
			Engine.Frame();
		}
		Assert.Equal(chosen, new[] { LoadLevel.Alicia, LoadLevel.Calista, LoadLevel.Bradley, LoadLevel.Daniel, LoadLevel.Fred, LoadLevel.Hina });
	}
}
