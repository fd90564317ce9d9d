using System;
using System.IO;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using PdfSharpCore.Utils;
using SixLabors.ImageSharp.PixelFormats;

namespace CzasPracyKierowcy
{
    /// <summary>
    /// Dodaje obrazki do raportu podane jako ścieżka pliku albo jako "base64:" z zawartością obrazka.
    /// </summary>
    static class ObrazyPdf
    {
        public static Image AddImage(this Paragraph paragraf, string obrazek)
        {
            return paragraf.AddImage(zrodloObrazka(obrazek));
        }

        public static Image AddImage(this Cell komorka, string obrazek)
        {
            return komorka.AddImage(zrodloObrazka(obrazek));
        }

        private static ImageSource.IImageSource zrodloObrazka(string obrazek)
        {
            if (ImageSource.ImageSourceImpl == null)
            {
                ImageSource.ImageSourceImpl = new ImageSharpImageSource<Rgba32>();
            }
            byte[] bajty = obrazek.StartsWith("base64:") ? Convert.FromBase64String(obrazek.Substring(7)) : File.ReadAllBytes(obrazek);
            // Each image gets its own name, so a changed file with the same path is not taken from an earlier report.
            return ImageSource.FromBinary(Guid.NewGuid().ToString(), () => bajty, 100);
        }
    }
}
