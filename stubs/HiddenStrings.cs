// Stand-in for the program's hidden-string decoders and its string table. The real ones read
// scrambled text by number; none is decoded here. Each returns a fixed token made from the number
// ("#4716"), so a writer and a reader of the same number still agree.
namespace LZ2IU5zq6KbxOHu7ZY
{
    public static class H4goR4giS4n2OdKNTZ
    {
        public static string oEjdprn7wu(int n) => PLC.Dispensing.StringTable.Get(n);
    }
}

namespace HO4My52ZwiOoE4L5vEJ
{
    public static class EXTNJvzlnJncNIsZjn
    {
        public static string KCvnlD1F1G(int n) => PLC.Dispensing.StringTable.Get(n);
    }
}

namespace B442jMwynDkCHY4EcaB
{
    public static class hpSLowwKBMZgbUAv217
    {
        public static string BR5LKLbZDB(int n) => PLC.Dispensing.StringTable.Get(n);
    }
}

namespace PLC.Dispensing
{
    public static class StringTable
    {
        public static string Get(int n) => "#" + n;
    }

    public static class TextResource
    {
        public static string Get(int n) => StringTable.Get(n);
    }

    /// <summary>The string decoder reached as <c>Program.dd(n, key)</c>: the token is made from the first number.</summary>
    public static class Program
    {
        public static string dd(int n, int key) => StringTable.Get(n);
    }
}
