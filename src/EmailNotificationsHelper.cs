/*
 * Holds fixed email templates for comment and registration notices: for each kind, an HTML body,
 * an XML list of the placeholders it uses, and a subject line. Placeholders are names between pipe
 * characters, such as |REPLY_LINK|. Option items that give tag, attribute, parenttag and parentid
 * point at a link inside a paragraph with a matching id, so each such body paragraph carries an id
 * attribute that must stay in step with its list. GetNotificationDescription adds user-facing
 * wording for four of the five notification kinds.
 */
namespace TELTATRO.LiveHelpCommonKit
{
	/// <summary>
	/// Each member has a matching set of fields below; RegistrationComplete pairs with the
	/// smRegistrationEmail fields.
	/// </summary>
	public enum EmailNotification { SameHelpSystem, CommentReply, CommentAddedToTopic, RegistrationComplete, NewComment }

	public static class EmailNotifications
	{
		/// <summary>
		/// Returns a fixed English sentence per kind, without going through the S string lookup
		/// used for comment status names.
		/// </summary>
		public static string GetNotificationDescription(EmailNotification notification)
		{
			switch (notification)
			{
				case EmailNotification.SameHelpSystem:
					return "This notification is sent to end users when a comment has been added to the help system.";
				case EmailNotification.CommentReply:
					return "This notification is sent to end users when their comment has been replied to.";
				case EmailNotification.CommentAddedToTopic:
					return "This notification is sent to end users when a comment is added to a topic they have commented on.";
				case EmailNotification.RegistrationComplete:
					return "This notification is sent to end users when they create an account on the help system.";
				// NewComment has no case, so it lands here and gets an empty string, as would any
				// cast integer outside the enum.
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// The reply link appears twice, as the href and as the visible text; the reply and links
		/// paragraph ids are what the option list points at.
		/// </summary>
		public static readonly string smSameHelpSystemNotification =
@"<html>
<body>
<div style=""font-family: Verdana; font-size: 12px;""><p>A comment has been added to |COMMENT_TOPIC_TITLE|</p>

<p id=""reply"">You may reply to this comment by clicking the following link: 
<br />
<a href=""|REPLY_LINK|"">|REPLY_LINK|</a></p>

<p id=""links"">If you do not want to receive notifications when comments are added to this help system, please click here:<br />
<a href=""|UNSUBSCRIBE_LINK|"">Unsubscribe</a></p>
<p>Username: |COMMENT_USERNAME|
<br />
Date: |COMMENT_DATE|
<br />
Subject: |COMMENT_SUBJECT|
<br />
Topic: |COMMENT_TOPIC_TITLE|
<br />
Comment: |COMMENT_TEXT|
</p>

</div>
</body>
</html>
";

		/// <summary>
		/// The two required items locate their links by a tag and href inside paragraphs reply and
		/// links; bare items name plain text placeholders, and type subject items belong to the
		/// subject line rather than the body.
		/// </summary>
		public static readonly string smSameHelpSystemNotificationOptions =
			"<Items>" +
			"\t<Item name=\"|UNSUBSCRIBE_LINK|\" tag=\"a\" attribute=\"href\" parenttag=\"p\" parentid=\"links\" defaultText=\"Unsubscribe\" required=\"true\" />" +
			"\t<Item name=\"|REPLY_LINK|\" tag=\"a\" attribute=\"href\" parenttag=\"p\" parentid=\"reply\" defaultText=\"Reply\" required=\"true\" />" +
			"\t<Item name=\"|COMMENT_USERNAME|\" />" +
			"\t<Item name=\"|COMMENT_DATE|\" />" +
			"\t<Item name=\"|COMMENT_SUBJECT|\" />" +
			"\t<Item name=\"|COMMENT_TOPIC_TITLE|\" />" +
			"\t<Item name=\"|COMMENT_TEXT|\" />" +
			"\t<Item name=\"|HELP_SYSTEM_NAME|\" />" +
			"    <Item name=\"|SUBJECT_TOPIC_TITLE|\" type=\"subject\" />" +
			"    <Item name=\"|SUBJECT_HELP_SYSTEM_NAME|\" type=\"subject\" />" +
			"</Items>";

		/// <summary>
		/// Subject placeholders carry a SUBJECT_ prefix, matching the type subject items, so they
		/// are named apart from body placeholders with the same meaning.
		/// </summary>
		public static readonly string smSameHelpSystemSubject = "|SUBJECT_HELP_SYSTEM_NAME| A comment has been added to |SUBJECT_TOPIC_TITLE|";

		/// <summary>
		/// Same layout as the help system notice, plus a second block of PARENT_COMMENT_
		/// placeholders showing the comment that was replied to.
		/// </summary>
		public static readonly string smCommentReplyNotification =
@"<html>
<body>
<div style=""font-family: Verdana; font-size: 12px;""><p>You have received a reply a comment you left in topic |COMMENT_TOPIC_TITLE|</p>

<p id=""reply"">You may reply to this comment by clicking the following link: 
<br />
<a href=""|REPLY_LINK|"">|REPLY_LINK|</a></p>

<p id=""links"">If you do not want to receive notifications of replies to your comments, please click here:<br />
<a href=""|UNSUBSCRIBE_LINK|"">Unsubscribe</a></p>

<p>Username: |COMMENT_USERNAME|
<br />
Date: |COMMENT_DATE|
<br />
Subject: |COMMENT_SUBJECT|
<br />
Topic: |COMMENT_TOPIC_TITLE|
<br />
Comment: |COMMENT_TEXT|
</p>

<p>This was sent in response to the following comment which you left:</p>
<p>Username: |PARENT_COMMENT_USERNAME|
<br />
Date: |PARENT_COMMENT_DATE|
<br />
Subject: |PARENT_COMMENT_SUBJECT|
<br />
Topic: |PARENT_COMMENT_TOPIC_TITLE|
<br />
Comment: |PARENT_COMMENT_TEXT|
</p>
</div>
</body>
</html>";

		/// <summary>
		/// Extends the help system option list with the five PARENT_COMMENT_ items used by the
		/// body's second block.
		/// </summary>
		public static readonly string smCommentReplyNotificationOptions =
			"<Items>" +
			"\t<Item name=\"|UNSUBSCRIBE_LINK|\" tag=\"a\" attribute=\"href\" parenttag=\"p\" parentid=\"links\" defaultText=\"Unsubscribe\" required=\"true\" />" +
			"\t<Item name=\"|REPLY_LINK|\" tag=\"a\" attribute=\"href\" parenttag=\"p\" parentid=\"reply\" defaultText=\"Reply\" required=\"true\" />" +
			"\t<Item name=\"|COMMENT_USERNAME|\" />" +
			"\t<Item name=\"|COMMENT_DATE|\" />" +
			"\t<Item name=\"|COMMENT_SUBJECT|\" />" +
			"\t<Item name=\"|COMMENT_TOPIC_TITLE|\" />" +
			"\t<Item name=\"|COMMENT_TEXT|\" />" +
			"\t<Item name=\"|PARENT_COMMENT_USERNAME|\" />" +
			"\t<Item name=\"|PARENT_COMMENT_DATE|\" />" +
			"\t<Item name=\"|PARENT_COMMENT_SUBJECT|\" />" +
			"\t<Item name=\"|PARENT_COMMENT_TOPIC_TITLE|\" />" +
			"\t<Item name=\"|PARENT_COMMENT_TEXT|\" />" +
			"\t<Item name=\"|HELP_SYSTEM_NAME|\" />" +
			"    <Item name=\"|SUBJECT_TOPIC_TITLE|\" type=\"subject\" />" +
			"    <Item name=\"|SUBJECT_HELP_SYSTEM_NAME|\" type=\"subject\" />" +
			"</Items>";

		public static readonly string smCommentReplySubject = "|SUBJECT_HELP_SYSTEM_NAME| You have received a reply to the comment you left on topic |SUBJECT_TOPIC_TITLE|";

		/// <summary>
		/// This body has no unsubscribe link; instead the status paragraph holds three links, and
		/// the parent paragraph groups the replied-to comment's details.
		/// </summary>
		public static readonly string smNewCommentNotification =
@"<html>
<body>
<div style=""font-family: Verdana; font-size: 12px;""><p>A new comment has been added to |COMMENT_TOPIC_TITLE| in your help system.</p>
<p>Username: |COMMENT_USERNAME|
<br />
Date: |COMMENT_DATE|
<br />
Subject: |COMMENT_SUBJECT|
<br />
Topic: |COMMENT_TOPIC|
<br />
Title: |COMMENT_TOPIC_TITLE|
<br />
Comment: |COMMENT_TEXT|
</p>
<p id=""parent"">This was sent in response to the following comment:<br />
<br />
Username: |PARENT_COMMENT_USERNAME|
<br />
Date: |PARENT_COMMENT_DATE|
<br />
Subject: |PARENT_COMMENT_SUBJECT|
<br />
Topic: |PARENT_COMMENT_TOPIC|
<br />
Title: |PARENT_COMMENT_TOPIC_TITLE|
<br />
Comment: |PARENT_COMMENT_TEXT|
</p>
<p id=""status""><a href=""|ACCEPT_LINK|"">Accept</a><br />
<br />
<a href=""|HIDE_LINK|"">Hide</a><br />
<br />
<a href=""|DISCARD_LINK|"">Discard</a></p>
<p id=""reply"">You may reply to this comment by clicking the following link: 
<br />
<a href=""|REPLY_LINK|"">|REPLY_LINK|</a></p>
</div>
</body>
</html>";

		/// <summary>
		/// The parent items point only at paragraph parent, with no tag or attribute, while the
		/// four link items each require an a href in paragraph status or reply, e.g. |HIDE_LINK| in
		/// status with default text Hide.
		/// </summary>
		public static readonly string smNewCommentNotificationOptions =
			"<Items>" +
			"\t<Item name=\"|COMMENT_USERNAME|\" />" +
			"\t<Item name=\"|COMMENT_DATE|\" />" +
			"\t<Item name=\"|COMMENT_SUBJECT|\" />" +
			"\t<Item name=\"|COMMENT_TOPIC_TITLE|\" />" +
			"\t<Item name=\"|COMMENT_TEXT|\" />" +
			"\t<Item name=\"|PARENT_COMMENT_USERNAME|\" parenttag=\"p\" parentid=\"parent\" />" +
			"\t<Item name=\"|PARENT_COMMENT_DATE|\" parenttag=\"p\" parentid=\"parent\" />" +
			"\t<Item name=\"|PARENT_COMMENT_SUBJECT|\" parenttag=\"p\" parentid=\"parent\" />" +
			"\t<Item name=\"|PARENT_COMMENT_TOPIC_TITLE|\" parenttag=\"p\" parentid=\"parent\" />" +
			"\t<Item name=\"|PARENT_COMMENT_TEXT|\" parenttag=\"p\" parentid=\"parent\" />" +
			"\t<Item name=\"|ACCEPT_LINK|\" tag=\"a\" attribute=\"href\" parenttag=\"p\" parentid=\"status\" defaultText=\"Accept\" required=\"true\" />" +
			"\t<Item name=\"|HIDE_LINK|\" tag=\"a\" attribute=\"href\" parenttag=\"p\" parentid=\"status\" defaultText=\"Hide\" required=\"true\" />" +
			"\t<Item name=\"|DISCARD_LINK|\" tag=\"a\" attribute=\"href\" parenttag=\"p\" parentid=\"status\" defaultText=\"Discard\" required=\"true\" />" +
			"\t<Item name=\"|REPLY_LINK|\" tag=\"a\" attribute=\"href\" parenttag=\"p\" parentid=\"reply\" defaultText=\"Reply\" required=\"true\" />" +
			"\t<Item name=\"|HELP_SYSTEM_NAME|\" />" +
			"    <Item name=\"|SUBJECT_TOPIC_TITLE|\" type=\"subject\" />" +
			"    <Item name=\"|SUBJECT_HELP_SYSTEM_NAME|\" type=\"subject\" />" +
			"</Items>";

		/// <summary>
		/// Uses the same two subject placeholders as the other comment notices.
		/// </summary>
		public static readonly string smNewCommentSubject = "|SUBJECT_HELP_SYSTEM_NAME| A new comment has been added to |SUBJECT_TOPIC_TITLE|";

		/// <summary>
		/// Same structure as the help system notice, with its own unsubscribe wording.
		/// </summary>
		public static readonly string smCommentAddedToTopicNotification =
@"<html>
<body>
<div style=""font-family: Verdana; font-size: 12px;""><p>A comment has been added to |COMMENT_TOPIC_TITLE|.</p>

<p id=""reply"">You may reply to this comment by clicking the following link: 
<br />
<a href=""|REPLY_LINK|"">|REPLY_LINK|</a></p>

<p id=""links"">If you do not want to recieve notifications when a topic you've commented in has been commented on, please click here:<br />
<a href=""|UNSUBSCRIBE_LINK|"">Unsubscribe</a></p>

<p>Username: |COMMENT_USERNAME|
<br />
Date: |COMMENT_DATE|
<br />
Subject: |COMMENT_SUBJECT|
<br />
Topic: |COMMENT_TOPIC_TITLE|
<br />
Comment: |COMMENT_TEXT|
</p>
</div>
</body>
</html>";

		/// <summary>
		/// Item for item the same list as the help system notice.
		/// </summary>
		public static readonly string smCommentAddedToTopicNotificationOptions =
			"<Items>" +
			"\t<Item name=\"|UNSUBSCRIBE_LINK|\" tag=\"a\" attribute=\"href\" parenttag=\"p\" parentid=\"links\" defaultText=\"Unsubscribe\" required=\"true\" />" +
			"\t<Item name=\"|REPLY_LINK|\" tag=\"a\" attribute=\"href\" parenttag=\"p\" parentid=\"reply\" defaultText=\"Reply\" required=\"true\" />" +
			"\t<Item name=\"|COMMENT_USERNAME|\" />" +
			"\t<Item name=\"|COMMENT_DATE|\" />" +
			"\t<Item name=\"|COMMENT_SUBJECT|\" />" +
			"\t<Item name=\"|COMMENT_TOPIC_TITLE|\" />" +
			"\t<Item name=\"|COMMENT_TEXT|\" />" +
			"\t<Item name=\"|HELP_SYSTEM_NAME|\" />" +
			"    <Item name=\"|SUBJECT_TOPIC_TITLE|\" type=\"subject\" />" +
			"    <Item name=\"|SUBJECT_HELP_SYSTEM_NAME|\" type=\"subject\" />" +
			"</Items>";

		public static readonly string smCommentAddedToTopicSubject = "|SUBJECT_HELP_SYSTEM_NAME| A comment has been added to |SUBJECT_TOPIC_TITLE|";

		/// <summary>
		/// Only template without the styled div; its sole placeholder is the registration link in
		/// paragraph registration.
		/// </summary>
		public static readonly string smRegistrationEmail =
@"<html>
<body>
<p>Congratulations, you are one step away from completing your TorbeTra Pulse user profile activation.</p><p>Please complete the activation process by clicking the link below.</p>
<p id=""registration""><a href=""|REGISTRATION_LINK|"">Complete Registration</a></p></body>
</html>";

		/// <summary>
		/// One required item, pointing at the a href inside paragraph registration, default text
		/// Complete Registration.
		/// </summary>
		public static readonly string smRegistrationEmailOptions =
			"<Items>" +
			"\t<Item name=\"|REGISTRATION_LINK|\" tag=\"a\" attribute=\"href\" parenttag=\"p\" parentid=\"registration\" defaultText=\"Complete Registration\" required=\"true\" />" +
			"</Items>";

		/// <summary>
		/// Fixed subject with no placeholders; matching that, this option list has no type subject
		/// items.
		/// </summary>
		public static readonly string smRegistrationEmailSubject = "Pulse User Profile Activation";
	}
}
