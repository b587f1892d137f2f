/*
 * Reads and writes the attributes of the shared DrawingML shape elements: shapes, pictures,
 * connectors, group shapes, graphic frames, and their property, lock and transform children. A
 * derived class chooses the namespace. The constructor builds each element name from the strict
 * namespace string it receives, and GetNamespaceUri returns the strict or transitional string
 * depending on the conformance class. Each Read method walks the attributes of the element the
 * part manager's read manager is on, sets every out value to a default, and overwrites it when a
 * name matches. Each Write method opens an element under this definition's prefix and writes
 * mostly the attributes that differ from those defaults; closing the element and writing its
 * children is left to the caller.
 */
using System;
using System.Globalization;
using Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions;
using Infragistics.Documents.OfficeOpenXml.Core.PartManagers;


namespace Infragistics.Documents.OfficeOpenXml.Core.NamespaceDefinitions
{
	/// <summary>
	/// Summary description for DrawingNamespaceDefinitionBase.
	/// </summary>
	internal abstract class DrawingNamespaceDefinitionBase
		: XmlNamespaceDefinitionBase
	{
		#region Private/Internal Methods

		#region ReadXXXElement

		/// <summary>
		/// CT_Connection
		/// </summary>
		private void ReadCT_ConnectionElement( XmlPartManagerBase partManager, string elementName,
			out UInt32 idValue,
			out UInt32 idxValue )
		{
			// Both outputs start at zero, so a missing id or idx reads as 0. The writer treats 0
			// the same way and omits it, so the two stay symmetric.
			idValue = 0; 
			idxValue = 0;

			// The attributes come from whatever element the read manager is currently on, so the
			// caller must have moved it onto the stCxn or endCxn element before calling.
			foreach( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				// The strict qualified name is compared with bare local names such as "id" and
				// "idx". Anything else falls to the default branch and is ignored.
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					case DrawingNamespaceDefinitionBase.id_Attribute:
						// UInt32.Parse with the invariant culture throws OverflowException for
						// out-of-range text such as "-1" or "4294967296", and FormatException for
						// non-numeric text. Either exception propagates to the caller.
						idValue = UInt32.Parse( attributeValue.Value, CultureInfo.InvariantCulture );
						break;
					case DrawingNamespaceDefinitionBase.idx_Attribute:
						idxValue = UInt32.Parse( attributeValue.Value, CultureInfo.InvariantCulture );
						break;
					default:
						break;
				}
			}
		}

		#endregion //ReadXXXElement		

		#region WriteXXXElement

		/// <summary>
		/// CT_Connection
		/// </summary>
		private void WriteCT_ConnectionElement( XmlPartManagerBase partManager, string elementName,
			UInt32 idValue = 0,
			UInt32 idxValue = 0 )
		{
			// Opens the element without closing it, so the attribute writes below land on it.
			// Ending the element is up to the caller.
			partManager.XmlWriteManager.WriteStartElement( elementName, this.NamespacePrefix );
			
			// Zero is skipped because the reader defaults to zero. An id of 0 therefore writes
			// nothing and still reads back as 0.
			if ( idValue != 0 )
			{
				string s = idValue.ToString( CultureInfo.InvariantCulture );
				
				partManager.XmlWriteManager.WriteAttribute( id_Attribute, s );
			}

			// The same rule applies to idx: 3 writes idx with the text "3", while 0 writes no
			// attribute at all.
			if ( idxValue != 0 )
			{
				string s = idxValue.ToString( CultureInfo.InvariantCulture );
				partManager.XmlWriteManager.WriteAttribute( idx_Attribute, s );
			}
		}
		#endregion //WriteXXXElement

		#region Macro Attribute

		/// <summary>
		/// Writes macro onto whatever element is currently open, so it must run after
		/// WriteStartElement and before any child content. It is static because it uses only the
		/// part manager passed in.
		/// </summary>
		public static void WriteMacroAttribute( XmlPartManagerBase partManager, string value )
		{
			// Null and empty both mean no macro, so nothing is written. This lets the picture
			// writer's empty-string default and the null defaults of the other writers produce the
			// same output.
			if ( string.IsNullOrEmpty( value ) )
				return;

			partManager.XmlWriteManager.WriteAttribute( macro_Attribute, value );
		}
		#endregion //Macro Attribute

		#region DrawingMLNodeTypes Read/Write

		#region BlipFill

