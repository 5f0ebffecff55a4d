// A file name or a flag handed to coroutines by reference: v and v2 are one-slot arrays.
public class FilenameParameter
{
    public object[] v = new object[1];
    public object[] v2 = new object[1];
}
