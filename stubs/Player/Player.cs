// A stand-in for the engine's player: builds scene 0 (an object with an AudioSource and a
// TestScript, its art and sounds blank placeholders in place of the editor's) and runs it on the
// stand-in engine's frame loop, printing with each frame's time the resolutions set, the sounds
// started, the textures drawn whenever they differ from the frame before, and the level asked for.
using System;
using System.Linq;
using UnityEngine;

public static class Player {

	public static TestScript BuildScene0 () {
		var scene = new GameObject();
		scene.AddComponent<AudioSource>();
		var script = scene.AddComponent<TestScript>();
		script.digitSevenTexs = Enumerable.Range(0, 10).Select(i => new Texture2D { name = "digit" + i }).ToArray();
		script.digitSegmentsTexs = Enumerable.Range(0, 7).Select(i => new Texture2D { name = "segment" + i }).ToArray();
		script.blackTexture = new Texture2D { name = "black" };
		script.mpactTexture = new Texture2D { name = "label" };
		script.blimSound = new AudioClip { name = "blimSound", length = 0.1f };
		script.digitalLoopSound = new AudioClip { name = "digitalLoopSound", length = 0.1f };
		script.digitalLoopSound2 = new AudioClip { name = "digitalLoopSound2", length = 0.1f };
		script.moveSound = new AudioClip { name = "moveSound", length = 0.1f };
		return script;
	}

	static void Main () {
		string drawn = "";
		Engine.Run(BuildScene0(), line => Console.WriteLine($"{Time.time,7:F3} {line}"), () => {
			string now = string.Join(" ", Engine.Drawn.Select(texture => texture.name));
			if (now != drawn) Console.WriteLine($"{Time.time,7:F3} drawn: {now}");
			drawn = now;
		});
	}
}
