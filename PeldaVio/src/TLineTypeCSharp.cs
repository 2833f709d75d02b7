/// <summary>
/// Line type: eXup, eXdown, eYleft or eYright, numbered 0 to 3.
/// </summary>
public enum TLineTypeCSharp
{
    eXup,
    eXdown,
    eYleft,
    eYright
}
