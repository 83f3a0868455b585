/*
 * Gives typed, read-only access to attributes on the root element of a supplied XmlDocument. Each
 * property reads its attribute afresh on every access, so nothing is cached and later edits to the
 * document show through. Each read passes a fallback: false for most flags, 0 for counts and
 * DateTime.MinValue for the expiration date.
 */
using System;
using System.Xml;
using TELTATRO.CoreKit;
using System.ServiceModel;
using TELTATRO.XmlKit;

namespace TELTATRO.LiveHelpCommonKit
{
	public class PulseConfigurationWrapper
	{
		private XmlDocument mDocument;

		/// <summary>
		/// The document is stored without checks; it must have a root element before any property
		/// is read.
		/// </summary>
		public PulseConfigurationWrapper(XmlDocument doc)
		{
			mDocument = doc;
		}

		public bool IsInTrial
		{
			get	{ return mDocument.DocumentElement.GetAttributeBool("InTrial", false);	}
		}

		public bool TrialStatus
		{
			// The only flag whose fallback is true rather than false.
			get { return mDocument.DocumentElement.GetAttributeBool("TrialStatus", true); }
		}

		public int TrialRemaining
		{
			get { return mDocument.DocumentElement.GetAttributeInt("TrialRemaining", 0); }
		}

		public bool IsSubscriptionType
		{
			get { return mDocument.DocumentElement.GetAttributeBool("IsSubscriptionType", false); }
		}

		public bool ActivationStatus
		{
			get { return mDocument.DocumentElement.GetAttributeBool("ActivationStatus", false); }
		}

		public bool SubscriptionKeyStatus
		{
			get { return mDocument.DocumentElement.GetAttributeBool("SubscriptionKeyStatus", false); }
		}

		public bool IsEvaluation
		{
			get { return mDocument.DocumentElement.GetAttributeBool("IsEvaluation", false); }
		}

		public DateTime SubscriptionExpirationDate
		{
			// DateTime.MinValue is the fallback passed here.
			get { return mDocument.DocumentElement.GetAttributeDateTime("SubscriptionExpirationDate", DateTime.MinValue); }
		}

		public int AllowedInternalUsers
		{
			get { return mDocument.DocumentElement.GetAttributeInt("AllowedInternalUsers", 0); }
		}

		public int AllowedExternalUsers
		{
			get { return mDocument.DocumentElement.GetAttributeInt("AllowedExternalUsers", 0); }
		}

		public int CurrentInternalUsers
		{
			get { return mDocument.DocumentElement.GetAttributeInt("CurrentInternalUsers", 0); }
		}

		public int CurrentExternalUsers
		{
			get { return mDocument.DocumentElement.GetAttributeInt("CurrentExternalUsers", 0); }
		}

		public bool IsEnterprise
		{
			get { return mDocument.DocumentElement.GetAttributeBool("IsEnterprise", false); }
		}
	}
}
