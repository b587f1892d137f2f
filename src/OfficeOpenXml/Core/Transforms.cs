namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// The position, size, rotation and flips of a shape (xfrm).
	/// </summary>
	internal class CT_Transform2D
	{
		public ST_Angle? Rotation { get; set; }

		public bool? HorizontalFlip { get; set; }

		public bool? VerticalFlip { get; set; }

		public CT_Point2D Offset { get; set; }

		public CT_PositiveSize2D Extents { get; set; }

		/// <summary>
		/// Returns the rotation, or the schema default (0) when none is set.
		/// </summary>
		public ST_Angle GetRotationResolved()
		{
			return this.Rotation ?? default(ST_Angle);
		}

		/// <summary>
		/// Returns the horizontal flip, or the schema default (false) when none is set.
		/// </summary>
		public bool GetHorizontalFlipResolved()
		{
			return this.HorizontalFlip ?? false;
		}

		/// <summary>
		/// Returns the vertical flip, or the schema default (false) when none is set.
		/// </summary>
		public bool GetVerticalFlipResolved()
		{
			return this.VerticalFlip ?? false;
		}
	}

	/// <summary>
	/// The transform of a group (xfrm in grpSpPr): also the offset and size of the children's coordinate space.
	/// </summary>
	internal class CT_GroupTransform2D : CT_Transform2D
	{
		/// <summary>
		/// Children are laid out in this space: a child at ChildOffset lands at Offset, and
		/// ChildExtents is stretched to Extents. A ChildExtents CX of 200 in an Extents CX of 100
		/// halves each child's width.
		/// </summary>
		public CT_Point2D ChildOffset { get; set; }

		public CT_PositiveSize2D ChildExtents { get; set; }
	}

	/// <summary>
	/// A point in EMUs (off, chOff, pos).
	/// </summary>
	internal class CT_Point2D
	{
		/// <summary>
		/// EMUs: 914400 per inch, 12700 per point.
		/// </summary>
		public ST_Coordinate X { get; set; }

		public ST_Coordinate Y { get; set; }
	}

	/// <summary>
	/// A size in EMUs (ext, chExt).
	/// </summary>
	internal class CT_PositiveSize2D
	{
		public ST_PositiveCoordinate CX { get; set; }

		public ST_PositiveCoordinate CY { get; set; }
	}
}
