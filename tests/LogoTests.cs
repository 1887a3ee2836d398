using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LogoTests {

	/// <summary>
	/// Every pose slides at 5 units a second and ends where it reaches its end point, the start
	/// reflected through the origin, and not before.
	/// </summary>
	[Fact]
	public void EveryPoseEndsOnlyWhenTheLogoReachesItsEndPoint() {
		HashSet<int> poses = new HashSet<int>();
		for (int semente = 0; poses.Count < 8; semente++) {
			Unity.CenaVazia();
			Random.InitState(semente);
			RalnebexLogo logo = new GameObject("Logo").AddComponent<RalnebexLogo>();
			Unity.Frames(1);
			poses.Add(logo.RandomNumber);
			Vector3 primeiro = logo.transform.localPosition;
			Assert.False(logo.AcabouAnimacao);

			Vector3 anterior = primeiro;
			int frames = 1;
			while (!logo.AcabouAnimacao) {
				anterior = logo.transform.localPosition;
				Unity.Frames(1);
				frames++;
				Assert.True(frames < 200);
			}
			Vector3 fim = logo.transform.localPosition;
			Unity.Frames(1);
			Assert.True(logo.transform.localPosition == fim);
			Assert.True(anterior != fim);
			Assert.Equal(0.1f, (primeiro - new Vector3(-fim.x, -fim.y, fim.z)).magnitude, 3);
		}
	}
}
