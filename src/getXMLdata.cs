using System;
using System.Collections;
using System.IO;
using UnityEngine;

// Loads the area and customer ID lists from the portal and saves them where the ID windows read
// them. A failed load keeps the old list.
public class getXMLdata
{
    // The portal's address, any URL that WWW reads: the setting SILLYCOAT_PORTAL, by default this machine.
    public static string portal
    {
        get { return Environment.GetEnvironmentVariable("SILLYCOAT_PORTAL") ?? "http://localhost/portal/"; }
    }

    public IEnumerator getXMLGebietID()
    {
        return load_list("GebietIDs.xml");
    }

    public IEnumerator getXMLKundenID()
    {
        return load_list("KundenIDs.xml");
    }

    private IEnumerator load_list(string name)
    {
        WWW list = new WWW(portal + name);
        yield return list;
        if (list.error == null) File.WriteAllBytes(box_script.xml_speicherpfad + name, list.bytes);
    }
}
