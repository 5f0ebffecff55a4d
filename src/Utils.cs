using System.IO;

// File helpers of box_script and the number format of its fields.
public class Utils
{
    // The extension with its dot (".png").
    public static string file_get_extension(string filename)
    {
        return Path.GetExtension(filename);
    }

    public static string file_get_name(string filename)
    {
        return Path.GetFileName(filename);
    }

    public static string file_get_directory(string filename)
    {
        return Path.GetDirectoryName(filename) ?? string.Empty;
    }

    // Copies a file into a folder; an empty name, or a file that is not there, copies nothing.
    public static void file_copy(string filename, string foldername)
    {
        if (string.IsNullOrEmpty(filename) || !File.Exists(filename)) return;
        File.Copy(filename, Path.Combine(foldername, Path.GetFileName(filename)), true);
    }

    public static void file_delete(string filename)
    {
        File.Delete(filename);
    }

    public static void directory_copy(string source, string target)
    {
        Directory.CreateDirectory(target);
        foreach (string file in Directory.GetFiles(source))
            File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
        foreach (string folder in Directory.GetDirectories(source))
            directory_copy(folder, Path.Combine(target, Path.GetFileName(folder)));
    }

    // A decimal comma becomes a point.
    public static string ToPoint(string value)
    {
        return value?.Replace(',', '.');
    }

    // A number with a decimal comma or point, on any system; false when it is none.
    public static bool parse_float(string value, out float result)
    {
        return float.TryParse(ToPoint(value), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result);
    }

    // A length of the pattern in whole millimetres.
    public static float pattern_to_mm(float value)
    {
        return (float)System.Math.Round(value);
    }
}
