/// <summary>
/// Five operations, eErode, eDilate, eOpen, eClose and eOpenClose, numbered 0 to 4.
/// </summary>
public enum TMorhTypeCSharp
{
    eErode,
    eDilate,
    eOpen,
    eClose,
    eOpenClose
}
