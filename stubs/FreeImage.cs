// Stand-in for the FreeImageAPI wrapper of the FreeImage library, which no package registry here
// serves. It holds only the members that BatchImageConverterForm uses and hands each call on to
// the native FreeImage library (Debian's libfreeimage3) through DllImport.
using System;
using System.Runtime.InteropServices;

namespace FreeImageAPI
{
    /// <summary>
    /// Handle of a bitmap owned by the native library.
    /// </summary>
    public struct FIBITMAP
    {
        private IntPtr data;

        public bool IsNull
        {
            get { return data == IntPtr.Zero; }
        }

        public void SetNull()
        {
            data = IntPtr.Zero;
        }
    }

    /// <summary>
    /// The library's format ids, as FreeImage.h numbers them.
    /// </summary>
    public enum FREE_IMAGE_FORMAT
    {
        FIF_UNKNOWN = -1, FIF_BMP = 0, FIF_ICO = 1, FIF_JPEG = 2, FIF_JNG = 3, FIF_KOALA = 4, FIF_LBM = 5,
        FIF_MNG = 6, FIF_PBM = 7, FIF_PBMRAW = 8, FIF_PCD = 9, FIF_PCX = 10, FIF_PGM = 11, FIF_PGMRAW = 12,
        FIF_PNG = 13, FIF_PPM = 14, FIF_PPMRAW = 15, FIF_RAS = 16, FIF_TARGA = 17, FIF_TIFF = 18, FIF_WBMP = 19,
        FIF_PSD = 20, FIF_CUT = 21, FIF_XBM = 22, FIF_XPM = 23, FIF_DDS = 24, FIF_GIF = 25, FIF_HDR = 26,
        FIF_FAXG3 = 27, FIF_SGI = 28, FIF_EXR = 29, FIF_J2K = 30, FIF_JP2 = 31, FIF_PFM = 32, FIF_PICT = 33,
        FIF_RAW = 34, FIF_WEBP = 35, FIF_JXR = 36
    }

    /// <summary>
    /// Save flags, with the values of FreeImage.h.
    /// </summary>
    [Flags]
    public enum FREE_IMAGE_SAVE_FLAGS
    {
        DEFAULT = 0,
        JPEG_QUALITYSUPERB = 0x80,
        JPEG_QUALITYGOOD = 0x100,
        JPEG_QUALITYNORMAL = 0x200,
        JPEG_QUALITYAVERAGE = 0x400,
        JPEG_QUALITYBAD = 0x800,
        JPEG_SUBSAMPLING_411 = 0x1000,
        JPEG_PROGRESSIVE = 0x2000,
        JPEG_SUBSAMPLING_420 = 0x4000,
        JPEG_SUBSAMPLING_422 = 0x8000,
        JPEG_SUBSAMPLING_444 = 0x10000,
        JPEG_BASELINE = 0x40000
    }

    public enum FREE_IMAGE_FILTER
    {
        FILTER_BILINEAR = 2
    }

    public static class FreeImage
    {
        private const string Library = "libfreeimage.so.3";

        /// <summary>
        /// Loads a file. An unknown format is found from the file's content, else from its name, and
        /// written back through format. A file the library cannot read gives a null bitmap.
        /// </summary>
        public static FIBITMAP LoadEx(string filename, ref FREE_IMAGE_FORMAT format)
        {
            if (format == FREE_IMAGE_FORMAT.FIF_UNKNOWN)
            {
                format = FreeImage_GetFileType(filename, 0);
                if (format == FREE_IMAGE_FORMAT.FIF_UNKNOWN)
                {
                    format = FreeImage_GetFIFFromFilename(filename);
                }
            }
            if (format == FREE_IMAGE_FORMAT.FIF_UNKNOWN || !FreeImage_FIFSupportsReading(format))
            {
                return new FIBITMAP();
            }
            return FreeImage_Load(format, filename, 0);
        }

        /// <summary>
        /// Saves a bitmap. Where the format cannot write the bitmap as it is, such as a 32 bit bitmap
        /// as JPEG, a 24 bit copy is saved.
        /// </summary>
        public static bool SaveEx(FIBITMAP dib, string filename, FREE_IMAGE_FORMAT format, FREE_IMAGE_SAVE_FLAGS flags)
        {
            if (FreeImage_Save(format, dib, filename, flags))
            {
                return true;
            }
            FIBITMAP converted = FreeImage_ConvertTo24Bits(dib);
            bool saved = FreeImage_Save(format, converted, filename, flags);
            UnloadEx(ref converted);
            return saved;
        }

        public static void UnloadEx(ref FIBITMAP dib)
        {
            if (!dib.IsNull)
            {
                FreeImage_Unload(dib);
                dib.SetNull();
            }
        }

        public static FIBITMAP Rescale(FIBITMAP dib, int dst_width, int dst_height, FREE_IMAGE_FILTER filter)
        {
            return FreeImage_Rescale(dib, dst_width, dst_height, filter);
        }

        public static uint GetWidth(FIBITMAP dib)
        {
            return FreeImage_GetWidth(dib);
        }

        public static uint GetHeight(FIBITMAP dib)
        {
            return FreeImage_GetHeight(dib);
        }

        /// <summary>
        /// The library's name of a format, such as "JPEG"; null for an id it does not know.
        /// </summary>
        public static string GetFormatFromFIF(FREE_IMAGE_FORMAT fif)
        {
            return Marshal.PtrToStringAnsi(FreeImage_GetFormatFromFIF(fif));
        }

        public static FREE_IMAGE_FORMAT GetFIFFromFormat(string format)
        {
            return FreeImage_GetFIFFromFormat(format);
        }

        [DllImport(Library)] private static extern FREE_IMAGE_FORMAT FreeImage_GetFileType(string filename, int size);
        [DllImport(Library)] private static extern FREE_IMAGE_FORMAT FreeImage_GetFIFFromFilename(string filename);
        [DllImport(Library)] private static extern bool FreeImage_FIFSupportsReading(FREE_IMAGE_FORMAT fif);
        [DllImport(Library)] private static extern FIBITMAP FreeImage_Load(FREE_IMAGE_FORMAT fif, string filename, int flags);
        [DllImport(Library)] private static extern bool FreeImage_Save(FREE_IMAGE_FORMAT fif, FIBITMAP dib, string filename, FREE_IMAGE_SAVE_FLAGS flags);
        [DllImport(Library)] private static extern void FreeImage_Unload(FIBITMAP dib);
        [DllImport(Library)] private static extern FIBITMAP FreeImage_ConvertTo24Bits(FIBITMAP dib);
        [DllImport(Library)] private static extern FIBITMAP FreeImage_Rescale(FIBITMAP dib, int dst_width, int dst_height, FREE_IMAGE_FILTER filter);
        [DllImport(Library)] private static extern uint FreeImage_GetWidth(FIBITMAP dib);
        [DllImport(Library)] private static extern uint FreeImage_GetHeight(FIBITMAP dib);
        [DllImport(Library)] private static extern IntPtr FreeImage_GetFormatFromFIF(FREE_IMAGE_FORMAT fif);
        [DllImport(Library)] private static extern FREE_IMAGE_FORMAT FreeImage_GetFIFFromFormat(string format);
    }
}
