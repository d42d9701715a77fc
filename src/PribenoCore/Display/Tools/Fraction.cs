/*
 * Turns a double into a numerator and denominator, printed as "n/d", by building
 * continued-fraction convergents until one is close enough.
 */
using System;

namespace PribenoCore.Display.Tools
{
    public class Fraction
    {
        public long Numerator { get; }
        public long Denominator { get; }

        // Première réduite de la fraction continue à moins de 0.005 de la valeur
        public Fraction(double value)
        {
            long h1 = 1, h2 = 0, k1 = 0, k2 = 1;
            double x = value;
            // Example for 16/9 ≈ 1.7778: convergents 1/1, 2/1, 7/4 (off by 0.028), then 16/9,
            // where the loop stops; a whole number stops at n/1.
            do
            {
                long a = (long)Math.Floor(x);
                long h = a * h1 + h2;
                long k = a * k1 + k2;
                h2 = h1;
                h1 = h;
                k2 = k1;
                k1 = k;
                x = 1 / (x - a);
            }
            while (Math.Abs(value - (double)h1 / k1) > 0.005);
            Numerator = h1;
            Denominator = k1;
        }

        public override string ToString()
        {
            return $"{Numerator}/{Denominator}";
        }
    }
}
