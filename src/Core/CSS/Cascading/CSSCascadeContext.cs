/*
 * Gathers the property tables, media context, computed-style factory and normal font size that
 * cascading code reads from one object. Name lookups walk the tables in order: first the built-in
 * CSSPropertyTable, then any extra tables in the order given. When no table knows the name,
 * lookups fall back to UnknownPropertyDefinition.Instance.
 */
using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.Core.CSS.Properties;

namespace Infragistics.Documents.Core.CSS.Cascading
{
    sealed class CSSCascadeContext
    {
        const int DefaultNormalFontSizePoints = 12;

        /// <summary>
        /// Shared instance, and NormalFontSizePoints is publicly settable, so changing it here
        /// changes it for every user of DefaultScreen.
        /// </summary>
        internal static readonly CSSCascadeContext DefaultScreen = new CSSCascadeContext( MediaContext.Screen, new CSSComputedStyleFactory() );

        readonly List<CSSPropertyTableBase> _propertyTables;

        public CSSCascadeContext( MediaContext mediaContext, CSSComputedStyleFactory computedStyleFactory, params CSSPropertyTableBase[] additionalPropertyTables )
        {
            // The built-in table comes first, so for a name it knows, GetProperty never reaches an
            // extra table's definition.
            _propertyTables = new List<CSSPropertyTableBase>() { CSSPropertyTable.Instance };
            _propertyTables.AddRange( additionalPropertyTables );

            this.ComputedStyleFactory = computedStyleFactory;
            this.MediaContext = mediaContext;
            this.NormalFontSizePoints = DefaultNormalFontSizePoints;
        }

        public IEnumerable<SinglePropertyDefinitionBase> GetAllSingleProperties()
        {
            return _propertyTables.SelectMany( p => p.GetSingleProperties() );
        }

        public SinglePropertyDefinitionBase GetSingleProperty( string name )
        {
            // A known definition that is not a single property gets the same unknown result as a
            // missing name.
            var propertyDefinition = GetProperty( name ) as SinglePropertyDefinitionBase;
            return propertyDefinition ?? UnknownPropertyDefinition.Instance;
        }

        public PropertyDefinitionBase GetProperty( string name )
        {
            for ( int i = 0; i < _propertyTables.Count; ++i )
            {
                PropertyDefinitionBase prop = _propertyTables[i].GetProperty( name );
                if ( prop.IsKnown )
                {
                    return prop;
                }
            }

            return UnknownPropertyDefinition.Instance;
        }

        public CSSComputedStyleFactory ComputedStyleFactory
        {
            get;
            private set;
        }

        public MediaContext MediaContext
        {
            get;
            private set;
        }

        public int NormalFontSizePoints
        {
            get;
            set;
        }
    }
}
