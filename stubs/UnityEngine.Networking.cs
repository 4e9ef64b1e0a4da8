// Stand-in for Unity's texture request: reads a file and a PNG's size.
using static System.Buffers.Binary.BinaryPrimitives;
namespace UnityEngine.Networking;

public class UnityWebRequest(string url) : IDisposable
{
    public enum Result { Success, ConnectionError }
    public Result result;
    public string error;
    internal Texture2D texture;

    /// <summary>
    /// Finishes at once and returns itself, while Unity returns an operation that completes on a
    /// later frame.
    /// </summary>
    public object SendWebRequest()
    {
        try
        {
            var png = File.ReadAllBytes(url["file:///".Length..]);
            if (png.Length < 24 || Convert.ToHexString(png, 0, 8) != "89504E470D0A1A0A") throw new IOException("not a PNG image");
            (result, texture) = (Result.Success, new(ReadInt32BigEndian(png.AsSpan(16)), ReadInt32BigEndian(png.AsSpan(20))));
        }
        catch (IOException e)
        {
            (result, error) = (Result.ConnectionError, e.Message);
        }
        return this;
    }

    public void Dispose() { }
}

public static class UnityWebRequestTexture { public static UnityWebRequest GetTexture(string uri) => new(uri); }

public static class DownloadHandlerTexture { public static Texture2D GetContent(UnityWebRequest www) => www.texture; }
