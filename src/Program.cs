/*
 * Loads a video file located next to the executable into a GrabImage object, then steps through
 * the clip's length in 100 ms increments starting at 50 ms, saving one JPEG per position into the
 * application folder.
 */
using System;
using GRABIMAGELib;

namespace ConsoleApplication1
{
    class Program
    {
        static string GetAppPath()
        {
            // Returns the directory of the running assembly without a trailing separator, so
            // callers append "\\name".
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }
        

        static void Main(string[] args)
        {
            
            string videoPath = GetAppPath() + "\\bear.mp4";

            // videoPath must be full path, use GetAppPath() to get your console app path
            GRABIMAGELib.GrabImage grabImage = new GRABIMAGELib.GrabImage() ;
            grabImage.LoadVideoFile(videoPath);
            System.Console.Write("\nload video = "+videoPath);

            // set GrabDelay here
            grabImage.GrabDelay = 1000;

            // duration in milliseconds
            double duration = grabImage.Duration *1000;

            string appFolder = GetAppPath();
            bool IsSuccess = false;

            // For a 1.2 s clip (1200 ms), positions run 50, 150, …, 1150; a clip shorter than 50
            // ms produces no frames.
            for (double grabPosition = 50; grabPosition <= duration; grabPosition = grabPosition+100)
            {
                System.Console.Write("\nGrabbing frame at " + grabPosition.ToString() + "ms.");

                // Embedding the position in the file name, as in frame150.jpg, gives each grab a
                // distinct output file.
                string szFile = appFolder + "\\frame" + grabPosition.ToString() + ".jpg";

                IsSuccess = grabImage.StartGrab(videoPath, szFile, 2, grabPosition);
                System.Console.Write(szFile);
            }
        }
    }
}
