/*
 * Holds one placeholder option as a plain mutable record: the constructor stores every argument
 * unchanged and each value is exposed through a read-write property, with no checks or defaults.
 * Its fields line up one for one with the attributes of the Item elements in the notification
 * option lists.
 */
using System;

namespace TELTATRO.LiveHelpCommonKit
{
    public class EmailConfigOption
    {
		private string mName;
		private string mTag;
		private string mAttribute;
		private string mParentTag;
		private string mParentID;
		private string mDefaultText;
		private string mOptionType;
		private bool mRequired;

        public EmailConfigOption(string name, string tag, string attribute, string parentTag, string parentID, string defaultText, string optionType, bool required)
        {
			mName = name;
			mTag = tag;
			mAttribute = attribute;
			mParentTag = parentTag;
			mParentID = parentID;
			mDefaultText = defaultText;
			mOptionType = optionType;
			mRequired = required;
        }

		public string Name
		{
			get { return mName; }
			set { mName = value; }
		}

		public string Tag
		{
			get { return mTag; }
			set { mTag = value; }
		}

		public string Attribute
		{
			get { return mAttribute; }
			set { mAttribute = value; }
		}

		public string ParentTag
		{
			get { return mParentTag; }
			set { mParentTag = value; }
		}

		public string ParentID
		{
			get { return mParentID; }
			set { mParentID = value; }
		}

		public string DefaultText
		{
			get { return mDefaultText; }
			set { mDefaultText = value; }
		}

		/// <summary>
		/// Backed by mOptionType; lines up with the type attribute, which the option lists set only
		/// to subject.
		/// </summary>
		public string OptionsType
		{
			get { return mOptionType; }
			set { mOptionType = value; }
		}

		public bool Required
		{
			get { return mRequired; }
			set { mRequired = value; }
		}
	}
}
