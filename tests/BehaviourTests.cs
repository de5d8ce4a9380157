/*
 * Runs four behaviours through MonoBehaviour.RunFrame and MessengerTouch.Broadcast. Each is
 * checked by its private strTest field, the GL segments of a frame or the texture on its renderer.
 * TempDataPath supplies a fresh save folder and target for each test. The photo-loop test also
 * repoints two static server addresses, which Dispose puts back. Each test destroys its GameObject
 * so its behaviours take no part in later frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;

/// <summary>
/// The four scripts, run through the stand-in's frames as Unity runs them.
/// </summary>
public class BehaviourTests : TempDataPath
{
	const float Step = 0.1f;
	/// <summary>
	/// Read when xUnit builds the instance for a test, before the test changes them.
	/// </summary>
	readonly string cdnPic = MyISARUnity.cdn_pic;
	readonly string reserveServer = MyISARUnity.reserveResourcesServerURL;

	public override void Dispose()
	{
		MyISARUnity.cdn_pic = cdnPic;
		MyISARUnity.reserveResourcesServerURL = reserveServer;
		base.Dispose();
	}

	static string StrTest(MonoBehaviour behaviour)
	{
		return (string)behaviour.GetType().GetField("strTest", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(behaviour);
	}

	[Fact]
	public void TouchEventListenerHearsOnlyGesturesOnItsGameObject()
	{
		GameObject cube = new GameObject("cube"), other = new GameObject("other");
		TouchEventListener listener = cube.AddComponent<TouchEventListener>();
		// Runs Start of the new behaviour before any gesture is sent.
		MonoBehaviour.RunFrame(Step);

		MessengerTouch.Broadcast("Event_Click", cube, cube);
		Assert.Equal("click", StrTest(listener));
		// A drag on another GameObject leaves the click in place, so only the cube's gestures
		// count.
		MessengerTouch.Broadcast("Event_Drag", other, other);
		Assert.Equal("click", StrTest(listener));
		MessengerTouch.Broadcast("Event_Scale", cube, cube);
		Assert.Equal("scale", StrTest(listener));
		MessengerTouch.Broadcast("Event_Rotate", cube, cube);
		Assert.Equal("rotate", StrTest(listener));

		listener.SetISARClickListener(false);
		MessengerTouch.Broadcast("Event_Click", cube, cube);
		Assert.Equal("rotate", StrTest(listener));
		UnityEngine.Object.Destroy(cube);
	}

	[Fact]
	public void FullScreenTouchEventHearsGesturesOnAnyGameObject()
	{
		GameObject screen = new GameObject("screen"), cube = new GameObject("cube");
		FullScreenTouchEvent fullScreen = screen.AddComponent<FullScreenTouchEvent>();
		MonoBehaviour.RunFrame(Step);

		MessengerTouch.Broadcast("Event_Scale", cube, cube);
		Assert.Equal("scale", StrTest(fullScreen));
		MessengerTouch.Broadcast("Event_Rotate", cube, cube);
		Assert.Equal("rotate", StrTest(fullScreen));

		// With double click off, a double click leaves "rotate", while other gestures such as the
		// long click still record.
		fullScreen.SetISARFullScreenDoubleClickListener(false);
		MessengerTouch.Broadcast("Event_DoubleClick", cube, cube);
		Assert.Equal("rotate", StrTest(fullScreen));
		MessengerTouch.Broadcast("Event_LongClick", cube, cube);
		Assert.Equal("longClick", StrTest(fullScreen));
		UnityEngine.Object.Destroy(screen);
	}

	/// <summary>
	/// Each of the 40 two-point segments must lie 200 pixels, to two decimals, from (0, centreY)
	/// once x is scaled by 1080 and y by 1920; for example (200/1080, 560/1920) lies on the circle
	/// centred at y 560.
	/// </summary>
	static void AssertCircle(List<Vector3[]> segments, float centreY)
	{
		Assert.Equal(40, segments.Count);
		foreach (Vector3[] segment in segments)
		{
			Assert.Equal(2, segment.Length);
			foreach (Vector3 v in segment)
				Assert.Equal(200, Math.Sqrt(Math.Pow(v.x * Screen.width, 2) + Math.Pow(v.y * Screen.height - centreY, 2)), 2);
		}
	}

	[Fact]
	public void GLDrawUtilsDrawsStartsCircleOnceAndUpdatesEveryFrame()
	{
		GameObject circle = new GameObject("circle");
		circle.AddComponent<GLDrawUtils>();

		MonoBehaviour.RunFrame(Step);
		// RunFrame calls Start before Update, so the first frame holds 80 segments with the y 0
		// circle first; the second frame holds only the y 560 one.
		Assert.Equal(80, GL.drawn.Count);
		AssertCircle(GL.drawn.GetRange(0, 40), 0);
		AssertCircle(GL.drawn.GetRange(40, 40), 560);

		MonoBehaviour.RunFrame(Step);
		AssertCircle(GL.drawn, 560);
		UnityEngine.Object.Destroy(circle);
	}

	/// <summary>
	/// Runs a photo loop for twenty simulated seconds and gives each image it shows in turn.
	/// </summary>
	List<string> PhotoLoopShows(ImageLoopType loopType)
	{
		GameObject cube = new GameObject("cube");
		Renderer renderer = cube.AddComponent<Renderer>();
		PhotoLoopBehaviour photoLoop = cube.AddComponent<PhotoLoopBehaviour>();
		// p0_png has no file in the cache or in either server folder, and no expected list holds
		// it.
		photoLoop.mPhotoArray = new string[] { "p0_png", "p1_png", "p2_png" };
		photoLoop.widgetTexture = new Texture2D(1, 1);
		photoLoop.mImageLoopType = loopType;
		photoLoop.prepearPlay = true;

		List<string> shown = new List<string>();
		Texture last = null;
		for (int frame = 0; frame < 200; frame++)
		{
			MonoBehaviour.RunFrame(Step);
			Texture texture = renderer.material.mainTexture;
			if (texture != last)
			{
				// Other textures hold their file's text, so p1 shows as "p1".
				shown.Add(texture == photoLoop.widgetTexture ? "widget" : Encoding.ASCII.GetString(((Texture2D)texture).EncodeToPNG()));
				last = texture;
			}
		}
		UnityEngine.Object.Destroy(cube);
		return shown;
	}

	[Fact]
	public void PhotoLoopShowsCachedAndBackupImagesInLoopOrder()
	{
		// p1 is cached; p2 is not, and its CDN address fails, so it comes from the backup server.
		File.WriteAllText(MyISARUnity.ResourcesSaveFolderPath("png") + "/p1_png.png", "p1");
		// The cdn folder is never created, so each read there fails.
		MyISARUnity.cdn_pic = "file://" + dataPath + "/cdn/MD5.FORMAT?size=SIZE";
		MyISARUnity.reserveResourcesServerURL = "file://" + dataPath + "/backup";
		Directory.CreateDirectory(dataPath + "/backup/media01");
		// Named with the -240 suffix that the arImageSize of "240" gives backup images.
		File.WriteAllText(dataPath + "/backup/media01/p2_png-240.png", "p2");

		Assert.Equal(new[] { "p1", "p2", "widget", "p1", "p2", "widget" }, PhotoLoopShows(ImageLoopType.LOOP).GetRange(0, 6));
		Assert.Equal(new[] { "p1", "p2", "widget" }, PhotoLoopShows(ImageLoopType.ONCE));
		Assert.Equal(new[] { "p1", "p2", "p1", "widget", "p1", "p2" }, PhotoLoopShows(ImageLoopType.PINGPONG).GetRange(0, 6));
	}
}
