/*
 * Checks the text tables of LiveHelpCommonKit. These are the status names, the notification
 * descriptions, and the email templates with their options lists and subjects. It also checks the
 * log entry carried by LiveHelpCommonException. The template test parses each body and options
 * list as XML and checks, option by option, that the placeholder sits where the list says. It then
 * checks that every |word| token in the subject names a subject option.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using TELTATRO.CoreKit;
using Xunit;

namespace TELTATRO.LiveHelpCommonKit.Tests
{
	public class LiveHelpTests
	{
		[Fact]
		public void StatusNamesAreTheEnglishTextsAndUnknownIsNull()
		{
			Assert.Equal("Accepted", Comment.GetStatusName(CommentStatus.Accepted));
			Assert.Equal("Pending Review", Comment.GetStatusName(CommentStatus.NeedsReview));
			Assert.Equal("Hidden", Comment.GetStatusName(CommentStatus.Hidden));
			Assert.Equal("Discarded", Comment.GetStatusName(CommentStatus.Discard));
			// A value outside the enum gives null rather than an exception.
			Assert.Null(Comment.GetStatusName((CommentStatus)99));
		}

		[Fact]
		public void NotificationDescriptionsAreDistinctAndNewCommentIsEmpty()
		{
			HashSet<string> descriptions = new HashSet<string>();
			// NewComment is kept out of this loop because its description is empty, which is
			// checked on its own below.
			foreach (EmailNotification notification in new[] { EmailNotification.SameHelpSystem, EmailNotification.CommentReply, EmailNotification.CommentAddedToTopic, EmailNotification.RegistrationComplete })
			{
				string description = EmailNotifications.GetNotificationDescription(notification);
				Assert.StartsWith("This notification is sent to end users when", description);
				// HashSet.Add returns false for a value already present, so two notifications
				// sharing a description fail here.
				Assert.True(descriptions.Add(description));
			}
			Assert.Equal(string.Empty, EmailNotifications.GetNotificationDescription(EmailNotification.NewComment));
		}

		/// <summary>
		/// Required options stay in the template; one with a parent stands inside the element of
		/// that id, a link option as the named attribute of its tag; a subject uses only subject
		/// options.
		/// </summary>
		[Fact]
		public void TemplatesHoldTheirOptionsWhereTheOptionsListSays()
		{
			// Each row holds the body XML, the options list XML and the subject line of one
			// notification.
			string[][] templates =
			{
				new[] { EmailNotifications.smSameHelpSystemNotification, EmailNotifications.smSameHelpSystemNotificationOptions, EmailNotifications.smSameHelpSystemSubject },
				new[] { EmailNotifications.smCommentReplyNotification, EmailNotifications.smCommentReplyNotificationOptions, EmailNotifications.smCommentReplySubject },
				new[] { EmailNotifications.smNewCommentNotification, EmailNotifications.smNewCommentNotificationOptions, EmailNotifications.smNewCommentSubject },
				new[] { EmailNotifications.smCommentAddedToTopicNotification, EmailNotifications.smCommentAddedToTopicNotificationOptions, EmailNotifications.smCommentAddedToTopicSubject },
				new[] { EmailNotifications.smRegistrationEmail, EmailNotifications.smRegistrationEmailOptions, EmailNotifications.smRegistrationEmailSubject },
			};
			foreach (string[] template in templates)
			{
				XmlDocument body = new XmlDocument();
				body.LoadXml(template[0]);
				XmlDocument items = new XmlDocument();
				items.LoadXml(template[1]);
				List<string> subjectNames = new List<string>();
				foreach (XmlElement item in items.DocumentElement.SelectNodes("Item"))
				{
					// XmlElement.GetAttribute returns an empty string for an absent attribute, so
					// the comparisons with "" below are true when the attribute is absent or
					// empty.
					EmailConfigOption option = new EmailConfigOption(item.GetAttribute("name"), item.GetAttribute("tag"), item.GetAttribute("attribute"),
						item.GetAttribute("parenttag"), item.GetAttribute("parentid"), item.GetAttribute("defaultText"), item.GetAttribute("type"), item.GetAttribute("required") == "true");
					if (option.OptionsType == "subject")
					{
						subjectNames.Add(option.Name);
					}
					if (option.ParentID != "")
					{
						// Finds an element named ParentTag whose id attribute equals ParentID; the
						// option's name must appear somewhere inside it.
						XmlNode parent = body.SelectSingleNode(string.Format("//{0}[@id='{1}']", option.ParentTag, option.ParentID));
						Assert.Contains(option.Name, parent.InnerXml);
						if (option.Tag != "")
						{
							// A link option must also appear as the value of the named attribute
							// on a Tag element below that parent.
							Assert.NotNull(parent.SelectSingleNode(string.Format(".//{0}[@{1}='{2}']", option.Tag, option.Attribute, option.Name)));
						}
					}
					if (option.Required)
					{
						// A required option only has to occur somewhere in the raw body text.
						Assert.Contains(option.Name, template[0]);
					}
				}
				// The tokens keep their pipes, so subject option names must include the pipes
				// themselves to match.
				foreach (Match token in Regex.Matches(template[2], @"\|\w+\|"))
				{
					Assert.Contains(token.Value, subjectNames);
				}
			}
		}

		[Fact]
		public void ExceptionsCarrySubsystemMessageAndErrorIdInTheirLogEntry()
		{
			// The one-argument constructor fills in the controller's subsystem name and an error
			// id of -1.
			LogEntryException e = new LiveHelpCommonException("Key has expired");
			Assert.Equal("LiveHelp LiveHelpCommonController", e.Entry.Subsystem);
			Assert.Equal("Key has expired", e.Message);
			Assert.Equal(-1, e.Entry.ErrorID);

			e = new LiveHelpCommonException("Pulse", "Invalid key", (int)LiveHelpExceptionCode.InvalidKey);
			Assert.Equal("Pulse", e.Entry.Subsystem);
			Assert.Equal("Invalid key", e.Entry.Message);
			// The assertion fixes the numeric value of InvalidKey at 1.
			Assert.Equal(1, e.Entry.ErrorID);
		}
	}
}
