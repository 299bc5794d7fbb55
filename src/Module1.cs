/*
 * Maps a string to another by XOR-ing each character with the key, but only when called from this
 * same assembly.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
    public static string Decode(string text, int key)
    {
        if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
        {
            StringBuilder x = new StringBuilder();
            for (int index = 0; index < text.Length; index++)
            {
                x.Append((char)(text[index] ^ key));
            }
            return x.ToString();
        }
        // Calls from other assemblies get null.
        return null;
    }
}
