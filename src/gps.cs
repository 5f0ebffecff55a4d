using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using UnityEngine;

// The GPS of the cabinet form: starts the location service, reads the position and asks an address
// lookup (reverse geocoding) for the cabinet's place, street and postcode.
public class gps
{
    public static string msg_ERROR = "GPS nicht verfügbar";

    public bool gps_on;
    public string gps_active = string.Empty;
    public string gps_data = string.Empty;

    private XmlNode address;

    // The address lookup, any URL that WWW reads, asked in the form of Nominatim's reverse request:
    // the setting SILLYCOAT_GEOCODER, by default this machine, where the stand-in stubs/geocoder answers.
    public static string geocoder
    {
        get { return Environment.GetEnvironmentVariable("SILLYCOAT_GEOCODER") ?? "http://localhost:8088/"; }
    }

    public IEnumerator gps_test()
    {
        gps_active = "GPS startet ...";
        // Cleared first, so a start without a position or answer never reuses the address of an
        // earlier lookup.
        address = null;
        Input.location.Start();
        // Waits at most 20 seconds, one a step, and stops as soon as the service leaves
        // Initializing.
        for (int wait = 20; Input.location.status == LocationServiceStatus.Initializing && wait > 0; wait--)
            yield return new WaitForSeconds(1);
        if (Input.location.status == LocationServiceStatus.Running)
        {
            LocationInfo position = Input.location.lastData;
            // Invariant culture keeps the decimal point: 53.55, not 53,55, even on a German
            // system.
            WWW answer = new WWW(geocoder + "reverse?format=xml&lat=" + position.latitude.ToString(CultureInfo.InvariantCulture)
                + "&lon=" + position.longitude.ToString(CultureInfo.InvariantCulture));
            yield return answer;
            var answer_xml = new XmlDocument();
            try
            {
                answer_xml.LoadXml(answer.text);
                address = answer_xml.SelectSingleNode("/reversegeocode/addressparts");
            }
            catch (XmlException) { }
        }
        // gps_on is set after the wait whether or not the service runs.
        gps_active = Input.location.status == LocationServiceStatus.Running ? "GPS aktiv" : msg_ERROR;
        gps_on = true;
    }

    // The address found fills place, street and postcode; without a position or an address the place
    // and street are marked, so that the form cannot go on with them.
    public void gps_location()
    {
        if (Input.location.status == LocationServiceStatus.Running)
        {
            LocationInfo position = Input.location.lastData;
            gps_data = position.latitude.ToString(CultureInfo.InvariantCulture) + ", " + position.longitude.ToString(CultureInfo.InvariantCulture);
        }
        else
        {
            gps_data = msg_ERROR;
        }
        if (address != null)
        {
            box_script.info_KVS_Ort = part("city");
            box_script.info_KVS_Strasse = part("road");
            box_script.info_KVS_PLZ = part("postcode");
        }
        else
        {
            box_script.info_KVS_Ort = msg_ERROR;
            box_script.info_KVS_Strasse = msg_ERROR;
        }
    }

    private string part(string name)
    {
        XmlNode node = address.SelectSingleNode(name);
        // A part missing from the answer gives an empty string.
        return node == null ? string.Empty : node.InnerText;
    }
}
