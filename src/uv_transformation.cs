// The UV layouts of the box's faces: single pictures, or one picture for the whole pattern.
public interface uv_transformation
{
    void uv_layout_einzeln();
    void uv_layout_complete();
}
