// Stand-in for Unity's WWW: a real HTTP GET through WebClient (which honours the proxy); the text is empty on error.
using System.Net;

namespace UnityEngine
{
	public sealed class WWW : System.IDisposable
	{
		public readonly string text = string.Empty;

		public WWW(string url)
		{
			try {
				text = new WebClient().DownloadString(url);
			} catch (WebException) {
			}
		}

		/// <summary>
		/// The request is done when the constructor returns, so nothing is left to free.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
