// The folder chooser drawn inside the "Bitte Ordner auswählen" window: like the file chooser,
// without files, and "Auswählen" chooses the current folder.
public class FolderBrowser : FileBrowser
{
    public FolderBrowser()
    {
        __folders_only = true;
    }
}
