namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>
	/// The locks that shapes, pictures and connection shapes share (the schema's attribute group AG_Locking).
	/// </summary>
	internal abstract class AG_Locking
	{
		/// <summary>
		/// Bools default to false, so a new lock object locks nothing.
		/// </summary>
		public bool NoGrp { get; set; }

		public bool NoSelect { get; set; }

		public bool NoRot { get; set; }

		public bool NoChangeAspect { get; set; }

		public bool NoMove { get; set; }

		public bool NoResize { get; set; }

		public bool NoEditPoints { get; set; }

		public bool NoAdjustHandles { get; set; }

		public bool NoChangeArrowheads { get; set; }

		public bool NoChangeShapeType { get; set; }
	}

	/// <summary>
	/// What an application may not let the user do with a shape (spLocks).
	/// </summary>
	internal class CT_ShapeLocking : AG_Locking
	{
		/// <summary>
		/// NoTextEdit exists only for shapes and NoCrop only for pictures. Connectors add nothing
		/// to the base.
		/// </summary>
		public bool NoTextEdit { get; set; }
	}

	/// <summary>
	/// What an application may not let the user do with a picture (picLocks).
	/// </summary>
	internal class CT_PictureLocking : AG_Locking
	{
		public bool NoCrop { get; set; }
	}

	/// <summary>
	/// What an application may not let the user do with a connection shape (cxnSpLocks).
	/// </summary>
	internal class CT_ConnectorLocking : AG_Locking
	{
	}

	/// <summary>
	/// What an application may not let the user do with a group shape (grpSpLocks).
	/// </summary>
	internal class CT_GroupLocking
	{
		/// <summary>
		/// Group and frame locks do not derive from AG_Locking. They declare their shared flags
		/// again, each adding one of its own: NoUngrp here, NoDrilldown on frames.
		/// </summary>
		public bool NoGrp { get; set; }

		public bool NoUngrp { get; set; }

		public bool NoSelect { get; set; }

		public bool NoRot { get; set; }

		public bool NoChangeAspect { get; set; }

		public bool NoMove { get; set; }

		public bool NoResize { get; set; }
	}

	/// <summary>
	/// What an application may not let the user do with a graphic frame (graphicFrameLocks).
	/// </summary>
	internal class CT_GraphicalObjectFrameLocking
	{
		public bool NoGrp { get; set; }

		public bool NoDrilldown { get; set; }

		public bool NoSelect { get; set; }

		public bool NoChangeAspect { get; set; }

		public bool NoMove { get; set; }

		public bool NoResize { get; set; }
	}
}
