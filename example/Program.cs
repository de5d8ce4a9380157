/*
 * Plays Unity's part for the scripts from the command line. It names the target from the first
 * argument and builds a cube whose photo loop cycles through the remaining keys, plus a
 * full-screen touch object and a circle drawer, then runs 50 frames. It prints the first frame's
 * GL segments in pixels and each change of the cube's texture. It then broadcasts seven gestures
 * on the cube and prints what each listener recorded. Last, it destroys the cube, which calls
 * OnDestroy on its behaviours.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part for the scripts, as Unity would: builds the scene, runs its frames and
/// sends it touches. Run as: dotnet run --project example -- TARGET KEY...
/// </summary>
public static class Program
{
	const float Step = 0.1f;
	const int Frames = 50;

	/// <summary>
	/// Reads a private instance field of the behaviour's own class by reflection.
	/// </summary>
	static object PrivateField(object behaviour, string name)
	{
		return behaviour.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(behaviour);
	}

	public static int Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.WriteLine("usage: dotnet run --project example -- TARGET KEY...   (a KEY is an MD5 key such as abc_png)");
			return 1;
		}

		// AddComponent runs Awake at once, so Instance is set before the target is named.
		new GameObject("ISAR").AddComponent<ISARDerivedBehaviour>();
		MyISARUnity.SetTargetName(args[0]);
		Console.WriteLine("cached images are looked up in " + MyISARUnity.ResourcesSaveFolderPath("png"));

		GameObject cube = new GameObject("cube");
		Renderer renderer = cube.AddComponent<Renderer>();
		TouchEventListener listener = cube.AddComponent<TouchEventListener>();
		PhotoLoopBehaviour photoLoop = cube.AddComponent<PhotoLoopBehaviour>();
		photoLoop.mPhotoArray = new string[args.Length - 1];
		// The keys are every argument after the target: args {T, a_png, b_png} give {a_png,
		// b_png}.
		Array.Copy(args, 1, photoLoop.mPhotoArray, 0, photoLoop.mPhotoArray.Length);
		photoLoop.widgetTexture = new Texture2D(1, 1);
		photoLoop.prepearPlay = true;
		FullScreenTouchEvent fullScreen = new GameObject("full screen").AddComponent<FullScreenTouchEvent>();
		new GameObject("circle").AddComponent<GLDrawUtils>();

		Texture shown = null;
		for (int frame = 1; frame <= Frames; frame++)
		{
			MonoBehaviour.RunFrame(Step);
			if (frame == 1)
			{
				Console.WriteLine("GLDrawUtils drew {0} segments in the first frame (in pixels):", GL.drawn.Count);
				foreach (Vector3[] segment in GL.drawn)
					Console.WriteLine("  ({0:0.0}, {1:0.0}) - ({2:0.0}, {3:0.0})", segment[0].x * Screen.width, segment[0].y * Screen.height,
						segment[1].x * Screen.width, segment[1].y * Screen.height);
			}
			// Textures are compared by reference, so each new texture counts as a change.
			if (renderer.material.mainTexture != shown)
			{
				shown = renderer.material.mainTexture;
				int index = (int)PrivateField(photoLoop, "imageIndex") % photoLoop.mPhotoArray.Length;
				// Frame 12 prints 1.2 s. The blank placeholder is tested first because its
				// EncodeToPNG gives null.
				Console.WriteLine("{0:0.0} s: the photo loop shows {1}", frame * Step, shown == photoLoop.widgetTexture
					? "widgetTexture (the blank placeholder)" : photoLoop.mPhotoArray[index] + ", " + ((Texture2D)shown).EncodeToPNG().Length + " bytes");
			}
		}

		string[] gestures = { "Event_Click", "Event_DoubleClick", "Event_LongClick", "Event_LongClickHold", "Event_Drag", "Event_Scale", "Event_Rotate" };
		foreach (string gesture in gestures)
		{
			MessengerTouch.Broadcast(gesture, cube, cube);
			Console.WriteLine("{0}: TouchEventListener holds \"{1}\", FullScreenTouchEvent holds \"{2}\"", gesture,
				PrivateField(listener, "strTest"), PrivateField(fullScreen, "strTest"));
		}

		UnityEngine.Object.Destroy(cube);
		Console.WriteLine("the cube is destroyed");
		return 0;
	}
}
