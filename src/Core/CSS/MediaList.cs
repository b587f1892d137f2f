/*
 * Holds the comma-separated media queries of a rule or import and answers whether any of them
 * matches a MediaContext. An empty list matches every medium, and serialization writes nothing for
 * it. Equivalence compares the queries pairwise in order, so the same queries in a different order
 * are not equivalent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Core.CSS
{
	internal class MediaList : IEnumerable<MediaQuery>
	{
		private readonly List<MediaQuery> _media;

		public MediaList()
		{
			_media = new List<MediaQuery>();
		}

		public int Count { get { return _media.Count; } }
		public MediaQuery this[int index] { get { return _media[index]; } }

		public void Add(MediaQuery medium)
		{
			_media.Add(medium);
		}

		public IEnumerator<MediaQuery> GetEnumerator()
		{
			return _media.GetEnumerator();
		}

		public bool IsEquivalentTo(MediaList other)
		{
			if (_media.Count != other._media.Count)
				return false;

			// The count check comes first because Zip stops at the shorter list, which would
			// otherwise let a prefix count as equivalent.
			return _media.Zip(other._media, (a, b) => a.IsEquivalentTo(b)).All(r => r);
		}

		public bool IsMediaAllowed(MediaContext context)
		{
			if (_media.Count == 0)
				return true;

			// The first query that allows the context decides the result; the rest are not
			// evaluated.
			foreach (MediaQuery medium in this)
				if (medium.IsMediaAllowed(context))
					return true;

			return false;
		}

		public bool Remove(MediaQuery medium)
		{
			return _media.Remove(medium);
		}

		public void RemoveAt(int index)
		{
			_media.RemoveAt(index);
		}

		public void Serialize(SerializationContext context)
		{
			if (_media.Count == 0)
				return;

			// Writing the first query outside the loop puts the separator only between entries,
			// giving e.g. "screen, print".
			_media[0].Serialize(context);
			for (int i = 1; i < _media.Count; ++i)
			{
				context.Writer.Write(", ");
				_media[i].Serialize(context);
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return _media.GetEnumerator();
		}
	}
}
