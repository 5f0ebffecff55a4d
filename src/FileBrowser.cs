using System.IO;
using System.Linq;
using UnityEngine;

// The file chooser drawn with GUI inside the "Maße laden" window: the current folder, a way up,
// its subfolders and files as buttons, "Öffnen" and "Abbrechen".
public class FileBrowser
{
    protected bool __folders_only;
    private string __current_folder;
    private string __selected = string.Empty;
    private bool __finished;
    private bool __canceled;

    // Called every frame with the start folder; an empty or missing one means the data folder.
    public void SelectFile(string folder)
    {
        if (__current_folder == null)
            __current_folder = Path.TrimEndingDirectorySeparator(Path.GetFullPath(
                string.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? Application.dataPath : folder));
        GUI.Label(new Rect(10, 20, 380, 20), "Ordner: " + __current_folder);
        if (GUI.Button(new Rect(10, 45, 120, 20), "Nach oben") && Directory.GetParent(__current_folder) != null)
        {
            __current_folder = Directory.GetParent(__current_folder).FullName;
            __selected = string.Empty;
        }
        float y = 70;
        string[] subs, files;
        try { subs = Directory.GetDirectories(__current_folder); files = __folders_only ? new string[0] : Directory.GetFiles(__current_folder); }
        catch (System.UnauthorizedAccessException) { subs = files = new string[0]; } // a folder without read rights lists nothing
        foreach (string sub in subs.OrderBy(f => f))
        {
            if (GUI.Button(new Rect(10, y, 380, 20), Path.GetFileName(sub) + "/"))
            {
                __current_folder = sub;
                __selected = string.Empty;
            }
            y += 22;
        }
        if (!__folders_only)
        {
            foreach (string file in files.OrderBy(f => f))
            {
                if (GUI.Button(new Rect(10, y, 380, 20), Path.GetFileName(file))) __selected = file;
                y += 22;
            }
            GUI.Label(new Rect(10, y, 380, 20), "Gewählt: " + Path.GetFileName(__selected));
        }
        if (GUI.Button(new Rect(10, y + 25, 120, 25), __folders_only ? "Auswählen" : "Öffnen"))
        {
            if (__folders_only) __selected = __current_folder;
            __finished = true;
        }
        if (GUI.Button(new Rect(140, y + 25, 120, 25), "Abbrechen"))
        {
            __finished = true;
            __canceled = true;
        }
    }

    public bool Finished()
    {
        return __finished;
    }

    public bool Canceled()
    {
        return __canceled;
    }

    // The chosen file's or folder's full path; empty when none was chosen.
    public string GetSelectedFile()
    {
        return __selected;
    }

    public string GetCurrentFolder()
    {
        return __current_folder;
    }
}
