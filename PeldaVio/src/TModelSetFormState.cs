/// <summary>
/// State of the template editor; its int value is passed to doDetectModel.
/// </summary>
public enum TModelSetFormState
{
    msfs_APP_REQ_CLOSE,
    csCreateModel,
    csEditCreatedModel,
    csEditModelInLib
}
