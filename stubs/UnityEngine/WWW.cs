// Stand-in for the Unity engine, not the engine: WWW reads file:// addresses from disk and
// fetches http(s):// ones with HttpClient.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		private static readonly HttpClient client = new HttpClient();
		private readonly Task<byte[]> download;

		public WWW(string url)
		{
			try
			{
				if (url.StartsWith("file://"))
					download = Task.FromResult(File.ReadAllBytes(new Uri(url).LocalPath));
				else
					download = client.GetByteArrayAsync(url);
			}
			catch (Exception e)
			{
				download = Task.FromException<byte[]>(e);
			}
		}

		internal bool isDone
		{
			get { return download.IsCompleted; }
		}

		/// <summary>
		/// Null once the bytes came, else the reason they did not; waits for the download.
		/// </summary>
		public string error
		{
			get
			{
				try
				{
					download.Wait();
					return null;
				}
				catch (AggregateException e)
				{
					return e.InnerException.Message;
				}
			}
		}

		/// <summary>
		/// A new texture of the downloaded bytes, or null when the download failed.
		/// </summary>
		public Texture2D texture
		{
			get { return error == null ? new Texture2D(download.Result) : null; }
		}

		public void Dispose()
		{
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// The stand-in holds no assets, so there is nothing to unload.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}
	}
}