		/// <summary>
		/// Both outputs are nullable, so an absent dpi or rotWithShape stays null and can be told
		/// apart from an explicit 0 or false.
		/// </summary>
		public void ReadBlipFillElement( XmlPartManagerBase partManager,
			out UInt32? dpiValue,
			out bool? rotWithShapeValue )
		{
			dpiValue = default( UInt32? );
			rotWithShapeValue = default( bool? );

			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					case dpi_Attribute:
						// Uses the same invariant-culture UInt32 parsing as the connection ids, so
						// negative or non-numeric dpi text throws.
						dpiValue = UInt32.Parse( attributeValue.Value, CultureInfo.InvariantCulture );
						break;
					case rotWithShape_Attribute:
						// ST_OnOff.ParseBool converts the on/off text to a bool; every boolean
						// attribute in this class goes through it.
						rotWithShapeValue = ST_OnOff.ParseBool( attributeValue.Value );
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Mirrors the reader: null omits the attribute, while any real value, including 0 or
		/// false, is written. An explicit rotWithShape of false therefore round-trips as an
		/// attribute rather than disappearing.
		/// </summary>
		public void WriteBlipFillElement( XmlPartManagerBase partManager,
			UInt32? dpiValue,
			bool? rotWithShapeValue )
		{
			partManager.XmlWriteManager.WriteStartElement( blipFill, this.NamespacePrefix );
			
			if ( dpiValue.HasValue )
			{
				string s = dpiValue.Value.ToString( CultureInfo.InvariantCulture );
				
				partManager.XmlWriteManager.WriteAttribute( dpi_Attribute, s );
			}

			if ( rotWithShapeValue.HasValue )
			{
				// ST_OnOff.ToString is the writing counterpart of ParseBool and is used for every
				// boolean attribute the writers emit.
				string s = ST_OnOff.ToString( rotWithShapeValue.Value );
				partManager.XmlWriteManager.WriteAttribute( rotWithShape_Attribute, s );
			}
		}
		#endregion // BlipFill

		#region CNvCxnSpPr

		/// <summary>
		/// Conditional("DEBUG") makes the compiler drop every call to this method in builds without
		/// the DEBUG symbol. The switch has only a default branch, so each attribute is visited and
		/// none is stored.
		/// </summary>
		[System.Diagnostics.Conditional( "DEBUG" )]
		public void ReadCNvCxnSpPrElement( XmlPartManagerBase partManager )
		{
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Writes only the start tag. This element carries no attributes here; children and the end
		/// tag come from the caller.
		/// </summary>
		public void WriteCNvCxnSpPrElement( XmlPartManagerBase partManager )
		{
			partManager.XmlWriteManager.WriteStartElement( cNvCxnSpPr, this.NamespacePrefix );
		}
		#endregion // CNvCxnSpPr

		#region CNvGraphicFramePr

		/// <summary>
		/// Same DEBUG-only pattern as ReadCNvCxnSpPrElement: calls vanish outside DEBUG builds and
		/// no attribute is captured.
		/// </summary>
		[System.Diagnostics.Conditional( "DEBUG" )]
		public void ReadCNvGraphicFramePrElement( XmlPartManagerBase partManager )
		{
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Start tag only; the caller closes it after writing any children.
		/// </summary>
		public void WriteCNvGraphicFramePrElement( XmlPartManagerBase partManager )
		{
			partManager.XmlWriteManager.WriteStartElement( cNvGraphicFramePr, this.NamespacePrefix );
		}
		#endregion // CNvGraphicFramePr

		#region CNvGrpSpPr

		/// <summary>
		/// DEBUG-only attribute walk with no named cases, like the other parameterless readers in
		/// this class.
		/// </summary>
		[System.Diagnostics.Conditional( "DEBUG" )]
		public void ReadCNvGrpSpPrElement( XmlPartManagerBase partManager )
		{
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Opens the group shape's non-visual properties element with no attributes.
		/// </summary>
		public void WriteCNvGrpSpPrElement( XmlPartManagerBase partManager )
		{
			partManager.XmlWriteManager.WriteStartElement( cNvGrpSpPr, this.NamespacePrefix );
		}
		#endregion // CNvGrpSpPr

		#region CNvPicPr

		public void ReadCNvPicPrElement( XmlPartManagerBase partManager,
			out bool preferRelativeResizeValue ) // = true
		{
			// Defaults to true, so an element without preferRelativeResize reads as true. The
			// writer emits the attribute only for false.
			preferRelativeResizeValue = true; 

			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				// Uses an if instead of a switch because only one name is recognised; every other
				// attribute is skipped.
				string qualifiedName = attributeName.GetStrictQualifiedName( partManager.DocumentManager );
				if ( qualifiedName == DrawingNamespaceDefinitionBase.preferRelativeResize_Attribute )
				{
					preferRelativeResizeValue = ST_OnOff.ParseBool( attributeValue.Value );
				}
			}
		}

		public void WriteCNvPicPrElement( XmlPartManagerBase partManager,
			bool preferRelativeResizeValue = true )
		{
			partManager.XmlWriteManager.WriteStartElement( cNvPicPr, this.NamespacePrefix );
			
			// Only false is written, because true is the reader's default. False gives an
			// attribute holding ST_OnOff's false text, and true gives a bare element.
			if ( !preferRelativeResizeValue )
			{
				string s = ST_OnOff.ToString( preferRelativeResizeValue );
				partManager.XmlWriteManager.WriteAttribute( preferRelativeResize_Attribute, s );
			}
		}
		#endregion // CNvPicPr

		#region CNvPr

		public void ReadCNvPrElement( XmlPartManagerBase partManager,
			out ST_DrawingElementId idValue,
			out string nameValue,
			out string descrValue,
			out bool hiddenValue,
			out string titleValue )
		{
			// Delegates to the shared non-visual drawing properties reader, passing this
			// definition's cNvPr name. The defaults for id, name, descr, hidden and title are set
			// there, not here.
			DrawingMLMain.ReadCT_NonVisualDrawingPropsElement( partManager, this.cNvPr,
				out idValue,
				out nameValue,
				out descrValue,
				out hiddenValue,
				out titleValue );
		}

		public void WriteCNvPrElement( XmlPartManagerBase partManager,
			ST_DrawingElementId idValue,
			string nameValue,
			string descrValue = null,
			bool hiddenValue = false,
			string titleValue = null )
		{
			// Delegates to the shared writer with this definition's cNvPr name. The optional
			// descr, hidden and title arguments are passed through unchanged.
			DrawingMLMain.WriteCT_NonVisualDrawingPropsElement( partManager, this.cNvPr,
				idValue,
				nameValue,
				descrValue,
				hiddenValue,
				titleValue );
		}
		#endregion CNvPr

		#region CNvSpPr

		public void ReadCNvSpPrElement( XmlPartManagerBase partManager,
			out bool txBoxValue ) // = false
		{
			// txBox defaults to false and is written only when true, the reverse of the
			// preferRelativeResize rule above.
			txBoxValue = false;

			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				string qualifiedName = attributeName.GetStrictQualifiedName( partManager.DocumentManager );
				if ( qualifiedName == DrawingNamespaceDefinitionBase.txBox_Attribute )
				{
					txBoxValue = ST_OnOff.ParseBool( attributeValue.Value );
				}
			}
		}

		public void WriteCNvSpPrElement( XmlPartManagerBase partManager,
			bool txBoxValue = false )
		{
			partManager.XmlWriteManager.WriteStartElement( cNvSpPr, this.NamespacePrefix );
			
			// Only true is written; false leaves the element bare, which matches the reader's
			// default.
			if ( txBoxValue )
			{
				string s = ST_OnOff.ToString( txBoxValue );
				partManager.XmlWriteManager.WriteAttribute( txBox_Attribute, s );
			}
		}
		#endregion // CNvSpPr

		#region CxnSp

		public void ReadCxnSpElement( XmlPartManagerBase partManager,
			out string macroValue,
			out bool fPublishedValue ) // =  false
		{
			// macro starts as null (the default for string), and fPublished starts as false.
			macroValue = default( string );
			fPublishedValue = false;

			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					case DrawingNamespaceDefinitionBase.macro_Attribute:
						macroValue = attributeValue.Value;
						break;
					case DrawingNamespaceDefinitionBase.fPublished_Attribute:
						fPublishedValue = ST_OnOff.ParseBool( attributeValue.Value );
						break;
					default:
						break;
				}
			}
		}

