// Replacement of the framework's settings and HTTP client. The settings come from environment
// variables; Http sends real requests.
using System;
using System.IO;
using System.Net.Http;
namespace bririlin.common.cfg
{
	public static class Config
	{
		public static bool REGIST_ENABLE = Environment.GetEnvironmentVariable("REGIST_ENABLE") != "0";
		public static string URL_REGIST = Environment.GetEnvironmentVariable("URL_REGIST") ?? "http://127.0.0.1:18110/regist?app=main";
		public static string SAVE_DIR = Environment.GetEnvironmentVariable("SAVE_DIR") ?? Path.Combine(AppContext.BaseDirectory, "save");
	}
}
namespace bririlin.unity.io
{
	public static class Http
	{
		private static HttpClient client_ = new HttpClient();
		private static string errorText_;
		public static string GetErrorText()
		{
			return errorText_;
		}
		/// <summary>
		/// Gives the response body, or an empty one when the request fails; a server's error status
		/// is kept for GetErrorText.
		/// </summary>
		public static byte[] Connect(string url, byte[] post, bool flag)
		{
			errorText_ = null;
			try
			{
				HttpResponseMessage res = (post == null ? client_.GetAsync(url) : client_.PostAsync(url, new ByteArrayContent(post))).Result;
				if (!res.IsSuccessStatusCode)
				{
					errorText_ = (int)res.StatusCode + " " + res.ReasonPhrase;
					return new byte[0];
				}
				return res.Content.ReadAsByteArrayAsync().Result;
			}
			catch (AggregateException)
			{
				return new byte[0];
			}
		}
	}
}
