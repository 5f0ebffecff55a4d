// Stand-in for Unity's UnityEngine: Application (with the renderer's screenshots as blank PNGs),
// Screen, Time, Debug, PlayerPrefs (a file in the data folder) and WWW.
// Not Unity's code: only the members that box_script calls, written from its calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
    public static class Application
    {
        // Unity's data folder; the host points it at the program's data folder.
        public static string dataPath { get; set; } = Directory.GetCurrentDirectory();

        public static void Quit()
        {
            // Only sets the flag that ends the host's read loop, unlike Unity, where Quit closes
            // the player.
            Engine.quit_requested = true;
        }

        public static void OpenURL(string url)
        {
            // Only prints the address, unlike Unity, which opens it in the system's browser.
            Console.WriteLine("OpenURL: " + url);
        }

        public static void CaptureScreenshot(string filename)
        {
            write_screenshot(filename, 1);
        }

        // The renderer stand-in: a blank picture of the screen's size times scale. A name whose
        // folder does not exist is written under the data folder, as the mobile player does.
        internal static void write_screenshot(string filename, int scale)
        {
            string folder = Path.GetDirectoryName(filename);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                filename = Path.Combine(dataPath, filename.TrimStart('/', '\\'));
            Directory.CreateDirectory(Path.GetDirectoryName(filename));
            File.WriteAllBytes(filename, blank_png(Screen.width * scale, Screen.height * scale));
            Debug.Log("Screenshot: " + filename);
        }

        private static byte[] blank_png(int width, int height)
        {
            var raw = new byte[(width * 3 + 1) * height];
            var packed = new MemoryStream();
            using (var z = new ZLibStream(packed, CompressionLevel.Fastest, true)) z.Write(raw, 0, raw.Length);
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 }, 0, 8);
            var header = new byte[13];
            put_int(header, 0, width);
            put_int(header, 4, height);
            header[8] = 8;
            header[9] = 2;
            png_chunk(png, "IHDR", header);
            png_chunk(png, "IDAT", packed.ToArray());
            png_chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void png_chunk(Stream png, string type, byte[] data)
        {
            var b = new byte[12 + data.Length];
            put_int(b, 0, data.Length);
            Encoding.ASCII.GetBytes(type, 0, 4, b, 4);
            Array.Copy(data, 0, b, 8, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            put_int(b, 8 + data.Length, (int)~crc);
            png.Write(b, 0, b.Length);
        }

        private static void put_int(byte[] b, int at, int value)
        {
            for (int i = 0; i < 4; i++) b[at + i] = (byte)(value >> (24 - 8 * i));
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed sizes, unlike Unity, where Screen reports the real window or display size; the
        /// blank screenshots take their size from these.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 1024; } }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        /// <summary>
        /// A fixed step, unlike Unity, where deltaTime is the measured length of the last frame.
        /// </summary>
        public static float deltaTime { get { return 0.02f; } }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        private static string file { get { return Path.Combine(Application.dataPath, ".playerprefs"); } }

        private static Dictionary<string, string> read()
        {
            if (!File.Exists(file)) return new Dictionary<string, string>();
            return File.ReadAllLines(file).Where(l => l.Contains('='))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
        }

        public static bool HasKey(string key)
        {
            return read().ContainsKey(key);
        }

        public static string GetString(string key)
        {
            string value;
            return read().TryGetValue(key, out value) ? value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            Dictionary<string, string> prefs = read();
            prefs[key] = value;
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    // Loads at once: file:// URLs and plain paths from disk, http(s) URLs with a real request.
    public class WWW
    {
        public readonly byte[] bytes = new byte[0];
        public readonly string error;

        public WWW(string url)
        {
            try
            {
                if (url.StartsWith("http://") || url.StartsWith("https://"))
                {
                    using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                        bytes = client.GetByteArrayAsync(url).GetAwaiter().GetResult();
                }
                else
                {
                    bytes = File.ReadAllBytes(url.StartsWith("file://") ? url.Substring(7) : url);
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public bool isDone { get { return true; } }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        public Texture2D texture { get { return Texture2D.from_image_bytes(bytes); } }
    }
}
