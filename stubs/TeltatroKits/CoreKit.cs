// Stand-in for the maker's TELTATRO.CoreKit library, which can't be had: only the members that
// LiveHelpCommonKit calls, written from those callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Xml;
using Microsoft.Win32;

namespace TELTATRO.CoreKit
{
	/// <summary>
	/// Language names, in the order their string tables are asked.
	/// </summary>
	public class StringList : List<string>
	{
	}

	/// <summary>
	/// Looks string ids up in the string table of a type's assembly; the English text passed in
	/// is returned where no table holds the id.
	/// </summary>
	public class StringManager
	{
		private static Dictionary<Type, ResourceManager> smManagers = new Dictionary<Type, ResourceManager>();

		/// <summary>
		/// For the current UI language, falling back through its parents to the neutral table.
		/// </summary>
		public static string Get(Type type, int id, string s)
		{
			try
			{
				return GetManager(type).GetString(id.ToString(CultureInfo.InvariantCulture)) ?? s;
			}
			catch (MissingManifestResourceException)
			{
				return s;
			}
		}

		/// <summary>
		/// Asks the table of each language in langs in order; the first that holds the id wins.
		/// </summary>
		public static string Get(StringList langs, Type type, int id, string s)
		{
			foreach (string lang in langs)
			{
				string text = GetFromTable(type, id, CultureInfo.GetCultureInfo(lang));
				if (text != null)
				{
					return text;
				}
			}
			return s;
		}

		/// <summary>
		/// The source language's text: the neutral table only.
		/// </summary>
		public static string GetSL(Type type, int id, string s)
		{
			return GetFromTable(type, id, CultureInfo.InvariantCulture) ?? s;
		}

		private static string GetFromTable(Type type, int id, CultureInfo culture)
		{
			ResourceSet set;
			try
			{
				set = GetManager(type).GetResourceSet(culture, true, false);
			}
			catch (MissingManifestResourceException)
			{
				return null;
			}
			return set == null ? null : set.GetString(id.ToString(CultureInfo.InvariantCulture));
		}

		private static ResourceManager GetManager(Type type)
		{
			lock (smManagers)
			{
				ResourceManager manager;
				if (!smManagers.TryGetValue(type, out manager))
				{
					manager = new ResourceManager(type);
					smManagers[type] = manager;
				}
				return manager;
			}
		}
	}

	/// <summary>
	/// One logged event: the subsystem it came from, its message and an error id.
	/// </summary>
	public class LogEntry
	{
		private string mSubsystem;
		private string mMessage;
		private int mErrorID;

		public LogEntry(string subsystem, string message, int errorID)
		{
			mSubsystem = subsystem;
			mMessage = message;
			mErrorID = errorID;
		}

		public string Subsystem
		{
			get { return mSubsystem; }
		}

		public string Message
		{
			get { return mMessage; }
		}

		public int ErrorID
		{
			get { return mErrorID; }
		}
	}

	/// <summary>
	/// An exception that carries its log entry; its Message is the entry's message.
	/// </summary>
	public class LogEntryException : Exception
	{
		private LogEntry mEntry;

		public LogEntryException(LogEntry entry) : base(entry.Message)
		{
			mEntry = entry;
		}

		public LogEntry Entry
		{
			get { return mEntry; }
		}
	}

	/// <summary>
	/// Base of the controllers.
	/// </summary>
	public class Controller
	{
	}

	/// <summary>
	/// A registry key opened, or created, below a root key.
	/// </summary>
	public class Registry : IDisposable
	{
		/// <summary>
		/// The key that the maker's programs share: Software\TorbeTra under the current user.
		/// </summary>
		public static readonly RegistryKey SharedTorbeTra = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\TorbeTra");

		private RegistryKey mKey;

		public Registry(RegistryKey root, string path)
		{
			mKey = root.CreateSubKey(path);
		}

		public string[] GetValueNames()
		{
			return mKey.GetValueNames();
		}

		public string GetString(string name, string defaultValue)
		{
			object value = mKey.GetValue(name);
			return value == null ? defaultValue : value.ToString();
		}

		public void Set(string name, string value)
		{
			mKey.SetValue(name, value);
		}

		public void Dispose()
		{
			mKey.Close();
		}
	}

	/// <summary>
	/// A base address joined with a path by one slash; the base keeps its own path.
	/// </summary>
	public class Url
	{
		private string mBaseUrl;
		private string mPath;

		public Url(string baseUrl, string path)
		{
			mBaseUrl = baseUrl;
			mPath = path;
		}

		public override string ToString()
		{
			return mBaseUrl.TrimEnd('/') + "/" + mPath.TrimStart('/');
		}
	}

	public static class StringHelpers
	{
		/// <summary>
		/// Drops the characters that XML 1.0 does not allow; surrogate pairs stay.
		/// </summary>
		public static string ToValidXmlCharacters(string s)
		{
			if (s == null)
			{
				return null;
			}
			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				if (XmlConvert.IsXmlChar(s[i]))
				{
					sb.Append(s[i]);
				}
				else if (i + 1 < s.Length && XmlConvert.IsXmlSurrogatePair(s[i + 1], s[i]))
				{
					sb.Append(s, i, 2);
					i++;
				}
			}
			return sb.ToString();
		}
	}
}
