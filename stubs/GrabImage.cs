// Stand-in for the Windows-only GrabImage COM control, over FFMpegCore and ffmpeg.
using System;
using FFMpegCore;

namespace GRABIMAGELib
{
    public class GrabImage
    {
        string m_video;

        public int GrabDelay { get; set; }

        public double Duration
        {
            get { return FFProbe.Analyse(m_video).Duration.TotalSeconds; }
        }

        public void LoadVideoFile(string video)
        {
            m_video = video.Replace('\\', '/');
        }

        // ffmpeg takes the image type from the file name's ending.
        public bool StartGrab(string video, string image, int imageType, double positionMs)
        {
            return FFMpeg.Snapshot(video.Replace('\\', '/'), image.Replace('\\', '/'), captureTime: TimeSpan.FromMilliseconds(positionMs));
        }
    }
}
