// Stand-in for a reverse-geocoding service (an address for a position), which can't be had here.
// Not a service's code: written from Silly Coat 3D's one call, in the form of Nominatim's reverse
// request, <address>reverse?format=xml&lat=<lat>&lon=<lon>. It answers with the nearest address of
// addresses.txt (beside the program): its road, postcode and city under <reversegeocode><addressparts>.
// Start: dotnet run --project stubs/geocoder [address, by default http://localhost:8088/]
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;

public static class geocoder
{
    public static void Main(string[] args)
    {
        string address = args.Length > 0 ? args[0] : "http://localhost:8088/";
        serve(address);
        Console.WriteLine("Geocoder: " + address + "reverse?format=xml&lat=<lat>&lon=<lon>");
        Thread.Sleep(Timeout.Infinite);
    }

    // Answers on the address (an HttpListener prefix, ending in /) in the background.
    public static HttpListener serve(string address)
    {
        string[][] addresses = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "addresses.txt"))
            .Where(line => line.Length > 0 && !line.StartsWith("#")).Select(line => line.Split(';')).ToArray();
        var listener = new HttpListener();
        listener.Prefixes.Add(address);
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                try { answer(listener.GetContext(), addresses); }
                catch (HttpListenerException) { }
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    private static void answer(HttpListenerContext context, string[][] addresses)
    {
        double lat, lon;
        string xml;
        if (!context.Request.Url.AbsolutePath.EndsWith("/reverse") || !number(context.Request.QueryString["lat"], out lat)
            || !number(context.Request.QueryString["lon"], out lon))
        {
            context.Response.StatusCode = 400;
            xml = "<error>Erwartet: reverse?format=xml&amp;lat=&lt;lat&gt;&amp;lon=&lt;lon&gt;</error>";
        }
        else
        {
            // the nearest by the distance on the map: a degree of longitude is cos(latitude) of one of latitude
            string[] a = addresses.OrderBy(p => Math.Pow(double.Parse(p[0], CultureInfo.InvariantCulture) - lat, 2)
                + Math.Pow((double.Parse(p[1], CultureInfo.InvariantCulture) - lon) * Math.Cos(lat * Math.PI / 180), 2)).First();
            xml = "<reversegeocode><result lat=\"" + a[0] + "\" lon=\"" + a[1] + "\">" + SecurityElement.Escape(a[2] + ", " + a[3] + " " + a[4])
                + "</result><addressparts><road>" + SecurityElement.Escape(a[2]) + "</road><postcode>" + a[3] + "</postcode><city>"
                + SecurityElement.Escape(a[4]) + "</city></addressparts></reversegeocode>";
        }
        byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + xml);
        context.Response.ContentType = "text/xml; charset=UTF-8";
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    private static bool number(string text, out double value)
    {
        return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }
}
