/*
 * Walks a list of values with an index that starts at -1, so ConsumeNextValue must run before
 * CurrentValue yields the first item. Once the index is past the end, reads return the EOF value.
 * Snapshot and Revert save and restore only that index, which lets callers backtrack.
 */
using System.Collections.Generic;

namespace Infragistics.Documents.Core.CSS.Parsing
{
	internal abstract class ValueParseHelper<T>
	{
		private int _currentIndex;

		private readonly T _eofValue;

		private readonly List<T> _valueStream;

		protected ValueParseHelper( List<T> valueStream, T eofValue )
		{
			_currentIndex = -1;
			_eofValue = eofValue;
			_valueStream = valueStream;
		}

		public void ConsumeNextValue()
		{
			_currentIndex++;
		}

		public T CurrentValue
		{
			get
			{
				if ( !this.IsEOF )
				{
					return _valueStream[ _currentIndex ];
				}
				return _eofValue;
			}
		}

		public bool IsEOF
		{
			get
			{
				return _valueStream.Count <= _currentIndex;
			}
		}

		/// <summary>
		/// Offsets count from the current item, so before any consume, PeekNextValue() returns item
		/// 0.
		/// </summary>
		public T PeekNextValue( int offset = 1 )
		{
			var newIndex = _currentIndex + offset;
			if ( _valueStream.Count <= newIndex )
			{
				return _eofValue;
			}
			return _valueStream[ newIndex ];
		}

		public void Revert( ParserSnapshot snapshot )
		{
			_currentIndex = snapshot.Index;
		}

		public ParserSnapshot Snapshot()
		{
			return new ParserSnapshot( _currentIndex );
		}

		public struct ParserSnapshot
		{
			public readonly int Index;

			public ParserSnapshot( int index )
			{
				Index = index;
			}
		}
	}
}
