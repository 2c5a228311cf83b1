/*
 * Example: prints how long each recording named on the command line lasts, a URI (anything with
 * "://") or a local path, or "no duration" where it cannot be read.
 */
using System;
using Mirinex.SpeechToText.Audio;

foreach (var arg in args)
{
    var duration = arg.Contains("://") ? Util.AudioDurationSafe(new Uri(arg)) : Util.AudioDurationSafe(arg);
    Console.WriteLine($"{arg}: {duration?.ToString() ?? "no duration"}");
}
