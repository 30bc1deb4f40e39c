/*
 * Transforms a string by XOR-ing each character with an integer key, and gives a result only to
 * callers in this assembly.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;

internal class Module1
{
    public static string SERT(String text, int key) //'XOR表达式对字符串进行加密
    {
        // Any caller from another assembly gets null.
        if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
        {
            return null;
        }
        StringBuilder s = new StringBuilder();
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            // The cast keeps the low 16 bits, so applying the same key twice restores the input.
            s.Append((char)(c ^ key));
        }
        return s.ToString();
    }
}
