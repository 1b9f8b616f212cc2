using System;
using System.Drawing;
using System.Drawing.Imaging;

/// <summary>
/// The add-on that PDNBulkUpdaterCmd loads: its effect resizes each image given, in place
/// </summary>

namespace PDNBulkUpdater
{
    public static class CommandLine
    {
        /// <summary>
        /// Takes WIDTH HEIGHT IMAGE..., and returns the program's exit code
        /// </summary>
        public static int Run(string[] args)
        {
            int width, height;

            if (args.Length < 3 || !int.TryParse(args[0], out width) || !int.TryParse(args[1], out height))
            {
                Console.WriteLine("Usage: PDNBulkUpdaterCmd WIDTH HEIGHT IMAGE...");
                return 1;
            }

            for (int i = 2; i < args.Length; i++)
            {
                Bitmap resized;
                ImageFormat format;

                // The source is disposed first, so that it no longer holds the file saved over.
                using (Image image = Image.FromFile(args[i]))
                {
                    format = image.RawFormat;
                    resized = new Bitmap(image, width, height);
                }
                using (resized)
                {
                    resized.Save(args[i], format);
                }
                Console.WriteLine("Resized " + args[i]);
            }
            return 0;
        }
    }
}
