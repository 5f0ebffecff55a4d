using UnityEngine;

// Moves the main camera to the view of each step of the mobile flow, and runs the web camera
// picture for the photo mode.
public class mobile_camera
{
    private WebCamTexture __webcam = new WebCamTexture();

    public void Cam_Startposition()
    {
        jump(new Vector3(0, 30, -10));
    }

    public void Cam_Jump_Verteiler()
    {
        jump(new Vector3(0, 30, -10));
    }

    public void Cam_Jump_3d()
    {
        __webcam.Stop();
        jump(new Vector3(0, 1.5f, -10));
    }

    public void Cam_Jump_Webcam()
    {
        __webcam.Play();
        jump(new Vector3(0, -30, -10));
    }

    // Holds the picture still for the preview, or lets it run again.
    public void TakePhoto()
    {
        if (__webcam.isPlaying) __webcam.Pause();
        else __webcam.Play();
    }

    private void jump(Vector3 position)
    {
        Camera.main.transform.localPosition = position;
        Camera.main.transform.localEulerAngles = Vector3.zero;
    }
}
