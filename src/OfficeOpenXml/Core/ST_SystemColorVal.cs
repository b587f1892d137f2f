/*
 * Lists the system colour names a DrawingML colour may take; _3dDkShadow and _3dLight begin with
 * an underscore because a C# identifier cannot begin with a digit.
 */
namespace Infragistics.Documents.OfficeOpenXml.Core
{
	/// <summary>The DrawingML simple type ST_SystemColorVal (system colour names).</summary>
	internal enum ST_SystemColorVal
	{
		scrollBar,
		background,
		activeCaption,
		inactiveCaption,
		menu,
		window,
		windowFrame,
		menuText,
		windowText,
		captionText,
		activeBorder,
		inactiveBorder,
		appWorkspace,
		highlight,
		highlightText,
		btnFace,
		btnShadow,
		grayText,
		btnText,
		inactiveCaptionText,
		btnHighlight,
		_3dDkShadow,
		_3dLight,
		infoText,
		infoBk,
		hotLight,
		gradientActiveCaption,
		gradientInactiveCaption,
		menuHighlight,
		menuBar
	}
}
