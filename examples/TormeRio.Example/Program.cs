/*
 * Builds a sample wall from the command line: width and height in millimetres, an output PNG path
 * and an optional language code. A fixed 500 x 500 mm P2.6 Cabinet is drawn on an 800 x 600
 * canvas. The image bytes are written to the path, and every figure of the returned infos is
 * printed as label, value and unit. Exit code 2 means too few arguments, 1 means no image, and 0
 * means success.
 */
using System;
using System.IO;
using System.Reflection;
using PribenoCore.Display.Dto;
using PribenoCore.Display.Language;
using TormeRio.Display.Builder;

namespace TormeRio.Example
{
    // Usage : <largeur mm> <hauteur mm> <sortie.png> [langue]
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Usage: TormeRio.Example <width mm> <height mm> <output.png> [language]");
                return 2;
            }
            // Labels are produced during BuildIt, so the static language must be set before that
            // call.
            if (args.Length > 3)
                i18n.Language = args[3];

            BuilderDrawing builder = new BuilderDrawing
            {
                base_cabinet = new Cabinet
                {
                    Name = "Sample P2.6", Format = "Indoor", Width = 500, Height = 500, PitchH = 2.6, PitchV = 2.6,
                    Weight = 7.5, AveragePowerConsumption = 200, MaxPowerConsumption = 600, CabinetPrice = 1000, Brightness = 1000, RefreshRate = 3840
                },
                canvas_width = 800,
                canvas_height = 600,
                backColor = new MColor(255, 30, 30, 30),
                linesColor = new MColor(255, 255, 255, 255),
                gradient_start = new MColor(255, 0, 120, 215),
                gradient_end = new MColor(255, 0, 200, 120)
            };

            (byte[] png, BaseInfos infos, _, _) = builder.BuildIt(int.Parse(args[0]), int.Parse(args[1]));
            if (png == null)
            {
                Console.Error.WriteLine("The request is too small for one cabinet.");
                return 1;
            }

            File.WriteAllBytes(args[2], png);
            // Properties are read from the runtime type, so an Infos also prints its extra
            // figures.
            foreach (PropertyInfo property in infos.GetType().GetProperties())
            {
                object figure = property.GetValue(infos);
                Type type = figure.GetType();
                Console.WriteLine($"{type.GetProperty("Label").GetValue(figure)}: {type.GetProperty("Value").GetValue(figure)} {type.GetProperty("Unit")?.GetValue(figure)}");
            }
            return 0;
        }
    }
}
