/*
 * Reports how long an audio recording lasts by opening it with NAudio's MediaFoundationReader and
 * reading TotalTime, from either a URI or a local path. Each throwing AudioDuration overload is
 * wrapped by an AudioDurationSafe overload that catches every exception and returns null, so
 * callers choose between an error and a missing value.
 */
using System;
using System.IO;
using NAudio.Wave;

namespace Mirinex.SpeechToText.Audio
{
    public class Util
    {


        /// <summary>
        /// <para>
        /// Returns the length/duration of the audio at the <paramref name="uri" />'s location.
        /// </para>
        /// <para>
        /// On error, return NULL instead of throwing an exception.
        /// </para>
        /// </summary>
        public static TimeSpan? AudioDurationSafe(Uri uri)
        {
            try
            {
                // A null uri also ends up returning null here, because reading AbsoluteUri on it
                // throws.
                return AudioDuration(uri);
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// <para>
        /// Returns the length/duration of the audio at the <paramref name="filename" />'s location.
        /// </para>
        /// <para>
        /// On error, return NULL instead of throwing an exception.
        /// </para>
        /// </summary>
        public static TimeSpan? AudioDurationSafe(string filename)
        {
            try
            {
                return AudioDuration(filename);
            }
            catch (Exception)
            {

                return null;
            }
        }


        /// <summary>
        /// Returns the length/duration of the audio at the <paramref name="uri" />'s location.
        /// </summary>
        public static TimeSpan? AudioDuration(Uri uri)
        {
            // The reader takes the URI's full string form, and the using block disposes it after
            // TotalTime is read.
            using (var reader = new MediaFoundationReader(uri.AbsoluteUri))
            {
                return reader.TotalTime;
            }
        }

        /// <summary>
        /// Returns the length/duration of the audio at the <paramref name="filename" />'s location.
        /// </summary>
        public static TimeSpan? AudioDuration(string filename)
        {
            // A missing, null or empty path becomes a FileNotFoundException naming the file, and
            // no reader is created.
            if (File.Exists(filename))
            {
                using (var reader = new MediaFoundationReader(filename))
                {
                    return reader.TotalTime;
                }
            }
            else
            {
                throw new FileNotFoundException("File not found", filename);
            }
        }
    }
}
