// Stands in for Android (Mono.Android): Android.Util.Log (prints "[log] <tag>: <message>") and Rational.
namespace Android.Util
{
    public static class Log
    {
        public static int Warn(string tag, string msg)
        {
            Console.WriteLine($"[log] {tag}: {msg}");
            return 0;
        }
    }

    public sealed class Rational
    {
        readonly int numerator, denominator;

        public Rational(int numerator, int denominator)
        {
            this.numerator = numerator;
            this.denominator = denominator;
        }

        public override string ToString() => $"{numerator}/{denominator}";
    }
}
