/*
 * Obtains an access token by POSTing JSON credentials to a fixed authorize path under the server
 * URL and returning the Value field of the JSON reply. Post does the exchange for any payload:
 * JavaScriptSerializer writes the object, WebClient.UploadString sends it, and the reply is read
 * back into T with the response headers returned.
 */
using System;
using System.Web;
using System.Web.Script.Serialization;
using System.Net;
using TELTATRO.CoreKit;

namespace TELTATRO.LiveHelpCommonKit
{
	public class PulseTokenRequest
	{
		public static string GetAccessToken(string pulseServerUrl, string adminUsername, string adminPassword, string createdBy)
		{
			AccessTokenRequest request = new AccessTokenRequest();
			request.UserName = adminUsername;
			request.Password = adminPassword;
			request.For = createdBy;
			// Provider, ClientKey and ClientVersion stay null and are still serialized.
			request.TokenRequirement = "none";
			AccessTokenResponse response;
			Url url = new Url(pulseServerUrl, "/services/public/access/authorize");
			Post(url.ToString(), request, out response);
			return response.Value;
		}

		public class AccessTokenRequest
		{
			public string UserName;
			public string Password;
			public string Provider;
			public string TokenRequirement;
			public string ClientKey;
			public string ClientVersion;
			public string For;
		}

		public class AccessTokenResponse
		{
			public string Value;
		}

		public static WebHeaderCollection Post<T>(string resourceUrl, object o, out T result)
		{
			WebClient client = new WebClient();
			client.Headers["Content-Type"] = "application/json";
			var json = new JavaScriptSerializer();
			string resp = client.UploadString(resourceUrl, json.Serialize(o));
			result = json.Deserialize<T>(resp);
			return client.ResponseHeaders;
		}
	}
}
