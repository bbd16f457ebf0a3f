using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FotoLoader
{
    /// <summary>
    /// Produces reduced copies of vehicle photos for sending. When resizing fails, the source path
    /// is returned.
    /// </summary>
    class FotoResizer
    {
        /// <summary>
        /// Ridimensiona una immagine mantenendo il ratio ed utilizzando una interpolazione di tipo bikubico.
        /// </summary>
        /// <param name="imgToResize">Immagine da ridimensionare.</param>
        /// <param name="size">Dimensione di riferimento.</param>
        /// <returns>Immagine ridimensionata.</returns>
        private static Bitmap resizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            // The smaller of the two scale factors is used, so the result fits inside both bounds.
            // Example: 4000x2000 into 800x600 gives factors 0.2 and 0.3. The code uses 0.2, which
            // produces 800x400.
            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            // Se l'altezza della proporzione é maggiore utilizzo l'altezza come fattore di proporzionalitá
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
                // Se la larghezza della proporzione é maggiore utilizzo la larghezza come fattore di proporzionalitá
            else
                nPercent = nPercentW;

            // The cast truncates, so a dimension can come out one pixel short of the bound.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage(b);
            using (g)
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
                g.Dispose();
            }

            return b;
        }

        /// <summary>
        /// Provides redimension thumbnails with good quality based on GDI.
        /// </summary>
        /// <param name="fileUrl">L'immagine da ridimensionare.</param>
        /// <param name="size">Dimensione massima consentita per larghezza e altezza.</param>
        /// <param name="destination">Percorso di salvataggio dell'immagine ridefinita.</param>
        /// <param name="quality">Qualitá jpeg dell'immagine ridimensionata.</param>
        /// <returns>Percorso di destinazione se l'operazione é completata senza problemi. L'url del file origine in caso di errori.</returns>
        public string ImageResize(string fileUrl, Size size, string destination, long quality)
        {
            try
            {
                System.Drawing.Image img = System.Drawing.Image.FromFile(fileUrl);
                using (img)
                {
                    int altezza = img.Size.Height;
                    int larghezza = img.Size.Width;
                    // For a portrait image the bounds are swapped, so the larger limit applies to
                    // the height. Example: 1200x800 becomes 800x1200 for an image taller than it
                    // is wide.
                    if (altezza > larghezza)
                    {
                        size = new Size(size.Height, size.Width);
                    }
                    // An image that fits both bounds is copied unchanged.
                    if (larghezza > size.Width || altezza > size.Height)
                    {
                        // saveJpeg also disposes this bitmap. The using block then disposes it a
                        // second time.
                        using (Bitmap source = resizeImage(img, size))
                        {
                            saveJpeg(destination, source, quality);
                        }
                        img.Dispose();
                        return destination;
                    }
                    else
                    {
                        // The existing file is deleted first because File.Copy without the
                        // overwrite argument throws when the destination exists.
                        if (System.IO.File.Exists(destination)) System.IO.File.Delete(destination);
                        System.IO.File.Copy(fileUrl, destination);
                        img.Dispose();
                        return destination;
                    }
                }

            }
            catch (Exception)
            {
                return fileUrl;
            }
        }

        /// <summary>
        /// Scales by width only and keeps the aspect ratio. Example: 1600x1200 with pixelWidth 800
        /// gives a ratio of 0.5, which produces 800x600. pixelHeight is used only in the zero
        /// check, and a zero bound copies the file unchanged.
        /// </summary>
        public string ImageResize(string fileUrl, int pixelWidth, int pixelHeight, string destination)
        {
            try
            {
                System.Drawing.Image img = System.Drawing.Image.FromFile(fileUrl);
                using (img)
                {
                    int w, h = 0;
                    double ratio = 1;
                    if (img.Width <= pixelWidth)
                        ratio = 1;
                    else
                        ratio = (double)pixelWidth / (double)img.Width;
                    if (pixelWidth == 0 || pixelHeight == 0)
                        ratio = 1;
                    w = (int)Math.Round((double)img.Width * ratio);
                    if (ratio != 1)
                    {
                        h = (int)Math.Round((double)img.Height * ratio);
                        // Saved in the source's format, as the copy below keeps it, without the
                        // JPEG quality setting of the other overload.
                        using (Bitmap source = new Bitmap(img, w, h))
                        {
                            if (System.IO.File.Exists(destination)) System.IO.File.Delete(destination);
                            source.Save(destination, img.RawFormat);
                        }
                        img.Dispose();
                        return destination;
                    }
                    else
                    {
                        if (System.IO.File.Exists(destination)) System.IO.File.Delete(destination);
                        System.IO.File.Copy(fileUrl, destination);
                        return destination;
                    }
                }

            }
            catch (Exception)
            {
                return fileUrl;
            }
        }
        /// <summary>
        /// salva l'immagine in jpg ad una certa qualitá
        /// </summary>
        /// <param name="path">percorso immagine in output</param>
        /// <param name="img">immagine da salvare</param>
        /// <param name="quality">compressione dell'immagine</param> 
        /// <returns>-</returns> 
        private void saveJpeg(string path, Bitmap img, long quality)
        {
            EncoderParameter qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);

            ImageCodecInfo jpegCodec = getEncoderInfo("image/jpeg");

            // When no JPEG encoder is installed, this returns without writing any file.
            if (jpegCodec == null)
                return;

            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;

            img.Save(path, jpegCodec, encoderParams);
            img.Dispose();
        }

        /// <summary>
        /// Recupera le caratteristiche dell'image codec corrispondente a mimeType
        /// </summary>
        /// <param name="mimeType">tipologia immagine da convertire</param>
        /// <returns>la codifica che deve essere usata per la tipologia di immagime specificata in input</returns>
        private ImageCodecInfo getEncoderInfo(string mimeType)
        {
            // Scans the encoders installed on the machine. The first encoder whose MIME type
            // matches exactly is returned, and null is returned when none matches.
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();

            for (int i = 0; i < encoders.Length; i++)
                if (encoders[i].MimeType == mimeType)
                    return encoders[i];
            return null;
        }

        /// <summary>
        /// Determines out interpolation mode from System.Drawing.Drawing2D.InterpolationMode
        /// </summary>
        /// <param name="interpolation">Interpolation value: Low=1, Bicubic=2, High=3, otherwise HighQualityBicubic.</param>
        /// <returns>The System.Drawing.InterpolationMode object.</returns>
        private static InterpolationMode getInterpolation(int interpolation)
        {
            switch (interpolation)
            {
                case 3:
                    return InterpolationMode.High;
                case 2:
                    return InterpolationMode.Bicubic;
                case 1:
                    return InterpolationMode.Low;
                default:
                    return InterpolationMode.HighQualityBicubic;
            }
        }
    }
}
