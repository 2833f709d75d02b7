// Stand-in for the native vision engine's mark detection (see Module1.cs); the detect helper's
// file, this first version finds nothing.
internal static partial class Module1
{
    /// <summary>
    /// Runs the host's `detect` command (aBody is the whole request body, e.g. "detect 0") with
    /// the engine's current model and returns the result lines for the response.
    /// </summary>
    internal static string HostDetect(string aBody)
    {
        return "";
    }
}
