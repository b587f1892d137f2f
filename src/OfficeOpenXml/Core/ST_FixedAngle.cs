/*
 * Wraps an ST_Angle and checks on construction that its value in degrees lies within MinValue to
 * MaxValue. Every path that creates one goes through that constructor, including FromDegrees,
 * TryParse and the implicit conversion from ST_Angle, so the range check also runs for parsed
 * text. Equality uses ST_Angle.AreEqual, and values are read out through ToDegrees or the
 * conversion back to ST_Angle.
 */
using System.Windows;
using Infragistics.Documents.Core;

namespace Infragistics.Documents.OfficeOpenXml.Core
{
    internal struct ST_FixedAngle
    {
        public ST_FixedAngle(ST_Angle value)
        {
            // The degree value from ToDegrees is what gets checked against the bounds.
            Utilities.VerifyValueInRange<ST_FixedAngle>(value.ToDegrees(), "value", MinValue, MaxValue);
            _value = value;
        }
    
        public override bool Equals(object obj)
        {
            var that = obj as ST_FixedAngle?;
            if (that == null)
            {
                return false;
            }
    
            return this == that.Value;
        }
    
        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }
    
        public override string ToString()
        {
            return _value.ToString();
        }

        public static ST_FixedAngle FromDegrees(float degrees)
        {
            return (ST_FixedAngle)ST_Angle.FromDegrees(degrees);
        }
    
        public static ST_FixedAngle Parse(string value)
        {
            var parsed = TryParse(value);
            if (parsed.HasValue)
                return parsed.Value;
    
            throw Utilities.CreateFormatException<ST_FixedAngle>(value);
        }
    
        public float ToDegrees()
        {
            return _value.ToDegrees();
        }
    
        /// <summary>
        /// Null is returned only when ST_Angle.TryParse fails. Text that parses but falls outside
        /// the range is not filtered here; it reaches the constructor's check through the cast.
        /// </summary>
        public static ST_FixedAngle? TryParse(string value)
        {
            var parsed = ST_Angle.TryParse(value);
            if (parsed == null)
            {
                return null;
            }
    
            return (ST_FixedAngle)parsed.Value;
        }
    
        public static bool operator ==(ST_FixedAngle a, ST_FixedAngle b)
        {
            return ST_Angle.AreEqual(a._value, b._value);
        }
    
        public static bool operator !=(ST_FixedAngle a, ST_FixedAngle b)
        {
            return !(a == b);
        }
    
        public static implicit operator ST_FixedAngle(ST_Angle value)
        {
            return new ST_FixedAngle(value);
        }
    
        public static implicit operator ST_Angle(ST_FixedAngle value)
        {
            return value._value;
        }
    
        public const int MinValue = -5400000;
        public const int MaxValue = 5400000;
    
        private readonly ST_Angle _value;
    }
}
