/*
 * Gives each test a fresh temporary save folder, image size "240", an ISARDerivedBehaviour and the
 * target "target", and deletes the folder afterwards. The tests then pin down MyISARUnity: how a
 * resource key becomes a CDN or backup-server address and a cached file name, and how a URL maps
 * to a local path. They also cover per-target animation caching, file writes, sounds sharing one
 * AudioSource, and the list of Java objects keyed by URL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// MyISARUnity and MessengerTouch keep static state, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Points saveDataPath at a new temporary folder and names the target, as the app does once a
/// target is recognised.
/// </summary>
public abstract class TempDataPath : IDisposable
{
	/// <summary>
	/// A random name per instance, and xUnit builds one instance per test, so no two tests share
	/// files.
	/// </summary>
	protected readonly string dataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	protected TempDataPath()
	{
		Directory.CreateDirectory(dataPath);
		MyISARUnity.saveDataPath = dataPath;
		MyISARUnity.arImageSize = "240";
		new GameObject("isar").AddComponent<ISARDerivedBehaviour>();
		// The tests expect this to put cached files under dataPath/Resources/target.
		MyISARUnity.SetTargetName("target");
	}

	public virtual void Dispose()
	{
		Directory.Delete(dataPath, true);
	}
}

public class MyISARUnityTests : TempDataPath
{
	/// <summary>
	/// The CDN address expected for key abc_png at image size 240: resized to width 240 and
	/// converted to png.
	/// </summary>
	const string CdnImage = "https://cdn-files.example/abc_png.png?x-oss-process=image/resize,w_240,limit_1,format,png";

	[Fact]
	public void ResourceByKeyIsTheCachedFileUnderEitherNameElseTheCdnAddress()
	{
		string folder = dataPath + "/Resources/target";
		Assert.Equal(CdnImage, MyISARUnity.ResourceURLLocal("abc_png"));
		// A key without an underscore suffix gets no extension or query.
		Assert.Equal("https://cdn-files.example/abc", MyISARUnity.ResourceURLLocal("abc"));

		// Only the sized backup name exists here, so it is used; once the plain name also exists,
		// that one is preferred.
		File.WriteAllText(folder + "/abc_png-240.png", "sized");
		Assert.Equal("file://" + folder + "/abc_png-240.png", MyISARUnity.ResourceURLLocal("abc_png"));
		File.WriteAllText(folder + "/abc_png.png", "cdn");
		Assert.Equal("file://" + folder + "/abc_png.png", MyISARUnity.ResourceURLLocal("abc_png"));

		// The file name follows the address: a CDN address saves as key.png, a backup one as
		// key-240.png.
		Assert.Equal(folder + "/abc_png.png", MyISARUnity.GetResourceSavePath("abc_png", CdnImage));
		Assert.Equal(folder + "/abc_png-240.png",
			MyISARUnity.GetResourceSavePath("abc_png", "https://reserve-server.example/media01/abc_png-240.png"));
	}

	[Fact]
	public void AddressesOnTheCdnAndOnTheBackupServer()
	{
		// The part after the underscore picks the extension: png adds the resize query, mp4 adds
		// nothing, and zip becomes -androidv5.unity3d. On the backup server, images take -240 and
		// other types take -full.
		Assert.Equal(CdnImage, MyISARUnity.GetResourceURLWithMD5("abc_png"));
		Assert.Equal("https://cdn-files.example/abc_mp4.mp4", MyISARUnity.GetResourceURLWithMD5("abc_mp4"));
		Assert.Equal("https://cdn-files.example/abc_zip-androidv5.unity3d", MyISARUnity.GetResourceURLWithMD5("abc_zip"));
		Assert.Equal("https://reserve-server.example/media01/abc_png-240.png", MyISARUnity.GetResourceURLWithMD5("abc_png", false));
		Assert.Equal("https://reserve-server.example/media01/abc_mp4-full.mp4", MyISARUnity.GetResourceURLWithMD5("abc_mp4", false));
		Assert.Equal("https://reserve-server.example/media01/abc_zip-androidv5.unity3d", MyISARUnity.GetResourceURLWithMD5("abc_zip", false));
		Assert.Equal("https://reserve-server.example/media01/abc-full", MyISARUnity.GetResourceURLWithMD5("abc", false));

		// After "full" and then null, the expected jpg addresses carry no size: a format query on
		// the CDN and -full on the backup server.
		MyISARUnity.ResolvingThemeARImageSize("full");
		MyISARUnity.ResolvingThemeARImageSize(null);
		Assert.Equal("https://cdn-files.example/abc_jpg.jpg?x-oss-process=image/format,png", MyISARUnity.GetResourceURLWithMD5("abc_jpg"));
		Assert.Equal("https://reserve-server.example/media01/abc_jpg-full.jpg", MyISARUnity.GetResourceURLWithMD5("abc_jpg", false));
	}

	[Fact]
	public void ResourceByUrlIsLocalWhenCachedElseTheUrl()
	{
		string url = "https://h.example/media/song.mp3?v=2";
		string path = MyISARUnity.ResourceLocalPathWithURL(url);
		string bare = MyISARUnity.ResourceLocalPathWithURLNoPathExtension(url);
		// The plain path is the other one without its extension, so path equals bare + ".mp3".
		Assert.Equal(bare + ".mp3", path);
		Assert.Equal(url, MyISARUnity.ResourceURLLocalOrRemote(url));
		Assert.Equal(url, MyISARUnity.ResourceURLLocalOrRemoteUnity(url));
		Assert.Equal(url, MyISARUnity.ResourceURLLocalOrRemoteNoPathExtension(url));

		File.WriteAllText(path, "song");
		File.WriteAllText(bare, "song");
		Assert.Equal(path, MyISARUnity.ResourceURLLocalOrRemote(url));
		Assert.Equal("file://" + path, MyISARUnity.ResourceURLLocalOrRemoteUnity(url));
		Assert.Equal("file://" + path, MyISARUnity.ResourceLocalPathWithURLUnity(url));
		Assert.Equal(bare, MyISARUnity.ResourceURLLocalOrRemoteNoPathExtension(url));

		// The query's format wins over the name's extension; a last segment with no dot gives null
		// even though "v1.2" has one.
		Assert.Equal("png", MyISARUnity.ISARGetpathExtension("https://cdn-files.example/abc_jpg.jpg?x-oss-process=image/format,png"));
		Assert.Null(MyISARUnity.ISARGetpathExtension("https://h.example/v1.2/item?id=12345678"));
		Assert.True(MyISARUnity.URLIsRemote(url));
		Assert.False(MyISARUnity.URLIsRemote("file://" + path));
	}

	[Fact]
	public void AssetBundleNamesComeFromTheBundleUrl()
	{
		string url = "https://cdn-files.example/bundles/abc-240-androidv2.unity3d";
		// The name is the bundle file name before its first hyphen; the theme image name adds
		// "RESOURCE" in front.
		Assert.Equal("abc", MyISARUnity.ResourceNameInAssetBundleWithURL(url));
		Assert.Equal("RESOURCEabc", MyISARUnity.ThemeImageResourceNameInAssetBundleWithURL(url));
	}

	[Fact]
	public void AnimationInformationIsCachedPerTarget()
	{
		Assert.Null(MyISARUnity.ReadAnimationInformationFromCache());
		MyISARUnity.WriteAnimationInformationToCache("{\"widgets\":[]}");
		Assert.Equal("{\"widgets\":[]}", MyISARUnity.ReadAnimationInformationFromCache());

		// Switching target hides the cached information and moves the folder.
		MyISARUnity.SetTargetName("other");
		Assert.Null(MyISARUnity.ReadAnimationInformationFromCache());
		Assert.Equal(dataPath + "/Resources/other", MyISARUnity.ResourcesSaveFolderPath("png"));
	}

	[Fact]
	public void TextureAndDataAreWrittenAndNullWritesNothing()
	{
		byte[] image = { 137, 80, 78, 71, 1, 2, 3 };
		File.WriteAllBytes(dataPath + "/image.png", image);
		// WWW's texture keeps the file's bytes, which must be written back unchanged.
		MyISARUnity.WriteTextureToFile(new WWW("file://" + dataPath + "/image.png").texture, dataPath + "/copy.png");
		Assert.Equal(image, File.ReadAllBytes(dataPath + "/copy.png"));

		// Neither a null texture nor null data creates a file.
		MyISARUnity.WriteTextureToFile(null, dataPath + "/none.png");
		MyISARUnity.WriteDataToFile(dataPath + "/none.png", null);
		Assert.False(File.Exists(dataPath + "/none.png"));
	}

	[Fact]
	public void SoundsTakeTurnsOnTheOneAudioSource()
	{
		AudioSource source = new GameObject("sound").AddComponent<AudioSource>();
		AudioClip defaultClip = new AudioClip(), recognitionClip = new AudioClip(), customClip = new AudioClip();
		// The first clip plays as the default sound and the second as the recognition sound.
		MyISARUnity.setAudioSource(source, new List<AudioClip> { defaultClip, recognitionClip });

		MyISARUnity.PlayDefaultSound();
		Assert.Same(defaultClip, source.clip);
		MyISARUnity.PlayRecognitionSound();
		Assert.Same(recognitionClip, source.clip);
		MyISARUnity.PlayCustomAudio(customClip);
		Assert.Same(customClip, source.clip);
		Assert.True(source.isPlaying);
		// Stopping clears the clip as well as stopping playback.
		MyISARUnity.StopCustomAudio();
		Assert.Null(source.clip);
		Assert.False(source.isPlaying);
	}

	[Fact]
	public void MusicObjectsAreFoundAndRemovedByUrl()
	{
		AndroidJavaObject first = new AndroidJavaObject("MusicPlayer"), second = new AndroidJavaObject("MusicPlayer");
		// The list is static and may hold entries from other tests.
		MyISARUnity.javaObjectList.Clear();
		MyISARUnity.AddJavaObjectToList(new Dictionary<string, AndroidJavaObject> { { "a.mp3", first } });
		MyISARUnity.AddJavaObjectToList(new Dictionary<string, AndroidJavaObject> { { "b.mp3", second } });
		Assert.Same(second, MyISARUnity.GetObjectWithURL("b.mp3"));
		// An unknown URL gives null.
		Assert.Null(MyISARUnity.GetObjectWithURL("c.mp3"));

		MyISARUnity.RemoveObjectWithURL("b.mp3");
		Assert.Null(MyISARUnity.GetObjectWithURL("b.mp3"));
		Assert.Same(first, MyISARUnity.GetObjectWithURL("a.mp3"));

		MyISARUnity.RemoveAllJavaObject();
		Assert.Empty(MyISARUnity.javaObjectList);
	}
}
