// Stands in for the engine's UnityEngine.WWW: no network. A file:// URL is read from the disk; any other
// URL finishes at once with an error.
using System;
using System.IO;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction
	{
		public WWW(string url)
		{
			Uri uri;
			if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile)
			{
				try
				{
					bytes = File.ReadAllBytes(uri.LocalPath);
				}
				catch (IOException e)
				{
					error = e.Message;
				}
				catch (UnauthorizedAccessException e)
				{
					error = e.Message;
				}
			}
			else
			{
				error = "Cannot connect to destination host";
			}
			if (bytes == null)
			{
				bytes = new byte[0];
			}
		}

		public byte[] bytes { get; private set; }
		public string error { get; private set; }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		public bool isDone { get { return true; } }

		public override bool keepWaiting { get { return false; } }
	}
}
