// Stand-in for the game's registration server, which is not rebuilt: it answers each request with
// its own query string, and with an error status when the query has no cm.
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
namespace stubs
{
	public static class RegistServer
	{
		public static void Start(string url)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(new Uri(url).GetLeftPart(UriPartial.Authority) + "/");
			listener.Start();
			Task.Run(() =>
			{
				while (true)
				{
					HttpListenerContext context = listener.GetContext();
					if (context.Request.QueryString["cm"] == null)
					{
						context.Response.StatusCode = 400;
					}
					context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(Uri.UnescapeDataString(context.Request.Url.Query.TrimStart('?'))));
					context.Response.Close();
				}
			});
		}
	}
}
