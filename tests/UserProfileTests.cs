/*
 * Checks UserProfile loading, saving and its data table. Load renames Zip to PostalCode, and ToXml
 * round-trips the items while dropping characters invalid in XML. GetDataTable types known keys
 * into their own columns and packs the remaining items into a Fields column as profile XML. A
 * profile written to the registry is read back by a new profile for the same server.
 */
using System;
using System.Data;
using System.Xml;
using Xunit;

namespace TELTATRO.LiveHelpCommonKit.Tests
{
	public class UserProfileTests
	{
		private static readonly string smFeedbackServer = "http://localhost:8089/Pulse";

		/// <summary>
		/// Every profile here uses the same server, which the registry test relies on.
		/// </summary>
		private static UserProfile LoadProfile(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			UserProfile profile = new UserProfile(smFeedbackServer);
			profile.Load(doc);
			return profile;
		}

		[Fact]
		public void LoadRenamesZipAndToXmlWritesWhatLoadReads()
		{
			UserProfile profile = LoadProfile("<FeedbackUserProfile><Item Name=\"Zip\" Value=\"12345\" /><Item Name=\"Username\" Value=\"ann\" /></FeedbackUserProfile>");
			Assert.Equal("12345", profile.GetItem("PostalCode"));
			Assert.Null(profile.GetItem("Zip"));
			Assert.Equal("ann", profile.GetItem("Username"));

			profile.Items["Bio"] = "bell\u0007 rings";
			UserProfile copy = LoadProfile(profile.ToXml().OuterXml);
			// The three items are PostalCode, Username and Bio.
			Assert.Equal(3, copy.Items.Count);
			Assert.Equal("12345", copy.GetItem("PostalCode"));
			Assert.Equal("bell rings", copy.GetItem("Bio"));
		}

		[Fact]
		public void DataTableTypesKnownKeysAndPacksTheRestIntoFields()
		{
			Guid guid = Guid.NewGuid();
			UserProfile profile = LoadProfile("<FeedbackUserProfile><Item Name=\"ID\" Value=\"7\" /><Item Name=\"Guid\" Value=\"" + guid + "\" />" +
				"<Item Name=\"Timestamp\" Value=\"2026-12-01T10:30:00\" /><Item Name=\"Status\" Value=\"Pending\" /><Item Name=\"EmailAddress\" Value=\"ann@example.com\" />" +
				"<Item Name=\"CommentReplyNotification\" Value=\"true\" /><Item Name=\"Zip\" Value=\"12345\" /></FeedbackUserProfile>");
			DataRow row = profile.GetDataTable().Rows[0];
			Assert.Equal(7, row["ID"]);
			Assert.Equal(guid, row["Guid"]);
			Assert.Equal(new DateTime(2026, 12, 1, 10, 30, 0), row["Timestamp"]);
			Assert.Equal(UserProfileStatus.Pending, (UserProfileStatus)row["Status"]);
			Assert.Equal("ann@example.com", row["EmailAddress"]);
			Assert.Equal(true, row["CommentReplyNotification"]);
			// The six typed keys plus Fields make seven columns; Zip gets no column of its own.
			Assert.Equal(7, row.Table.Columns.Count);
			// Fields holds profile XML, so loading it again renames Zip to PostalCode.
			Assert.Equal("12345", LoadProfile((string)row["Fields"]).GetItem("PostalCode"));

			// An empty SecretGuid makes GetDataTable throw a FormatException, so that key is
			// parsed as a Guid.
			profile.Items["SecretGuid"] = "";
			Assert.Throws<FormatException>(() => profile.GetDataTable());
		}

		[Fact]
		public void RegistryKeepsAProfileForANewProfileOfTheSameServer()
		{
			UserProfile profile = LoadProfile("<FeedbackUserProfile><Item Name=\"Username\" Value=\"ann\" /><Item Name=\"UILanguageOrder\" Value=\"de;en\" /></FeedbackUserProfile>");
			profile.WriteToRegistry();

			UserProfile loaded = new UserProfile(smFeedbackServer);
			// The stale value shows that LoadFromRegistry overwrites an item already present with
			// the stored one.
			loaded.Items["Username"] = "stale";
			loaded.LoadFromRegistry();
			Assert.Equal("ann", loaded.GetItem("Username"));
			Assert.Equal("de;en", loaded.GetItem("UILanguageOrder"));
		}
	}
}
