/*
 * Keeps a user profile as a flat name-to-text dictionary and moves it between three forms: a
 * registry key scoped to the feedback server, an XML document of Item elements with Name and Value
 * attributes, and a one-row DataTable. Both loaders merge into the existing items, overwriting
 * duplicate names and keeping the rest. GetDataTable gives known names typed columns and packs all
 * others into a Fields column, using a second UserProfile's ToXml.
 */
using System;
using System.Data;
using System.Xml;
using System.Web.Security;
using System.Collections.Generic;
using TELTATRO.CoreKit;
using TELTATRO.XmlKit;

namespace TELTATRO.LiveHelpCommonKit
{
	public enum UserProfileStatus { OK, Pending }

	public class UserProfile : Controller
	{
		private Dictionary<string, string> mItems = new Dictionary<string, string>();
		private string mFeedbackServer;

		public Dictionary<string, string> Items
		{
			get { return mItems; }
		}

		private string FeedbackServer
		{
			get { return mFeedbackServer; }
			set { mFeedbackServer = value; }
		}

		public UserProfile(string feedbackServer)
		{
			FeedbackServer = feedbackServer;
		}

		public string GetItem(string item)
		{
			string val = null;
			Items.TryGetValue(item, out val);
			return val;
		}

		private Registry GetRegistry()
		{
			// The key is LiveHelp\ followed by the server string, an underscore and its hash code,
			// so loads find earlier writes only while that hash stays the same; a null server
			// throws here.
			string hash = FeedbackServer.GetHashCode().ToString();
			return new Registry(Registry.SharedTorbeTra, string.Format("LiveHelp\\{0}_{1}", FeedbackServer, hash));
		}

		public void LoadFromRegistry()
		{
			using (Registry reg = GetRegistry())
			{
				foreach (string name in reg.GetValueNames())
				{
					Items[name] = reg.GetString(name, null);
				}
			}
		}

		public void WriteToRegistry()
		{
			using (Registry reg = GetRegistry())
			{
				foreach (var pair in Items)
				{
					// Only sets values; names no longer in Items stay in the registry.
					reg.Set(pair.Key, pair.Value);
				}
			}
		}

		public void Load(XmlDocument doc)
		{
			XmlNodeList nodes = doc.DocumentElement.LookupChildren("Item");
			foreach (XmlNode node in nodes)
			{
				// Every Item needs a Name attribute, since a null name makes the dictionary
				// indexer throw.
				string name = node.GetAttributeString("Name", null);
				string val = node.GetAttributeString("Value", null);
				// Zip is stored as PostalCode; if both appear, the one read last wins.
				if (name == "Zip")
				{
					name = "PostalCode";
				}
				Items[name] = val;
			}
		}

		public XmlDocument ToXml()
		{
			XmlDocument doc = new XmlDocument();
			doc.InnerXml = "<FeedbackUserProfile />";
			XmlNode docRoot = doc.DocumentElement;
			foreach (var pair in Items)
			{
				// Only values are filtered for XML-invalid characters; names are written
				// unchanged.
				string val = StringHelpers.ToValidXmlCharacters(pair.Value);
				XmlNode item = docRoot.AddChild("Item");
				item.SetAttributeString("Name", pair.Key);
				item.SetAttributeString("Value", val);
			}
			return doc;
		}

		public DataTable GetDataTable()
		{
			DataTable dt = new DataTable();
			dt.Rows.Add();
			UserProfile fields = new UserProfile(FeedbackServer);
			foreach (var pair in Items)
			{
				if (pair.Key == "ID")
				{
					dt.Columns.Add(pair.Key, typeof(int));
					dt.Rows[0][pair.Key] = pair.Value;
				}
				else if (pair.Key == "Guid" || pair.Key == "PendingGuid" || pair.Key == "SecretGuid")
				{
					dt.Columns.Add(pair.Key, typeof(Guid));
					// A missing or malformed value throws here, as with the other parse calls
					// below.
					dt.Rows[0][pair.Key] = new Guid(pair.Value);
				}
				else if (pair.Key == "Timestamp")
				{
					dt.Columns.Add(pair.Key, typeof(DateTime));
					dt.Rows[0][pair.Key] = DateTime.Parse(pair.Value);
				}
				else if (pair.Key == "Status")
				{
					dt.Columns.Add(pair.Key, typeof(UserProfileStatus));
					dt.Rows[0][pair.Key] = Enum.Parse(typeof(UserProfileStatus), pair.Value);
				}
				else if (pair.Key == "Username" || pair.Key == "EmailAddress" || pair.Key == "PendingEmailAddress" || pair.Key == "UILanguageOrder")
				{
					dt.Columns.Add(pair.Key, typeof(string));
					dt.Rows[0][pair.Key] = pair.Value;
				}
				else if (pair.Key == "CommentReplyNotification" || pair.Key == "CommentSameTopicNotification" || pair.Key == "CommentSameHelpSystemNotification")
				{
					dt.Columns.Add(pair.Key, typeof(bool));
					dt.Rows[0][pair.Key] = bool.Parse(pair.Value);
				}
				else
				{
					fields.Items.Add(pair.Key, pair.Value);
				}
			}

			dt.Columns.Add("Fields", typeof(string));
			dt.Rows[0]["Fields"] = fields.ToXml().OuterXml;
			return dt;
		}
	}
}
