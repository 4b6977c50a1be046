// Stand-in for the obfuscator's runtime start-up call that the protected build placed at the top of
// some constructors (DisControlKuka calls it before InitializeComponent). The real one prepares the
// hidden-string tables; those are stood in by stubs/HiddenStrings.cs, so there is nothing to do here.
namespace Vmi1l5wfkSp6yTPR5qR
{
    public static class FkCOppwBPuevtfZK66H
    {
        public static void lHjSTiBzavi0T()
        {
        }
    }
}
