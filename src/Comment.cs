/*
 * Turns a CommentStatus into display text by asking S for a numbered string, with the English
 * wording passed alongside each id.
 */
using TELTATRO.CoreKit;

namespace TELTATRO.LiveHelpCommonKit
{
	public enum CommentStatus { Accepted, NeedsReview, Hidden, Discard }

	public static class Comment
	{
		public static string GetStatusName(CommentStatus status)
		{
			switch (status)
			{
				case CommentStatus.Accepted:
					return S.Get(1, "Accepted");
				case CommentStatus.NeedsReview:
					return S.Get(2, "Pending Review");
				case CommentStatus.Hidden:
					return S.Get(3, "Hidden");
				case CommentStatus.Discard:
					return S.Get(4, "Discarded");
				default:
					// Reached only by values outside the four members, such as a cast integer;
					// callers then get null.
					return null;
			}
		}
	}

	internal abstract class S : StringManager
	{
		public static string Get(int id, string s)
		{
			// All three helpers pass typeof(S) with each call.
			return StringManager.Get(typeof(S), id, s);
		}

		public static string Get(StringList langs, int id, string s)
		{
			return StringManager.Get(langs, typeof(S), id, s);
		}

		public static string GetSL(int id, string s)
		{
			return StringManager.GetSL(typeof(S), id, s);
		}
	}
}
