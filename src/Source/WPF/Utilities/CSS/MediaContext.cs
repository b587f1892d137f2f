using System;
using System.Collections.Generic;

namespace Infragistics.Documents.Core.CSS
{
	internal class MediaContext
	{
		public static readonly MediaContext Screen = new MediaContext(MediaType.Screen, true);

		public readonly Dictionary<MediaFeature, object> _features;
		public readonly bool IsReadOnly;
		public readonly MediaType Type;

		public MediaContext(MediaType type, bool isReadOnly = false)
		{
			_features = new Dictionary<MediaFeature, object>();
			this.Type = type;
		}

		public object GetFeatureValue(MediaFeature feature)
		{
			object value;
			_features.TryGetValue(feature, out value);
			return value;
		}

		public void SetFeatureValue(MediaFeature feature, object value)
		{
			if (this.IsReadOnly)
				return;
			_features[feature] = value;
		}
	}
}
