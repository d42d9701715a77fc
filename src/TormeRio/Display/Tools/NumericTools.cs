/*
 * Extension shorthands that pass any object to System.Convert for the matching numeric type; each
 * short name and its long twin do the same thing.
 */
using System;

namespace TormeRio.Display.Tools
{
    public static class NumericTools
    {

        #region 16 bits
        public static short i16(this object value) => Convert.ToInt16(value);
        public static short ToInt16(this object value) => Convert.ToInt16(value);
        #endregion

        #region 32 bits
        /// <summary>
        /// Convert rounds fractional values to the nearest integer with halves going to even (2.5
        /// gives 2, 3.5 gives 4). It throws OverflowException outside the int range, so i32 differs
        /// from a cast, which truncates.
        /// </summary>
        public static int i32(this object value) => Convert.ToInt32(value);
        public static int ToInt32(this object value) => Convert.ToInt32(value);
        #endregion

        #region 64 bits
        public static long i64(this object value) => Convert.ToInt64(value);
        public static long ToInt64(this object value) => Convert.ToInt64(value);
        #endregion

        #region 32 bits float
        public static float f32(this object value) => Convert.ToSingle(value);
        public static float ToSingle(this object value) => Convert.ToSingle(value);
        #endregion

        #region 64 bits float
        public static double f64(this object value) => Convert.ToDouble(value);
        public static double ToDouble(this object value) => Convert.ToDouble(value);
        #endregion

        #region 128 bits float
        public static decimal f128(this object value) => Convert.ToDecimal(value);
        public static decimal ToDecimal(this object value) => Convert.ToDecimal(value);
        #endregion
    }
}
