/*
 * Describes the output medium that media queries are evaluated against: a media type plus a table
 * of feature values keyed by feature. The shared Screen instance is read-only, so SetFeatureValue
 * ignores writes to it. Its static constructor fills the dictionary directly, which bypasses that
 * check. A static field initializer runs before the static constructor body, so Screen already
 * exists when the body fills it.
 */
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

		static MediaContext()
		{
			// The features of a typical screen: a 1920 x 1080 pixel landscape display with 8 bits per colour component.
			Screen._features[MediaFeature.Width] = Screen._features[MediaFeature.DeviceWidth] = new Values.DimensionValue(1920, "px");
			Screen._features[MediaFeature.Height] = Screen._features[MediaFeature.DeviceHeight] = new Values.DimensionValue(1080, "px");
			Screen._features[MediaFeature.Orientation] = "landscape";
			Screen._features[MediaFeature.AspectRatio] = Screen._features[MediaFeature.DeviceAspectRatio] = new CSSBinaryExpression(16, CSSOperator.Fraction, 9);
			Screen._features[MediaFeature.Color] = 8;
		}

		public MediaContext(MediaType type, bool isReadOnly = false)
		{
			_features = new Dictionary<MediaFeature, object>();
			this.IsReadOnly = isReadOnly;
			this.Type = type;
		}

		/// <summary>
		/// Returns null when the feature was never set, and MediaQueryExpression.IsMediaAllowed
		/// treats that as a failed match.
		/// </summary>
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
