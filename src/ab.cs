using System.Collections;
using System.Globalization;
using UnityEngine;

// The GPS of the cabinet form: starts the location service and reads the position.
public class ab
{
    public static string msg_ERROR = "GPS nicht verfügbar";

    public bool gps_on;
    public string gps_active = string.Empty;
    public string gps_data = string.Empty;

    public IEnumerator gps_test()
    {
        gps_active = "GPS startet ...";
        Input.location.Start();
        for (int wait = 20; Input.location.status == LocationServiceStatus.Initializing && wait > 0; wait--)
            yield return new WaitForSeconds(1);
        gps_active = Input.location.status == LocationServiceStatus.Running ? "GPS aktiv" : msg_ERROR;
        gps_on = true;
    }

    // Without a position the address fields are marked, so that the form cannot go on with them.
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
            box_script.info_KVS_Ort = msg_ERROR;
            box_script.info_KVS_Strasse = msg_ERROR;
        }
    }
}
