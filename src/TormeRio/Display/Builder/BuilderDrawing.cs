/*
 * Turns a requested wall size in millimetres and one cabinet model into a preview of an LED screen
 * made of whole cabinets. BuildIt fits as many cabinets as the request holds and derives the pixel
 * resolution, size, area, diagonal and ratio. For a Cabinet it also derives weight, power and
 * price figures. It then scales the cabinet grid onto the builder's canvas, draws an optional grid
 * picture or image, outlines each cabinet, masks the unused canvas and adds a human figure for
 * scale. The cabinet, canvas size, colours and image must be set on the builder before the call.
 */
using PribenoCore.Display.Builder;
using PribenoCore.Display.Dto;
using PribenoCore.Display.Language;
using PribenoCore.Display.Media;
using PribenoCore.Display.Renderer;
using PribenoCore.Display.Tools;
using TormeRio.Display.Media;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace TormeRio.Display.Builder
{
    public class BuilderDrawing : PribenoCore.Display.Builder.Builder, IBuilderSpecialized
    {
        /// <summary>
        /// Returns the PNG, the info set and the two links together, or four nulls when a request
        /// side is zero, no cabinet is set or a single cabinet does not fit in the request.
        /// </summary>
        public (byte[], BaseInfos, CabinetLink, SizeLink) BuildIt(int request_width, int request_height)
        {
            if (request_width == 0 || request_height == 0)
                return (null, null, null, null);

            if (base_cabinet == null)
                return (null, null, null, null);

            if (base_cabinet.Width > request_width || base_cabinet.Height > request_height)
                return (null, null, null, null);

            //Offsets
            double offset_x = 0;
            double offset_y = 0;

            // Calculs
            int gridWidth = Tools.NumericTools.i32(Math.Floor(Tools.NumericTools.f32(request_width) / base_cabinet.Width)); // nombre de cabinets en largeur
            int gridHeight = Tools.NumericTools.i32(Math.Floor(Tools.NumericTools.f32(request_height) / base_cabinet.Height)); // nombre de cabinets en hauteur
            int gridCabinetCount = gridWidth * gridHeight; // nombre de cabinets de l'écran
            // Pixels per cabinet side are floored width / pitch; with pitch 2.5, 500 / 2.5 gives
            // 200, so the screen above is 1200 x 800 pixels with ratio 1.5.
            double pitchH_screen = Math.Floor(base_cabinet.Width / base_cabinet.PitchH); // nombre de pixels côté largeur de l'écran
            double pitchV_screen = Math.Floor(base_cabinet.Height / base_cabinet.PitchV); // nombre de pixels côté hauteur de l'écran
            double hr_screen = pitchH_screen * gridWidth; // résolution horizontale de l'écran
            double vr_screen = pitchV_screen * gridHeight; // résolution verticale de l'écran
            double ratio = Math.Round(hr_screen / vr_screen, 2); // ratio de l'écran
            string ratioDisplay = new Fraction(ratio).ToString();
            int widthScreen = (int)(gridWidth * base_cabinet.Width); // Largeur de l'écran
            int heightScreen = (int)(gridHeight * base_cabinet.Height); // Hauteur de l'écran
            // Despite the name this is square millimetres (6 000 000 for 3000 x 2000), which later
            // code divides by 1 000 000 to get m².
            int sizeM2 = widthScreen * heightScreen; // Taille de l'écran (mm2)
            double hypot = MathTools.Pythagoras_Hypotenuse(heightScreen, widthScreen);
            double diagonal = MathTools.MillimeterToInch(hypot);

            // Canvas pixels per cabinet slot, floored; an 800 x 600 canvas with the 6 x 4 grid
            // gives 133 x 150.
            int cal_width = Tools.NumericTools.i32(Math.Floor(Tools.NumericTools.f32(canvas_width) / gridWidth)); //Largeur d'un cabinet en pixels entiers
            int cal_height = Tools.NumericTools.i32(Math.Floor(Tools.NumericTools.f32(canvas_height) / gridHeight)); //Hauteur d'un cabinet en pixels entiers

            // Two candidate cell sizes keep the cabinet's aspect, one taken from the slot width
            // and one from the slot height, each multiplied out to the whole grid to test against
            // the canvas.
            int calc_cw1 = cal_width; // Calcul selon la largeur
            int calc_ch1 = Tools.NumericTools.i32(cal_width / Tools.NumericTools.f32(base_cabinet.Width) * base_cabinet.Height);
            int test_width = calc_cw1 * gridWidth;
            int test_height = calc_ch1 * gridHeight;

            int calc_cw2 = Tools.NumericTools.i32(cal_height / Tools.NumericTools.f32(base_cabinet.Height) * base_cabinet.Width); // Calcul selon la hauteur
            int calc_ch2 = cal_height;
            int test_width2 = calc_cw2 * gridWidth;
            int test_height2 = calc_ch2 * gridHeight;

            bool calc_1 = true;
            bool calc_2 = true;

            if(test_height > canvas_height || test_width > canvas_width)
            {
                calc_1 = false; // Calcul selon la largeur
            }

            if(test_height2 > canvas_height || test_width2 > canvas_width)
            {
                calc_2 = false; // Calcul selon la hauteur
            }

            // A candidate whose grid overflows the canvas is dropped; if both fit, the larger
            // drawn area wins and a tie goes to the height-based one. For 133 x 150 slots and
            // square cabinets, the width case gives 798 x 532 and fits, while the height case
            // gives 900 x 600 and overflows, so the cell is 133 x 133.
            if(calc_1 && calc_2)
            {
                // Test de la surface la plus grande
                if((test_width * test_height) > (test_height2 * test_width2))
                {
                    calc_2 = false;
                }
                else
                {
                    calc_1 = false;
                }
            }

            // Both stay 0 if neither candidate fits.
            double calc_ch = 0;
            double calc_cw = 0;

            if(calc_1)
            {
                calc_ch = calc_ch1;
                calc_cw = calc_cw1;
            }

            if(calc_2)
            {
                calc_ch = calc_ch2;
                calc_cw = calc_cw2;
            }

            // Canvas area actually covered by the cabinet grid, used to mask the rest of the
            // canvas and to scale the figure.
            double calc_ah = calc_ch * gridHeight; // Hauteur sur la résolution de l'écran
            double calc_aw = calc_cw * gridWidth; //Largeur sur le résolution de l'écran

            CabinetLink cl = new CabinetLink(base_cabinet,widthScreen, heightScreen);
            SizeLink sl = new SizeLink(base_cabinet.Width, base_cabinet.Height, widthScreen, heightScreen);

            BaseInfos bi = new BaseInfos
            {
                CabinetName = new InfosLV<string>(i18n.Word("Cabinet"), $"{base_cabinet.Name}"),
                CabinetPitch = base_cabinet.PitchV == base_cabinet.PitchH ? new InfosLVU<string>(i18n.Word("Pitch"), $"{base_cabinet.PitchV}", "mm") : new InfosLVU<string>(i18n.Word("Pitch"), $"{base_cabinet.PitchV}x{base_cabinet.PitchH}", "mm"),
                CabinetWidth = new InfosLVU<string>(i18n.Word("Cabinet width"), $"{base_cabinet.Width}", "mm"),
                CabinetHeight = new InfosLVU<string>(i18n.Word("Cabinet height"), $"{base_cabinet.Height}", "mm"),
                CabinetResolution = new InfosLVU<string>(i18n.Word("Cabinet resolution"), $"{base_cabinet.HorizontalResolution} x {base_cabinet.VerticalResolution}", "p"),
                ScreenSize = new InfosLVU<string>(i18n.Word("Dimensions"), $"{Math.Round(Tools.NumericTools.f32(widthScreen) / 1000, 2)} ({i18n.Word("Width", LanguageType.Short)}) x {Math.Round(Tools.NumericTools.f32(heightScreen) / 1000, 2)} ({i18n.Word("Height", LanguageType.Short)})", "m"),
                ScreenArea = new InfosLVU<double>(i18n.Word("Area"), Math.Round(Tools.NumericTools.f32(sizeM2) / 1000000, 2), "m²"),
                ScreenDiagonalInInch = new InfosLVU<double>(i18n.Word("Diagonal"), diagonal, "\""),
                ScreenDiagonalInMeter = new InfosLVU<double>(i18n.Word("Diagonal"), Math.Round(hypot / 1000, 2), "m"),
                ScreenRatio = new InfosLV<string>(i18n.Word("Ratio"), $"{ratioDisplay} ({ratio})"),
                ScreenResolution = new InfosLVU<string>(i18n.Word("Resolution"), $"{hr_screen} x {vr_screen}", "p"),
                ScreenFormat = new InfosLV<string>(i18n.Word("Format"), ResolutionTools.GetResolution(hr_screen, vr_screen)?.Description),
                ScreenQuantity = new InfosLVU<double>(i18n.Word("Quantity"), gridCabinetCount, i18n.Word("cabinets")),
                ScreenHorizontalGrid = new InfosLVU<double>(i18n.Word("Horizontal quantity"), gridWidth, i18n.Word("cabinets")),
                ScreenVerticalGrid = new InfosLVU<double>(i18n.Word("Vertical quantity"), gridHeight, i18n.Word("cabinets"))
            };
            
            // Weight, power, price and the other cabinet-only fields are added only for a Cabinet;
            // other cabinet types return just the base info.
            if(base_cabinet is Cabinet cc)
            {
                // Calcul des valeurs complémentaires si cabinet standard
                double weight_total = cc.Weight * gridCabinetCount; // Poids total
                // Consumption is multiplied by the area in m² (sizeM2 / 1 000 000) and floored to
                // whole watts; CabinetPrice is scaled by the same area.
                int powerAverage = Tools.NumericTools.i32(Math.Floor(Tools.NumericTools.f64(cc.AveragePowerConsumption) * sizeM2 / 1000000));
                int powerMax = Tools.NumericTools.i32(Math.Floor(Tools.NumericTools.f64(cc.MaxPowerConsumption) * sizeM2 / 1000000));
                double price_total = cc.CabinetPrice * sizeM2 / 1000000; // Prix du matériel
                double timeWorkforce_total = 0; // Durée de main d'oeuvre
                double priceWorkforce_total = 0; // Prix de la main d'oeuvre
                double workforce_total = priceWorkforce_total * timeWorkforce_total;
                double totalPrice = price_total + workforce_total;

                double maintenancePrice = price_total / 144;

                // bi is replaced by an Infos built from the base info, with the extra entries set.
                bi = new Infos(bi)
                {
                    CabinetType = new InfosLV<string>(i18n.Word("Type"), i18n.Word(cc.Format)),
                    CabinetBrightness = new InfosLVU<double>(i18n.Word("Brightness"), cc.Brightness, "cd/m²"),
                    CabinetRefreshRate = new InfosLVU<double>(i18n.Word("Refresh rate"), cc.RefreshRate, "Hz"),
                    ScreenAveragePower = new InfosLVU<double>(i18n.Word("Average consumption"), powerAverage, "W"),
                    ScreenMaxPower = new InfosLVU<double>(i18n.Word("Max consumption"), powerMax, "W"),
                    ScreenWeight = new InfosLVU<double>(i18n.Word("Weight"), weight_total, "Kg"),
                    ScreenPrice = new InfosLVU<double>(i18n.Word("Screen price"), price_total, "€"),
                    WorkforceTime = new InfosLVU<double>(i18n.Word("Workforce time"), timeWorkforce_total, i18n.Word("hours")),
                    WorkforcePrice = new InfosLVU<double>(i18n.Word("Workforce price"), priceWorkforce_total, "€"),
                    TotalPrice = new InfosLVU<double>(i18n.Word("Total price"), totalPrice, "€"),
                    MaintenancePrice = new InfosLVU<double>(i18n.Word("Maintenance price"), maintenancePrice, $"€/{i18n.Word("month")}")
                };
            }
            
            // Création du bitmap
            Bitmap bm = new Bitmap(canvas_width, canvas_height, PixelFormat.Format24bppRgb);
            // The bitmap is 24-bit RGB, so the PNG has no transparency; the canvas starts filled
            // with backColor.
            Graphics gr = Graphics.FromImage(bm);
            gr.Clear(Tools.ColorTools.ToDrawingColor(backColor));
            gr.CompositingQuality = CompositingQuality.HighQuality;
            gr.SmoothingMode = SmoothingMode.HighQuality;

            int line_width = 1;
            // Cell outlines use a one-pixel pen, so each rectangle is one pixel smaller than the
            // cell, and the next cell starts calc_cw pixels further on.
            int fill1_w = Tools.NumericTools.i32(calc_cw - line_width);
            int fill1_h = Tools.NumericTools.i32(calc_ch - line_width);

            if (gridEnabled)
            {
                Image image_grid = MediaDrawingMgr.GetGrid(); //Source
                // Each picture pixel is treated as one screen pixel and scaled by canvas_width /
                // hr_screen and canvas_height / vr_screen. A 1200-pixel-wide picture on a
                // 1200-pixel screen and an 800-pixel canvas is drawn 800 pixels wide from the
                // top-left.
                gr.DrawImage(image_grid, new Rectangle(0, 0, Tools.NumericTools.i32(image_grid.Width / Tools.NumericTools.f32(hr_screen) * canvas_width), Tools.NumericTools.i32(image_grid.Height / Tools.NumericTools.f32(vr_screen) * canvas_height)));
                image_grid.Dispose();
            }

            // The image bytes are decoded on every call, drawn at the same scale as the grid
            // picture and disposed right after drawing.
            if (image != null)
            {
                MemoryStream ms = new MemoryStream(image);
                Image img_tmp = Image.FromStream(ms);
                gr.DrawImage(img_tmp, new Rectangle(0, 0, Tools.NumericTools.i32(img_tmp.Width / Tools.NumericTools.f32(hr_screen) * canvas_width), Tools.NumericTools.i32(img_tmp.Height / Tools.NumericTools.f32(vr_screen) * canvas_height)));
                img_tmp.Dispose();
            }

            
            for (int i = 0; i < gridHeight; i++)
            {
                int calc_hoffset = Tools.NumericTools.i32(offset_y + i * (fill1_h + line_width));
                // Row fill colours step linearly from gradient_start; with 4 rows percent is 0,
                // 0.25, 0.5 and 0.75, so gradient_end itself is not reached.
                double percent = Math.Round(Convert.ToDouble(i) / gridHeight, 2);

                MColor fill_color = Tools.ColorTools.Interpolate(gradient_start, gradient_end, percent);

                for (int x = 0; x < gridWidth; x++)
                {
                    int calc_woffset = Tools.NumericTools.i32(offset_x + x * (fill1_w + line_width));
                    gr.DrawRectangle(new Pen(new SolidBrush(Tools.ColorTools.ToDrawingColor(linesColor)), 1), new Rectangle(calc_woffset, calc_hoffset, fill1_w, fill1_h));

                    // Cells are filled only when neither the grid picture nor the image is shown,
                    // so those stay visible under the outlines.
                    if (!gridEnabled && image == null)
                        gr.FillRectangle(new SolidBrush(Tools.ColorTools.ToDrawingColor(fill_color)), new Rectangle(calc_woffset, calc_hoffset, fill1_w, fill1_h));
                }
            }

            // Everything right of and below the grid area is repainted with backColor, which hides
            // picture parts and leftover canvas outside the wall; rectangles that run past the
            // canvas edge are clipped.
            gr.FillRectangle(new SolidBrush(Tools.ColorTools.ToDrawingColor(backColor)), new Rectangle(Tools.NumericTools.i32(calc_aw), 0, canvas_width, canvas_height));
            gr.FillRectangle(new SolidBrush(Tools.ColorTools.ToDrawingColor(backColor)), new Rectangle(0, Tools.NumericTools.i32(calc_ah), canvas_width, canvas_height));

            // An 1800 x 700 mm figure is scaled by the wall's pixels per millimetre: with 532 px
            // for 2000 mm of height the figure is 479 px tall, and with 798 px for 3000 mm it is
            // 186 px wide.
            int man_height = Convert.ToInt32(calc_ah * 1800 / heightScreen);
            int man_width = Convert.ToInt32(calc_aw * 700 / widthScreen);

            // Places the figure 2 px from the left, with its feet 2 px above the bottom of the
            // wall: 532 - 479 - 2 = 51.
            int man_offset_height = Convert.ToInt32(calc_ah - man_height - 2);
            int man_offset_width = 2;

            Image image_man = MediaDrawingMgr.GetMan(); //Source
            gr.DrawImage(image_man, new Rectangle(man_offset_width, man_offset_height, man_width, man_height));
            image_man.Dispose();

            byte[] bytes;
            using (MemoryStream ms = new MemoryStream())
            {
                // The bitmap is encoded while it is still alive; the Graphics object and the
                // bitmap are disposed only after the bytes are copied out.
                bm.Save(ms, ImageFormat.Png);
                bytes = ms.ToArray();
            }
            gr.Dispose();
            bm.Dispose();

            return (bytes, bi, cl,sl);
        }
    }
}
