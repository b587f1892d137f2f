/*
 * Holds a measure that is either a positive universal measure or an unsigned number, and each
 * constructor sets exactly one of two nullable fields. TryParse tries the universal measure first
 * and falls back to the number, and GetTwips converts whichever form is present to twips. A
 * default instance has neither field set, so ToString is empty and GetTwips returns 0.
 */
using System.Windows;
using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_HpsMeasure
    {
        /// <summary>
        /// Builds the universal-measure form with the points unit, not the plain-number form.
        /// </summary>
        public ST_HpsMeasure(double points)
            : this(new ST_PositiveUniversalMeasure(points, ST_UniversalMeasure_UnitType.points))
        {
        }
    
        public ST_HpsMeasure(ST_PositiveUniversalMeasure value)
        {
            _value1 = value;
            _value2 = null;
        }
    
        public ST_HpsMeasure(ST_UnsignedDecimalNumber value)
        {
            _value1 = null;
            _value2 = value;
        }
    
        public override string ToString()
        {
            if (_value1.HasValue)
            {
                return _value1.Value.ToString();
            }
            else if (_value2.HasValue)
            {
                return _value2.Value.ToString();
            }
            return string.Empty;
        }
    
        public double GetTwips()
        {
            if (_value1.HasValue)
            {
                return _value1.Value.GetTwips();
            }
            else if (_value2.HasValue)
            {
                // The plain number counts as tens of twips, so 24 gives 240 twips.
                return (ulong)_value2.Value * 10;
            }
            else
            {
                return 0;
            }
        }
    
        public static ST_HpsMeasure Parse(string value)
        {
            var parsed = TryParse(value);
            if (parsed.HasValue)
                return parsed.Value;
    
            throw Utilities.CreateFormatException<ST_HpsMeasure>(value);
        }
    
        /// <summary>
        /// Text that the universal-measure parser accepts never reaches the number parser, so for
        /// text both would accept, this order decides the form.
        /// </summary>
        public static ST_HpsMeasure? TryParse(string value)
        {
            var parsed1 = ST_PositiveUniversalMeasure.TryParse(value);
            if (parsed1.HasValue)
                return (ST_HpsMeasure)parsed1.Value;
    
            var parsed2 = ST_UnsignedDecimalNumber.TryParse(value);
            if (parsed2.HasValue)
                return (ST_HpsMeasure)parsed2.Value;
    
            return null;
        }
    
        public static implicit operator ST_HpsMeasure(ST_PositiveUniversalMeasure value)
        {
            return new ST_HpsMeasure(value);
        }
    
        public static implicit operator ST_HpsMeasure(ST_UnsignedDecimalNumber value)
        {
            return new ST_HpsMeasure(value);
        }
    
        private ST_PositiveUniversalMeasure? _value1;
        private ST_UnsignedDecimalNumber? _value2;
    }
}
