/*
 * Stand-in for NAudio's MediaFoundationReader, compiled off Windows only, where Windows Media
 * Foundation does not exist. It reads WAV audio alone: the bytes of a local path, a file:// URL or
 * an http(s):// URL are handed to NAudio.Core's WaveFileReader, which gives TotalTime and disposal.
 */
using System.IO;
using System.Net;

namespace NAudio.Wave
{
    public class MediaFoundationReader : WaveFileReader
    {
        public MediaFoundationReader(string url)
            : base(new MemoryStream(new WebClient().DownloadData(url)))
        {
        }
    }
}
