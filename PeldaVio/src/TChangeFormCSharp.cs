/// <summary>
/// View numbers sent through signal_frmChange: 2 is the camera settings view and 3 the vision
/// (manual detect) view, in the order the main form lists its views.
/// </summary>
public enum TChangeFormCSharp
{
    OP_CHANGE_TO_CAMERA = 2,
    OP_CHANGE_TO_VISION = 3
}
