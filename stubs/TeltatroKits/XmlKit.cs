// Stand-in for the maker's TELTATRO.XmlKit library, which can't be had: only the members that
// LiveHelpCommonKit calls, written from those callers.
using System;
using System.Globalization;
using System.Xml;

namespace TELTATRO.XmlKit
{
	/// <summary>
	/// Attribute and child element helpers on XmlNode; a missing attribute gives the default.
	/// </summary>
	public static class XmlNodeExtensions
	{
		public static string GetAttributeString(this XmlNode node, string name, string defaultValue)
		{
			XmlAttribute attribute = node.Attributes == null ? null : node.Attributes[name];
			return attribute == null ? defaultValue : attribute.Value;
		}

		public static bool GetAttributeBool(this XmlNode node, string name, bool defaultValue)
		{
			string value = node.GetAttributeString(name, null);
			return value == null ? defaultValue : bool.Parse(value);
		}

		public static int GetAttributeInt(this XmlNode node, string name, int defaultValue)
		{
			string value = node.GetAttributeString(name, null);
			return value == null ? defaultValue : int.Parse(value, CultureInfo.InvariantCulture);
		}

		public static DateTime GetAttributeDateTime(this XmlNode node, string name, DateTime defaultValue)
		{
			string value = node.GetAttributeString(name, null);
			return value == null ? defaultValue : DateTime.Parse(value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The child elements so named.
		/// </summary>
		public static XmlNodeList LookupChildren(this XmlNode node, string name)
		{
			return node.SelectNodes(name);
		}

		/// <summary>
		/// Appends a new child element and returns it.
		/// </summary>
		public static XmlNode AddChild(this XmlNode node, string name)
		{
			return node.AppendChild(node.OwnerDocument.CreateElement(name));
		}

		public static void SetAttributeString(this XmlNode node, string name, string value)
		{
			((XmlElement)node).SetAttribute(name, value);
		}
	}
}
