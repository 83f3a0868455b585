// Stand-in for the Pulse server's authorize service, a sign-in service that can't be had here.
// Usage: mono PulseServer.exe <url prefix> <admin user name> <admin password>
// e.g.   mono PulseServer.exe http://127.0.0.1:8089/Pulse/ admin secret
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;

namespace TELTATRO.PulseServer
{
	public static class Program
	{
		/// <summary>
		/// Answers a POST to services/public/access/authorize below the prefix: 200 with a new
		/// token for the admin credentials, 401 for others; any other path gives 404.
		/// </summary>
		public static void Main(string[] args)
		{
			string authorizePath = new Uri(args[0]).AbsolutePath + "services/public/access/authorize";
			JavaScriptSerializer json = new JavaScriptSerializer();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(args[0]);
			listener.Start();
			Console.WriteLine("Pulse stand-in listening on " + args[0]);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				HttpListenerResponse response = context.Response;
				if (context.Request.HttpMethod == "POST" && string.Equals(context.Request.Url.AbsolutePath, authorizePath, StringComparison.OrdinalIgnoreCase))
				{
					string body = new StreamReader(context.Request.InputStream).ReadToEnd();
					Dictionary<string, object> request = json.Deserialize<Dictionary<string, object>>(body);
					if (args[1].Equals(request["UserName"]) && args[2].Equals(request["Password"]))
					{
						Dictionary<string, string> answer = new Dictionary<string, string>();
						answer["Value"] = Guid.NewGuid().ToString();
						using (StreamWriter writer = new StreamWriter(response.OutputStream))
						{
							response.ContentType = "application/json";
							writer.Write(json.Serialize(answer));
						}
					}
					else
					{
						response.StatusCode = 401;
					}
				}
				else
				{
					response.StatusCode = 404;
				}
				response.Close();
			}
		}
	}
}
