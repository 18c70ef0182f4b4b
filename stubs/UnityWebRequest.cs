// A stand-in for the Unity engine: a request that reads the local file it is pointed at.
using System.IO;

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        string url;
        public bool isDone;
        public DownloadHandler downloadHandler = new DownloadHandler();

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest { url = uri };
        }

        public void SendWebRequest()
        {
            downloadHandler.text = File.ReadAllText(url);
            isDone = true;
        }
    }

    public class DownloadHandler
    {
        public string text;
    }
}
