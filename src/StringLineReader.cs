using System;

// Reads a text piece by piece, the pieces parted by a separator (what export writes, import_do reads).
public class StringLineReader
{
    private readonly string[] __pieces;
    private int __index;

    public StringLineReader(string text, string separator)
    {
        __pieces = text.Split(new string[] { separator }, StringSplitOptions.None);
    }

    public string next
    {
        get { return __index < __pieces.Length ? __pieces[__index++] : string.Empty; }
    }
}
