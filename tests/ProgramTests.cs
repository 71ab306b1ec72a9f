/*
 * Makes a one-second test video, runs the ConsoleApplication1 entry point, then expects a JPEG
 * frame file for every 100 ms step from 50 to 950 ms, and none beyond.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void GrabsAJpegFrameEvery100MsUpToTheDuration()
    {
        string dir = AppContext.BaseDirectory;
        // Deleting old frames keeps files from an earlier run from passing the existence checks.
        foreach (string old in Directory.GetFiles(dir, "frame*.jpg"))
        {
            File.Delete(old);
        }
        Process.Start("ffmpeg", new[] { "-y", "-f", "lavfi", "-i", "testsrc=duration=1", Path.Combine(dir, "bear.mp4") }).WaitForExit();

        Assembly.Load("ConsoleApplication1").EntryPoint.Invoke(null, new object[] { new string[0] });

        for (int ms = 50; ms <= 950; ms += 100)
        {
            byte[] image = File.ReadAllBytes(Path.Combine(dir, "frame" + ms + ".jpg"));
            // FF D8 is the JPEG start-of-image marker.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, image[..2]);
        }
        Assert.False(File.Exists(Path.Combine(dir, "frame1050.jpg")));
        // Differing bytes show the frames were not all grabbed at one position.
        Assert.NotEqual(File.ReadAllBytes(Path.Combine(dir, "frame50.jpg")), File.ReadAllBytes(Path.Combine(dir, "frame950.jpg")));
    }
}
