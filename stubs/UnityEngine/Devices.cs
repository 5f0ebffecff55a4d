// Stand-in for Unity's devices: the mouse, the GPS (Input.location) and the web camera.
// Not Unity's code: only the members that the project calls. The GPS position is a setting,
// the environment variable SILLYCOAT_GPS ("latitude,longitude"); without it the service is off.
// The camera shows no picture.
using System;
using System.Globalization;

namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition { get { return Vector3.zero; } }

        public static readonly LocationService location = new LocationService();
    }

    public enum LocationServiceStatus
    {
        Stopped,
        Initializing,
        Running,
        Failed
    }

    public struct LocationInfo
    {
        public float latitude;
        public float longitude;
    }

    public class LocationService
    {
        public LocationServiceStatus status { get; private set; }

        public LocationInfo lastData { get; private set; }

        public bool isEnabledByUser { get { return position() != null; } }

        public void Start()
        {
            LocationInfo? p = position();
            status = p == null ? LocationServiceStatus.Failed : LocationServiceStatus.Running;
            if (p != null) lastData = p.Value;
        }

        public void Stop()
        {
            status = LocationServiceStatus.Stopped;
        }

        private static LocationInfo? position()
        {
            string[] parts = (Environment.GetEnvironmentVariable("SILLYCOAT_GPS") ?? string.Empty).Split(',');
            float lat, lon;
            if (parts.Length != 2
                || !float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lat)
                || !float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lon))
                return null;
            return new LocationInfo { latitude = lat, longitude = lon };
        }
    }

    public class WebCamTexture : Texture
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Pause() { isPlaying = false; }

        public void Stop() { isPlaying = false; }
    }
}
