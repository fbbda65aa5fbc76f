// Stand-in for the runtime of the protection tool the program was built with (outside code).
// It decodes nothing: the program's own strings and resources are plain in this build.
namespace Protection
{
    internal static class StringDecryptor
    {
        public static void xb()
        {
        }
    }
}
