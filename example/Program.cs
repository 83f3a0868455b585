/*
 * Prints the display text of every CommentStatus and EmailNotification value, then loads the
 * profile XML named by args[0] into a UserProfile and prints each column of the first row of its
 * data table. It then wraps the licence XML named by args[1] and prints every public property of
 * the wrapper by reflection. With all five arguments given, it finally asks the server at args[2]
 * for an access token using args[3] and args[4].
 */
using System;
using System.Data;
using System.Xml;
using TELTATRO.LiveHelpCommonKit;

namespace TELTATRO.LiveHelpExample
{
	/// <summary>
	/// Usage: LiveHelpExample.exe profile.xml licence.xml [pulseServerUrl adminUsername adminPassword]
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			foreach (CommentStatus status in Enum.GetValues(typeof(CommentStatus)))
			{
				Console.WriteLine("{0}: {1}", status, Comment.GetStatusName(status));
			}
			foreach (EmailNotification notification in Enum.GetValues(typeof(EmailNotification)))
			{
				Console.WriteLine("{0}: {1}", notification, EmailNotifications.GetNotificationDescription(notification));
			}

			XmlDocument profileDoc = new XmlDocument();
			profileDoc.Load(args[0]);
			// args[2] serves both as the profile's server and as the token server; with fewer than
			// three arguments the profile gets "local".
			UserProfile profile = new UserProfile(args.Length > 2 ? args[2] : "local");
			profile.Load(profileDoc);
			DataTable table = profile.GetDataTable();
			foreach (DataColumn column in table.Columns)
			{
				Console.WriteLine("Profile {0}: {1}", column.ColumnName, table.Rows[0][column]);
			}

			XmlDocument licenceDoc = new XmlDocument();
			licenceDoc.Load(args[1]);
			PulseConfigurationWrapper licence = new PulseConfigurationWrapper(licenceDoc);
			foreach (var property in typeof(PulseConfigurationWrapper).GetProperties())
			{
				Console.WriteLine("Licence {0}: {1}", property.Name, property.GetValue(licence));
			}

			// Three or four arguments still set the profile's server, but no token is requested.
			if (args.Length > 4)
			{
				Console.WriteLine("Access token: " + PulseTokenRequest.GetAccessToken(args[2], args[3], args[4], "LiveHelpExample"));
			}
		}
	}
}
