/*
 * Holds either a parsed coordinate or the raw text as a guide name, so any input string maps to
 * one of the two forms. Parse tries the coordinate first, and ToString writes back whichever form
 * is set.
 */
namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_AdjCoordinate
    {
        private readonly ST_Coordinate? _value1;
        private readonly ST_GeomGuideName? _value2;
    
        internal ST_AdjCoordinate(string guideName)
        {
            _value1 = null;
            _value2 = new ST_GeomGuideName(guideName);
        }
    
        internal ST_AdjCoordinate(ST_Coordinate coordinate)
        {
            _value1 = coordinate;
            _value2 = null;
        }
    
        internal ST_GeomGuideName? GuideName
        {
            get { return _value2; }
        }
    
        internal ST_Coordinate? Coordinate
        {
            get { return _value1; }
        }

        /// <summary>
        /// Never fails: text that ST_Coordinate.TryParse rejects is kept unchanged as a guide name.
        /// </summary>
        internal static ST_AdjCoordinate Parse(string value)
        {
            var c = ST_Coordinate.TryParse(value);
            if (c.HasValue)
            {
                return new ST_AdjCoordinate(c.Value);
            }
            else
            {
                return new ST_AdjCoordinate(value);
            }
        }
    
        internal static string ToString(ST_AdjCoordinate instance)
        {
            if (instance.Coordinate.HasValue)
            {
                return instance.Coordinate.Value.ToString();
            }
            else if (instance.GuideName.HasValue)
            {
                return instance.GuideName.Value.Value;
            }
    
            // Reached only by a default-constructed value, where neither form is set.
            return string.Empty;
        }
    }
}
