/*
 * Checks that the licence wrapper reads typed values from XML attributes and falls back to
 * defaults when they are missing. It also starts the authorize server as a separate mono process
 * on a free local port and requests tokens from it. The right credentials must give a non-empty
 * token, and a wrong password a 401.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using Xunit;

namespace TELTATRO.LiveHelpCommonKit.Tests
{
	public class PulseTests
	{
		/// <summary>
		/// The test's own setting: the stand-in Pulse server listens on this machine only.
		/// </summary>
		private static readonly string smHost = "127.0.0.1";

		[Fact]
		public void LicenceViewReadsAttributesAndDefaultsMissingOnes()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<Licence InTrial=\"true\" TrialStatus=\"false\" TrialRemaining=\"12\" SubscriptionExpirationDate=\"2027-03-31\" AllowedInternalUsers=\"5\" CurrentExternalUsers=\"40\" IsEnterprise=\"True\" />");
			PulseConfigurationWrapper licence = new PulseConfigurationWrapper(doc);
			Assert.True(licence.IsInTrial);
			Assert.False(licence.TrialStatus);
			Assert.Equal(12, licence.TrialRemaining);
			Assert.Equal(new DateTime(2027, 3, 31), licence.SubscriptionExpirationDate);
			Assert.Equal(5, licence.AllowedInternalUsers);
			Assert.Equal(40, licence.CurrentExternalUsers);
			Assert.True(licence.IsEnterprise);
			Assert.False(licence.IsSubscriptionType);

			// The same document is reloaded under the existing wrapper, so the test expects each
			// property to read the document when asked, not values copied at construction.
			doc.LoadXml("<Licence />");
			// A missing TrialStatus defaults to true, unlike the other flags.
			Assert.True(licence.TrialStatus);
			Assert.False(licence.IsInTrial);
			Assert.False(licence.ActivationStatus);
			Assert.Equal(0, licence.AllowedExternalUsers);
			Assert.Equal(DateTime.MinValue, licence.SubscriptionExpirationDate);
		}

		[Fact]
		public void AccessTokenComesFromTheServerAndAWrongPasswordThrows401()
		{
			// Binding port 0 lets the system pick a free port; the probe is stopped so the server
			// process can take that port.
			TcpListener probe = new TcpListener(IPAddress.Parse(smHost), 0);
			probe.Start();
			string url = string.Format("http://{0}:{1}/Pulse/", smHost, ((IPEndPoint)probe.LocalEndpoint).Port);
			probe.Stop();
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PulseServer.exe");
			ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} admin secret", exe, url));
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			using (Process server = Process.Start(start))
			{
				try
				{
					// The server prints one line after its listener starts, so reading it keeps
					// the requests from racing the startup.
					server.StandardOutput.ReadLine();
					Assert.NotEmpty(PulseTokenRequest.GetAccessToken(url, "admin", "secret", "tests"));
					// The server answers the wrong password with 401, and the request surfaces
					// that as a WebException carrying the response.
					WebException e = Assert.Throws<WebException>(() => PulseTokenRequest.GetAccessToken(url, "admin", "wrong", "tests"));
					Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)e.Response).StatusCode);
				}
				finally
				{
					// The server loops forever, so it is killed even when an assertion fails.
					server.Kill();
				}
			}
		}
	}
}
