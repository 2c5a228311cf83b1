/*
 * Tests of Util's jobs on WAV files of known length that each test writes with NAudio's
 * WaveFileWriter, and of the error paths: a missing file throws, and the Safe forms give null.
 */
using System;
using System.IO;
using Mirinex.SpeechToText.Audio;
using NAudio.Wave;
using Xunit;

namespace Mirinex.SpeechToText.Audio.Tests
{
    public class UtilTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test writes into its own temporary
        /// directory, which Dispose deletes recursively with all its files.
        /// </summary>
        private readonly string dir = Directory.CreateTempSubdirectory().FullName;

        private string Wav(double seconds)
        {
            var path = Path.Combine(dir, seconds + ".wav");
            var format = new WaveFormat(8000, 16, 1);
            // Disposing the writer before returning finishes the WAV header, so the file is
            // complete when Util reads it.
            using (var writer = new WaveFileWriter(path, format))
            {
                // At 8000 Hz, 16-bit mono there are 16000 bytes per second, so 2.5 seconds gives
                // 40000 bytes of silence and a TotalTime of exactly 2.5 seconds.
                var bytes = new byte[(int)(format.AverageBytesPerSecond * seconds)];
                writer.Write(bytes, 0, bytes.Length);
            }
            return path;
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AudioDurationReadsARelativePath()
        {
            // The path is made relative to the current directory, so Util must resolve it against
            // that directory.
            var path = Path.GetRelativePath(Environment.CurrentDirectory, Wav(2.5));
            Assert.Equal(TimeSpan.FromSeconds(2.5), Util.AudioDuration(path));
        }

        [Fact]
        public void AudioDurationReadsAFileUri()
        {
            Assert.Equal(TimeSpan.FromSeconds(1), Util.AudioDuration(new Uri(Wav(1))));
        }

        [Fact]
        public void AudioDurationSafeGivesTheLengths()
        {
            var path = Wav(0.5);
            Assert.Equal(TimeSpan.FromSeconds(0.5), Util.AudioDurationSafe(path));
            Assert.Equal(TimeSpan.FromSeconds(0.5), Util.AudioDurationSafe(new Uri(path)));
        }

        [Fact]
        public void MissingFileThrowsFileNotFoundNamingIt()
        {
            var path = Path.Combine(dir, "missing.wav");
            // The exception's FileName must equal the exact path passed in.
            Assert.Equal(path, Assert.Throws<FileNotFoundException>(() => Util.AudioDuration(path)).FileName);
        }

        [Fact]
        public void AudioDurationSafeGivesNullOnError()
        {
            Assert.Null(Util.AudioDurationSafe(Path.Combine(dir, "missing.wav")));
            // The cast picks the Uri overload.
            Assert.Null(Util.AudioDurationSafe((Uri)null));
        }
    }
}