		public void WriteCxnSpElement( XmlPartManagerBase partManager,
			string macroValue = default ( string ),
			bool fPublishedValue = false ) // = false
		{
			partManager.XmlWriteManager.WriteStartElement( cxnSp, this.NamespacePrefix );
			
			// Must follow WriteStartElement so that macro becomes an attribute of cxnSp. A null or
			// empty macro writes nothing.
			WriteMacroAttribute( partManager, macroValue );

			// fPublished is written only when true, since false is the reader's default.
			if ( fPublishedValue )
			{
				string s = ST_OnOff.ToString( fPublishedValue );
				partManager.XmlWriteManager.WriteAttribute( fPublished_Attribute, s );
			}
		}
		#endregion // CxnSp

		#region CxnSpLocks

		public void ReadCxnSpLocksElement( XmlPartManagerBase partManager,
			out bool noGrpValue,            // = false
			out bool noSelectValue,         // = false
			out bool noRotValue,            // = false
			out bool noChangeAspectValue,   // = false
			out bool noMoveValue,           // = false
			out bool noResizeValue,         // = false
			out bool noEditPointsValue,     // = false
			out bool noAdjustHandlesValue,  // = false
			out bool noChangeArrowheadsValue, // = false
			out bool noChangeShapeTypeValue ) // = false
		{
			// All ten lock flags start false, so any lock whose attribute is absent reads as off.
			noGrpValue = false;
			noSelectValue = false;    
			noRotValue = false;
			noChangeAspectValue = false;
			noMoveValue = false;
			noResizeValue = false;
			noEditPointsValue = false;
			noAdjustHandlesValue = false;
			noChangeArrowheadsValue = false;
			noChangeShapeTypeValue = false;    
			
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				var attributeName = attributeValue.AttributeName;
				// Each case parses one flag with ST_OnOff.ParseBool, and unknown names fall to the
				// default branch. Because each match overwrites its local, a name that matched
				// twice would keep the later value.
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					case noGrp_Attribute:               noGrpValue = ST_OnOff.ParseBool( attributeValue.Value );               break;
					case noSelect_Attribute:            noSelectValue = ST_OnOff.ParseBool( attributeValue.Value );            break;
					case noRot_Attribute:               noRotValue = ST_OnOff.ParseBool( attributeValue.Value );               break;
					case noChangeAspect_Attribute:      noChangeAspectValue = ST_OnOff.ParseBool( attributeValue.Value );      break;
					case noMove_Attribute:              noMoveValue = ST_OnOff.ParseBool( attributeValue.Value );              break;
					case noResize_Attribute:            noResizeValue = ST_OnOff.ParseBool( attributeValue.Value );            break;
					case noEditPoints_Attribute:        noEditPointsValue = ST_OnOff.ParseBool( attributeValue.Value );        break;
					case noAdjustHandles_Attribute:     noAdjustHandlesValue = ST_OnOff.ParseBool( attributeValue.Value );     break;
					case noChangeArrowheads_Attribute:  noChangeArrowheadsValue = ST_OnOff.ParseBool( attributeValue.Value );  break;
					case noChangeShapeType_Attribute:   noChangeShapeTypeValue = ST_OnOff.ParseBool( attributeValue.Value );   break;
					default:
						break;
				}
			}
		}

		public void WriteCxnSpLocksElement( XmlPartManagerBase partManager,
			bool noGrpValue = false,            // = default( bool )
			bool noSelectValue = false,         // = default( bool )
			bool noRotValue = false,            // = default( bool )
			bool noChangeAspectValue = false,   // = default( bool )
			bool noMoveValue = false,           // = default( bool )
			bool noResizeValue = false,         // = default( bool )
			bool noEditPointsValue = false,     // = default( bool )
			bool noAdjustHandlesValue = false,  // = default( bool )
			bool noChangeArrowheadsValue = false, // = default( bool )
			bool noChangeShapeTypeValue = false ) // = default( bool )
		{
			// Each flag is written only when true. With every argument left at its default, the
			// output is a bare cxnSpLocks start tag, which reads back as all false.
			partManager.XmlWriteManager.WriteStartElement( cxnSpLocks, this.NamespacePrefix );
			string s;
			// The blocks run in a fixed order. For example, noRot and noMove set to true produce
			// noRot followed by noMove, and all other flags are omitted.
			if ( noGrpValue )
			{
				s = ST_OnOff.ToString( noGrpValue );
				partManager.XmlWriteManager.WriteAttribute( noGrp_Attribute, s );
			}
			if ( noSelectValue )
			{
				s = ST_OnOff.ToString( noSelectValue );
				partManager.XmlWriteManager.WriteAttribute( noSelect_Attribute, s );
			}
			if ( noRotValue )
			{
				s = ST_OnOff.ToString( noRotValue );
				partManager.XmlWriteManager.WriteAttribute( noRot_Attribute, s );
			}
			if ( noChangeAspectValue )
			{
				s = ST_OnOff.ToString( noChangeAspectValue );
				partManager.XmlWriteManager.WriteAttribute( noChangeAspect_Attribute, s );
			}
			if ( noMoveValue )
			{
				s = ST_OnOff.ToString( noMoveValue );
				partManager.XmlWriteManager.WriteAttribute( noMove_Attribute, s );
			}
			if ( noResizeValue )
			{
				s = ST_OnOff.ToString( noResizeValue );
				partManager.XmlWriteManager.WriteAttribute( noResize_Attribute, s );
			}
			if ( noEditPointsValue )
			{
				s = ST_OnOff.ToString( noEditPointsValue );
				partManager.XmlWriteManager.WriteAttribute( noEditPoints_Attribute, s );
			}
			if ( noAdjustHandlesValue )
			{
				s = ST_OnOff.ToString( noAdjustHandlesValue );
				partManager.XmlWriteManager.WriteAttribute( noAdjustHandles_Attribute, s );
			}
			if ( noChangeArrowheadsValue )
			{
				s = ST_OnOff.ToString( noChangeArrowheadsValue );
				partManager.XmlWriteManager.WriteAttribute( noChangeArrowheads_Attribute, s );
			}
			if ( noChangeShapeTypeValue )
			{
				s = ST_OnOff.ToString( noChangeShapeTypeValue );
				partManager.XmlWriteManager.WriteAttribute( noChangeShapeType_Attribute, s );
			}
		}
		#endregion // CxnSpLocks

		#region EndCxn

		public void ReadEndCxnElement( XmlPartManagerBase partManager,
			out UInt32 idValue,
			out UInt32 idxValue )
		{
			// Passes endCxn as the element name, but the shared reader takes attributes from the
			// current element, so the caller must already be positioned on endCxn.
			this.ReadCT_ConnectionElement( partManager, endCxn, out idValue, out idxValue );
		}

		public void WriteEndCxnElement( XmlPartManagerBase partManager,
			UInt32 idValue = 0,
			UInt32 idxValue = 0 )
		{
			// Writes the endCxn start tag and omits id and idx when they are zero.
			this.WriteCT_ConnectionElement( partManager, endCxn, idValue, idxValue );
		}
		#endregion // EndCxn

		#region GraphicFrame

		public void ReadGraphicFrameElement( XmlPartManagerBase partManager,
			out string macroValue,
			out bool fPublishedValue ) // = false
		{
			// macro starts as null, unlike the picture reader, which starts it as an empty string.
			// WriteMacroAttribute skips both on write.
			macroValue = null;
			fPublishedValue = false;

			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					case DrawingNamespaceDefinitionBase.macro_Attribute:
						macroValue = attributeValue.Value;
						break;
					case DrawingNamespaceDefinitionBase.fPublished_Attribute:
						fPublishedValue = ST_OnOff.ParseBool( attributeValue.Value );
						break;
					default:
						break;
				}
			}
		}

		public void WriteGraphicFrameElement( XmlPartManagerBase partManager,
			string macroValue = default( string ),
			bool fPublishedValue = false ) // = false
		{
			partManager.XmlWriteManager.WriteStartElement( graphicFrame, this.NamespacePrefix );
			
			// Called right after the start tag so that macro becomes an attribute of graphicFrame.
			WriteMacroAttribute( partManager, macroValue );
			
			// fPublished appears only when true, following the same rule as the connector and
			// picture writers.
			if ( fPublishedValue )
			{
				string s = ST_OnOff.ToString( fPublishedValue );
				partManager.XmlWriteManager.WriteAttribute( fPublished_Attribute, s );
			}
		}
		#endregion // GraphicFrame

		#region GrpSp

		/// <summary>
		/// DEBUG-only attribute walk for the group shape element; no attribute is stored.
		/// </summary>
		[System.Diagnostics.Conditional( "DEBUG" )]
		public void ReadGrpSpElement( XmlPartManagerBase partManager )
		{
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					default:
						break;
				}
			}
		}

		public void WriteGrpSpElement( XmlPartManagerBase partManager )
		{
			// Start tag only, so the group's children are written inside it by the caller.
			partManager.XmlWriteManager.WriteStartElement( grpSp, this.NamespacePrefix );
		}
		#endregion // GrpSp

		#region GrpSpLocks

		public void ReadGrpSpLocksElement( XmlPartManagerBase partManager,
			out bool noGrpValue,        // = false
			out bool noUngrpValue,      // = false
			out bool noSelectValue,     // = false
			out bool noRotValue,        // = false
			out bool noChangeAspectValue, // = false
			out bool noMoveValue,       // = false
			out bool noResizeValue )    // = false
		{
			// Seven flags, including noUngrp, which the connector locks do not have. All start
			// false, so a bare grpSpLocks means nothing is locked.
			noGrpValue = false;
			noUngrpValue = false;
			noSelectValue = false;
			noRotValue = false;
			noChangeAspectValue = false;
			noMoveValue = false;
			noResizeValue = false; 

			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				// Matches the same bare names as the connector locks reader, plus noUngrp. Other
				// names are ignored.
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					case DrawingNamespaceDefinitionBase.noGrp_Attribute:            noGrpValue = ST_OnOff.ParseBool( attributeValue.Value );            break;
					case DrawingNamespaceDefinitionBase.noUngrp_Attribute:          noUngrpValue = ST_OnOff.ParseBool( attributeValue.Value );          break;
					case DrawingNamespaceDefinitionBase.noSelect_Attribute:         noSelectValue = ST_OnOff.ParseBool( attributeValue.Value );         break;
					case DrawingNamespaceDefinitionBase.noRot_Attribute:            noRotValue = ST_OnOff.ParseBool( attributeValue.Value );            break;
					case DrawingNamespaceDefinitionBase.noChangeAspect_Attribute:   noChangeAspectValue = ST_OnOff.ParseBool( attributeValue.Value );   break;
					case DrawingNamespaceDefinitionBase.noMove_Attribute:           noMoveValue = ST_OnOff.ParseBool( attributeValue.Value );           break;
					case DrawingNamespaceDefinitionBase.noResize_Attribute:         noResizeValue = ST_OnOff.ParseBool( attributeValue.Value );         break;
					default:
						break;
				}
			}
		}

		public void WriteGrpSpLocksElement( XmlPartManagerBase partManager,
			bool noGrpValue = false,                // = default( bool )
			bool noUngrpValue = false,              // = default( bool )
			bool noSelectValue = false,             // = default( bool )
			bool noRotValue = false,                // = default( bool )
			bool noChangeAspectValue = false,       // = default( bool )
			bool noMoveValue = false,               // = default( bool )
			bool noResizeValue = false )            // = default( bool )
		{
			// Each true flag adds one attribute in the order below, and false flags are omitted,
			// matching the reader's all-false defaults.
			partManager.XmlWriteManager.WriteStartElement( grpSpLocks, this.NamespacePrefix );
			string s;
			if ( noGrpValue )
			{
				s = ST_OnOff.ToString( noGrpValue );
				partManager.XmlWriteManager.WriteAttribute( noGrp_Attribute, s );
			}
			if ( noUngrpValue )
			{
				s = ST_OnOff.ToString( noUngrpValue );
				partManager.XmlWriteManager.WriteAttribute( noUngrp_Attribute, s );
			}
			if ( noSelectValue )
			{
				s = ST_OnOff.ToString( noSelectValue );
				partManager.XmlWriteManager.WriteAttribute( noSelect_Attribute, s );
			}
			if ( noRotValue )
			{
				s = ST_OnOff.ToString( noRotValue );
				partManager.XmlWriteManager.WriteAttribute( noRot_Attribute, s );
			}
			if ( noChangeAspectValue )
			{
				s = ST_OnOff.ToString( noChangeAspectValue );
				partManager.XmlWriteManager.WriteAttribute( noChangeAspect_Attribute, s );
			}
			if ( noMoveValue )
			{
				s = ST_OnOff.ToString( noMoveValue );
				partManager.XmlWriteManager.WriteAttribute( noMove_Attribute, s );
			}
			if ( noResizeValue )
			{
				s = ST_OnOff.ToString( noResizeValue );
				partManager.XmlWriteManager.WriteAttribute( noResize_Attribute, s );
			}
		}
		#endregion // GrpSpLocks

		#region GrpSpPr

		public void ReadGrpSpPrElement( XmlPartManagerBase partManager,
			out ST_BlackWhiteMode? bwModeValue ) // = null
		{
			// Stays null until a bwMode attribute is seen, so an absent mode remains distinct from
			// any explicit one.
			bwModeValue = default( ST_BlackWhiteMode? );

			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				string qualifiedName = attributeName.GetStrictQualifiedName( partManager.DocumentManager );
				if ( qualifiedName == DrawingNamespaceDefinitionBase.bwMode_Attribute )
				{
					// The base helper maps the text to ST_BlackWhiteMode, and clr is passed as its
					// second argument.
					bwModeValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_BlackWhiteMode>( attributeValue.Value, ST_BlackWhiteMode.clr );
				}
			}
		}

		public void WriteGrpSpPrElement( XmlPartManagerBase partManager,
			ST_BlackWhiteMode? bwModeValue = default( ST_BlackWhiteMode? ) )
		{
			partManager.XmlWriteManager.WriteStartElement( grpSpPr, this.NamespacePrefix );

			// Written only when a mode is given. The text comes from the base helper that pairs
			// with the parse used when reading.
			if ( bwModeValue.HasValue )
			{
				string s = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_BlackWhiteMode>( bwModeValue.Value );
				partManager.XmlWriteManager.WriteAttribute( bwMode_Attribute, s );
			}
		}

		#endregion // GrpSpPr

		#region NvCxnSpPr

		/// <summary>
		/// DEBUG-only walk over the connector's non-visual properties attributes; nothing is
		/// captured.
		/// </summary>
		[System.Diagnostics.Conditional( "DEBUG" )]
		public void ReadNvCxnSpPrElement( XmlPartManagerBase partManager )
		{
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Start tag only; the caller writes the cNvPr and cNvCxnSpPr children and closes it.
		/// </summary>
		public void WriteNvCxnSpPrElement( XmlPartManagerBase partManager )
		{
			partManager.XmlWriteManager.WriteStartElement( nvCxnSpPr, this.NamespacePrefix );
		}
		#endregion // NvCxnSpPr

		#region NvGraphicFramePr

		/// <summary>
		/// DEBUG-only, like the other readers that take no out values.
		/// </summary>
		[System.Diagnostics.Conditional( "DEBUG" )]
		public void ReadNvGraphicFramePrElement( XmlPartManagerBase partManager )
		{
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Opens the graphic frame's non-visual properties element without attributes.
		/// </summary>
		public void WriteNvGraphicFramePrElement( XmlPartManagerBase partManager )
		{
			partManager.XmlWriteManager.WriteStartElement( nvGraphicFramePr, this.NamespacePrefix );
		}
		#endregion // NvGraphicFramePr

		#region NvGrpSpPr

		/// <summary>
		/// DEBUG-only attribute walk; no named cases.
		/// </summary>
		[System.Diagnostics.Conditional( "DEBUG" )]
		public void ReadNvGrpSpPrElement( XmlPartManagerBase partManager )
		{
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Opens the group's non-visual properties element; its children follow from the caller.
		/// </summary>
		public void WriteNvGrpSpPrElement( XmlPartManagerBase partManager )
		{
			partManager.XmlWriteManager.WriteStartElement( nvGrpSpPr, this.NamespacePrefix );
		}
		#endregion // NvGrpSpPr

		#region NvPicPr

		/// <summary>
		/// DEBUG-only attribute walk for the picture's non-visual properties.
		/// </summary>
		[System.Diagnostics.Conditional( "DEBUG" )]
		public void ReadNvPicPrElement( XmlPartManagerBase partManager )
		{
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Start tag only, with no attributes.
		/// </summary>
		public void WriteNvPicPrElement( XmlPartManagerBase partManager )
		{
			partManager.XmlWriteManager.WriteStartElement( nvPicPr, this.NamespacePrefix );
		}
		#endregion // NvPicPr

		#region NvSpPr

		/// <summary>
		/// DEBUG-only attribute walk for the shape's non-visual properties.
		/// </summary>
		[System.Diagnostics.Conditional( "DEBUG" )]
		public void ReadNvSpPrElement( XmlPartManagerBase partManager )
		{
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Start tag only; the caller adds children such as cNvPr and cNvSpPr.
		/// </summary>
		public void WriteNvSpPrElement( XmlPartManagerBase partManager )
		{
			partManager.XmlWriteManager.WriteStartElement( nvSpPr, this.NamespacePrefix );
		}
		#endregion // NvSpPr

		#region Pic

		public void ReadPicElement( XmlPartManagerBase partManager,
			out string macroValue,
			out bool fPublishedValue ) // = false
		{
			// Empty string rather than null, so an absent macro on a picture reads as "".
			// WritePicElement's "" default is skipped by WriteMacroAttribute, so the attribute
			// stays absent on a round trip.
			macroValue = "";
			fPublishedValue = false;

			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					case DrawingNamespaceDefinitionBase.macro_Attribute:
						macroValue = attributeValue.Value;
						break;
					case DrawingNamespaceDefinitionBase.fPublished_Attribute:
						fPublishedValue = ST_OnOff.ParseBool( attributeValue.Value );
						break;
					default:
						break;
				}
			}
		}

		public void WritePicElement( XmlPartManagerBase partManager,
			string macroValue = "",
			bool fPublishedValue = false )
		{
			partManager.XmlWriteManager.WriteStartElement( pic, this.NamespacePrefix );
			
			// Runs right after the start tag; an empty or null macro writes nothing.
			WriteMacroAttribute( partManager, macroValue );

			if ( fPublishedValue )
			{
				string s = ST_OnOff.ToString( fPublishedValue );
				partManager.XmlWriteManager.WriteAttribute( fPublished_Attribute, s );
			}
		}
		#endregion // Pic

		#region Sp

		public void ReadSpElement( XmlPartManagerBase partManager,
			out string macroValue,
			out string textlinkValue,
			out bool fLocksTextValue,
			out bool fPublishedValue )
		{
			macroValue = null;
			textlinkValue = null;
			// fLocksText is the one flag here that defaults to true, while macro and textlink
			// start as null and fPublished as false.
			fLocksTextValue = true;
			fPublishedValue = false;

			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				// Four names are recognised; any other attribute on the shape is ignored.
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					case DrawingNamespaceDefinitionBase.macro_Attribute:
						macroValue = attributeValue.Value;
						break;
					case DrawingNamespaceDefinitionBase.textlink_Attribute:
						textlinkValue = attributeValue.Value;
						break;
					case DrawingNamespaceDefinitionBase.fLocksText_Attribute:
						fLocksTextValue = ST_OnOff.ParseBool( attributeValue.Value );
						break;
					case DrawingNamespaceDefinitionBase.fPublished_Attribute:
						fPublishedValue = ST_OnOff.ParseBool( attributeValue.Value );
						break;
					default:
						break;
				}
			}
		}

		public void WriteSpElement( XmlPartManagerBase partManager,
			string macroValue = null,
			string textlinkValue = null,
			bool fLocksTextValue = true, // = true
			bool fPublishedValue = false ) // = false
		{
			partManager.XmlWriteManager.WriteStartElement( sp, this.NamespacePrefix );

			WriteMacroAttribute( partManager, macroValue );

			string s = textlinkValue;
			partManager.XmlWriteManager.WriteAttribute( textlink_Attribute, s );

			// fLocksText is written only when false, since true is the reader's default.
			// fPublished below follows the opposite rule.
			if ( !fLocksTextValue )
			{
				s = ST_OnOff.ToString( fLocksTextValue );
				partManager.XmlWriteManager.WriteAttribute( fLocksText_Attribute, s );
			}

			// fPublished is written only when true; s is reused for its text.
			if ( fPublishedValue )
			{
				s = ST_OnOff.ToString( fPublishedValue );
				partManager.XmlWriteManager.WriteAttribute( fPublished_Attribute, s );
			}
		}
		#endregion // Sp

		#region SpPr

		public void ReadSpPrElement( XmlPartManagerBase partManager,
			out ST_BlackWhiteMode? bwModeValue ) // = null
		{
			// Same bwMode handling as the group shape properties reader: null means the attribute
			// was absent.
			bwModeValue = default( ST_BlackWhiteMode? );

			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				string qualifiedName = attributeName.GetStrictQualifiedName( partManager.DocumentManager );
				if ( qualifiedName == DrawingNamespaceDefinitionBase.bwMode_Attribute )
				{
					bwModeValue = XmlNamespaceDefinitionBase.ParseAttributeEnumValue<ST_BlackWhiteMode>( attributeValue.Value, ST_BlackWhiteMode.clr );
				}
			}
		}

		public void WriteSpPrElement( XmlPartManagerBase partManager,
			ST_BlackWhiteMode? bwModeValue = default( ST_BlackWhiteMode? ) )
		{
			partManager.XmlWriteManager.WriteStartElement( spPr, this.NamespacePrefix );

			// Omits bwMode when no value is given, so it reads back as null.
			if ( bwModeValue.HasValue )
			{
				string s = XmlNamespaceDefinitionBase.GetEnumAttributeString<ST_BlackWhiteMode>( bwModeValue.Value );
				partManager.XmlWriteManager.WriteAttribute( bwMode_Attribute, s );
			}
		}
		#endregion // SpPr

		#region StCxn

		public void ReadStCxnElement( XmlPartManagerBase partManager,
			out UInt32 idValue,
			out UInt32 idxValue )
		{
			// Start connection: delegates to the shared reader with stCxn. A missing id or idx
			// comes back as 0.
			this.ReadCT_ConnectionElement( partManager, stCxn, out idValue, out idxValue );
		}

		public void WriteStCxnElement( XmlPartManagerBase partManager,
			UInt32 idValue = 0,
			UInt32 idxValue = 0 )
		{
			// Writes the stCxn start tag and omits zero id or idx values.
			this.WriteCT_ConnectionElement( partManager, stCxn, idValue, idxValue );
		}
		#endregion // StCxn

		#region Style

		/// <summary>
		/// DEBUG-only attribute walk for the style element; nothing is stored.
		/// </summary>
		[System.Diagnostics.Conditional( "DEBUG" )]
		public void ReadStyleElement( XmlPartManagerBase partManager )
		{
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					default:
						break;
				}
			}
		}

		public void WriteStyleElement( XmlPartManagerBase partManager )
		{
			// Start tag only; style content is written by the caller.
			partManager.XmlWriteManager.WriteStartElement( style, this.NamespacePrefix );
		}
		#endregion // Style

		#region TxBody

		/// <summary>
		/// DEBUG-only attribute walk for the text body element.
		/// </summary>
		[System.Diagnostics.Conditional( "DEBUG" )]
		public void ReadTxBodyElement( XmlPartManagerBase partManager )
		{
			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					default:
						break;
				}
			}
		}

		public void WriteTxBodyElement( XmlPartManagerBase partManager )
		{
			// Start tag only; paragraphs and body properties come from the caller.
			partManager.XmlWriteManager.WriteStartElement( txBody, this.NamespacePrefix );
		}
		#endregion // TxBody

		#region Xfrm

		public void ReadXfrmElement( XmlPartManagerBase partManager,
			out ST_Angle rotValue,
			out bool flipHValue,
			out bool flipVValue )
		{
			// Rotation defaults to zero degrees and both flips to false, so an xfrm without
			// attributes means no rotation and no flip.
			rotValue = ST_Angle.FromDegrees( 0f );
			flipHValue = false;
			flipVValue = false;

			foreach ( AttributeValue attributeValue in partManager.XmlReadManager.CurrentElementAttributes )
			{
				QualifiedNameInfo attributeName = attributeValue.AttributeName;
				switch ( attributeName.GetStrictQualifiedName(partManager.DocumentManager) )
				{
					case DrawingNamespaceDefinitionBase.rot_Attribute:
						// ST_Angle.Parse converts the stored rot text into an angle value.
						rotValue = ST_Angle.Parse( attributeValue.Value );
						break;
					case DrawingNamespaceDefinitionBase.flipH_Attribute:
						flipHValue = ST_OnOff.ParseBool( attributeValue.Value );
						break;
					case DrawingNamespaceDefinitionBase.flipV_Attribute:
						flipVValue = ST_OnOff.ParseBool( attributeValue.Value );
						break;
					default:
						break;
				}
			}
		}

		public void WriteXfrmElement( XmlPartManagerBase partManager,
			ST_Angle rotValue = default( ST_Angle ),
			bool flipHValue = false,
			bool flipVValue = false )
		{
			partManager.XmlWriteManager.WriteStartElement( xfrm, this.NamespacePrefix );
			string s;
			// The angle is compared in degrees, so any value whose ToDegrees() is exactly 0 is
			// omitted and reads back as FromDegrees(0). A 90-degree angle is written as ST_Angle's
			// own ToString text.
			if ( rotValue.ToDegrees() != 0 )
			{
				s = rotValue.ToString();
				partManager.XmlWriteManager.WriteAttribute( rot_Attribute, s );
			}
			// Each flip is written only when true, matching the false defaults in ReadXfrmElement.
			if ( flipHValue )
			{
				s = ST_OnOff.ToString( flipHValue );
				partManager.XmlWriteManager.WriteAttribute( flipH_Attribute, s );
			}
			if ( flipVValue )
			{
				s = ST_OnOff.ToString( flipVValue );
				partManager.XmlWriteManager.WriteAttribute( flipV_Attribute, s );
			}					
		}
		#endregion // Xfrm

		#endregion // DrawingMLNodeTypes Read/Write

		#endregion // Private/Internal Methods

		#region Private/Internal Members

		/// <summary>
		/// NamespaceStrict of the Namespace Definition
		/// </summary>
		protected readonly string NamespaceStrict;

		/// <summary>
		/// NamespaceTransitional of the Namespace Definition
		/// </summary>
		protected readonly string NamespaceTransitional;

		#region ElementName

		/// <summary>
		/// Element names are instance fields set once in the constructor, so each derived namespace
		/// definition carries its own full names. Both the readers and the writers use them.
		/// </summary>
		public readonly string blipFill;
		public readonly string cNvCxnSpPr;
		public readonly string cNvGraphicFramePr;
		public readonly string cNvGrpSpPr;
		public readonly string cNvPicPr;
		public readonly string cNvPr;
		public readonly string cNvSpPr;
		public readonly string cxnSp;
		public readonly string cxnSpLocks;
		public readonly string endCxn;
		public readonly string graphicFrame;
		public readonly string grpSp;
		public readonly string grpSpLocks;
		public readonly string grpSpPr;
		public readonly string nvCxnSpPr;
		public readonly string nvGraphicFramePr;
		public readonly string nvGrpSpPr;
		public readonly string nvPicPr;
		public readonly string nvSpPr;
		public readonly string pic;
		public readonly string sp;
		public readonly string spPr;
		public readonly string stCxn;
		public readonly string style;
		public readonly string txBody;
		public readonly string xfrm;
		#endregion // ElementName

		#region AttributeName

		/// <summary>
		/// Attribute names are bare local names. The readers compare them with
		/// GetStrictQualifiedName results, and the writers pass them to WriteAttribute as they are.
		/// </summary>
		private const string bwMode_Attribute = "bwMode";
		private const string dpi_Attribute = "dpi";
		private const string flipH_Attribute = "flipH";
		private const string flipV_Attribute = "flipV";
		private const string fLocksText_Attribute = "fLocksText";
		private const string fPublished_Attribute = "fPublished";
		private const string id_Attribute = "id";
		private const string idx_Attribute = "idx";
		private const string macro_Attribute = "macro";
		private const string noAdjustHandles_Attribute = "noAdjustHandles";
		private const string noChangeArrowheads_Attribute = "noChangeArrowheads";
		private const string noChangeAspect_Attribute = "noChangeAspect";
		private const string noChangeShapeType_Attribute = "noChangeShapeType";
		private const string noEditPoints_Attribute = "noEditPoints";
		private const string noGrp_Attribute = "noGrp";
		private const string noMove_Attribute = "noMove";
		private const string noResize_Attribute = "noResize";
		private const string noRot_Attribute = "noRot";
		private const string noSelect_Attribute = "noSelect";
		private const string noUngrp_Attribute = "noUngrp";
		private const string preferRelativeResize_Attribute = "preferRelativeResize";
		private const string rot_Attribute = "rot";
		private const string rotWithShape_Attribute = "rotWithShape";
		private const string textlink_Attribute = "textlink";
		private const string txBox_Attribute = "txBox";

		#endregion // AttributeName

		#endregion // Private/Internal Members

		#region Constructor

		/// <summary>
		/// Creates a new instance of the DrawingNamespaceDefinitionBase class.
		/// </summary>
		protected DrawingNamespaceDefinitionBase( string NamespaceStrict, string NamespaceTransitional )
		{
			// The parameter names match the fields, so the this. qualifier is what makes these
			// assignments reach the fields rather than the parameters.
			this.NamespaceStrict = NamespaceStrict;
			this.NamespaceTransitional = NamespaceTransitional;

			// Most element names are the strict namespace, a slash, and the local name. With a
			// strict namespace of "ns", blipFill becomes "ns/blipFill".
			this.blipFill = NamespaceStrict + "/blipFill";
			this.cNvCxnSpPr = NamespaceStrict + "/cNvCxnSpPr";
			this.cNvGraphicFramePr = NamespaceStrict + "/cNvGraphicFramePr";
			this.cNvGrpSpPr = NamespaceStrict + "/cNvGrpSpPr";
			this.cNvPicPr = NamespaceStrict + "/cNvPicPr";
			this.cNvPr = NamespaceStrict + "/cNvPr";
			this.cNvSpPr = NamespaceStrict + "/cNvSpPr";
			this.cxnSp = NamespaceStrict + "/cxnSp";
			// The lock and connection names (cxnSpLocks, endCxn, grpSpLocks, stCxn) are built from
			// DrawingMLMain.Namespace instead, with no slash inserted. They therefore do not
			// change with the namespace the derived class passes in.
			this.cxnSpLocks = DrawingMLMain.Namespace + "cxnSpLocks";
			this.endCxn = DrawingMLMain.Namespace + "endCxn";
			this.graphicFrame = NamespaceStrict + "/graphicFrame";
			this.grpSp = NamespaceStrict + "/grpSp";
			this.grpSpLocks = DrawingMLMain.Namespace + "grpSpLocks";
			this.grpSpPr = NamespaceStrict + "/grpSpPr";
			this.nvCxnSpPr = NamespaceStrict + "/nvCxnSpPr";
			this.nvGraphicFramePr = NamespaceStrict + "/nvGraphicFramePr";
			this.nvGrpSpPr = NamespaceStrict + "/nvGrpSpPr";
			this.nvPicPr = NamespaceStrict + "/nvPicPr";
			this.nvSpPr = NamespaceStrict + "/nvSpPr";
			this.pic = NamespaceStrict + "/pic";
			this.sp = NamespaceStrict + "/sp";
			this.spPr = NamespaceStrict + "/spPr";
			this.stCxn = DrawingMLMain.Namespace + "stCxn";
			this.style = NamespaceStrict + "/style";
			this.txBody = NamespaceStrict + "/txBody";
			this.xfrm = NamespaceStrict + "/xfrm";
		}
		#endregion //Constructor

		#region Base Class Overrides

		#region GetNamespaceUri
		
		/// <summary>
		/// Sealed, so derived definitions cannot change how the namespace is chosen. Strict returns
		/// the strict string, and transitional returns the transitional string.
		/// </summary>
		public sealed override string GetNamespaceUri( ST_ConformanceClass conformance )
		{
			switch ( conformance )
			{
				case ST_ConformanceClass.transitional:	return this.NamespaceTransitional;
				case ST_ConformanceClass.strict:		return this.NamespaceStrict;
				// An unrecognised conformance value falls back to the transitional namespace
				// instead of throwing.
				default:								return this.NamespaceTransitional;
			}
		}
		#endregion // GetNamespaceUri

		#endregion // Base Class Overrides

	}
}
