/*
 * Geometry helpers: a right-triangle hypotenuse, usable for a screen diagonal, and millimetres to
 * inches at 25.4 mm per inch.
 */
using System;

namespace PribenoCore.Display.Tools
{
    public static class MathTools
    {
        public static double Pythagoras_Hypotenuse(double a, double b)
        {
            return Math.Sqrt(a * a + b * b);
        }

        public static double MillimeterToInch(double mm)
        {
            return mm / 25.4;
        }
    }
}
