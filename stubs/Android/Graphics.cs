// Stand-in for android.graphics (Android.Graphics, Android.Graphics.Drawables): colours; bitmaps that carry the
// bytes of the image file they were decoded from (size read from the JPEG/PNG header); a created bitmap holds ARGB
// pixels that its canvas fills and marks (colour, points, circles) and that Compress writes as a grey PNG.
using System;
using System.IO;
using System.IO.Compression;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int _argb;

        public Color(int argb) { _argb = argb; }
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { _argb = (a & 0xff) << 24 | (r & 0xff) << 16 | (g & 0xff) << 8 | (b & 0xff); }

        public byte A { get { return (byte)(_argb >> 24); } }
        public byte R { get { return (byte)(_argb >> 16); } }
        public byte G { get { return (byte)(_argb >> 8); } }
        public byte B { get { return (byte)_argb; } }
        public int ToArgb() { return _argb; }

        public static Color ParseColor(string colorString)
        {
            string h = colorString.TrimStart('#');
            int v = Convert.ToInt32(h, 16);
            return new Color(h.Length <= 6 ? unchecked((int)0xff000000) | v : v);
        }

        public static Color Black { get { return new Color(0, 0, 0); } }
        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color Red { get { return new Color(255, 0, 0); } }
        public static Color Gray { get { return new Color(128, 128, 128); } }
        public static Color DimGray { get { return new Color(105, 105, 105); } }
        public static Color LightPink { get { return new Color(255, 182, 193); } }
        public static Color ForestGreen { get { return new Color(34, 139, 34); } }
        public static Color Aquamarine { get { return new Color(127, 255, 212); } }
        public static Color Transparent { get { return new Color(0); } }

        public static bool operator ==(Color a, Color b) { return a._argb == b._argb; }
        public static bool operator !=(Color a, Color b) { return a._argb != b._argb; }
        public override bool Equals(object obj) { return obj is Color && ((Color)obj)._argb == _argb; }
        public override int GetHashCode() { return _argb; }
        public static implicit operator int(Color c) { return c._argb; }
    }

    public sealed class Bitmap : Java.Lang.Object
    {
        internal readonly byte[] Data;
        internal readonly int[] Pixels;

        internal Bitmap(byte[] data, int width, int height, int[] pixels = null)
        {
            Data = data;
            Pixels = pixels;
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }

        /// <summary>
        /// Format and quality are ignored here: a decoded bitmap writes back its source file's
        /// bytes unchanged and a created one a grey PNG, where Android encodes the pixels in the
        /// format asked.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            byte[] d = Data ?? GreyPng(Width, Height, Pixels);
            stream.Write(d, 0, d.Length);
            return true;
        }

        /// <summary>
        /// Does nothing in this stub, unlike Android, which frees the bitmap's pixel memory.
        /// </summary>
        public void Recycle() { }

        public static Bitmap CreateBitmap(int width, int height, Config config) { return new Bitmap(null, width, height, new int[width * height]); }
        /// <summary>
        /// No resampling: the result keeps the source's file bytes and shares its pixel array, so
        /// drawing on it also changes the source, unlike Android, which scales the pixels.
        /// </summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) { return new Bitmap(src.Data, dstWidth, dstHeight, src.Pixels); }
        /// <summary>
        /// x, y, the matrix and filter are ignored: the result holds the whole source file and no
        /// pixels, where Android crops and transforms the source.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) { return new Bitmap(source.Data, width, height); }

        /// <summary>Width and height from a JPEG (SOFn marker) or PNG (IHDR) header; null if the bytes are neither.</summary>
        internal static int[] Size(byte[] d)
        {
            if (d.Length > 24 && d[0] == 0x89 && d[1] == 'P')
                return new[] { d[16] << 24 | d[17] << 16 | d[18] << 8 | d[19], d[20] << 24 | d[21] << 16 | d[22] << 8 | d[23] };
            if (d.Length < 4 || d[0] != 0xff || d[1] != 0xd8)
                return null;
            for (int i = 2; i + 9 < d.Length;)
            {
                if (d[i] != 0xff)
                    return null;
                int marker = d[i + 1], len = d[i + 2] << 8 | d[i + 3];
                if (marker >= 0xc0 && marker <= 0xcf && marker != 0xc4 && marker != 0xc8 && marker != 0xcc)
                    return new[] { d[i + 7] << 8 | d[i + 8], d[i + 5] << 8 | d[i + 6] };
                i += 2 + len;
            }
            return null;
        }

        /// <summary>A grayscale PNG of the ARGB pixels (each pixel's luminance): what a drawn bitmap is written as.</summary>
        static byte[] GreyPng(int width, int height, int[] pixels)
        {
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
                for (int y = 0; y < height; y++)
                {
                    z.WriteByte(0);
                    for (int x = 0; x < width; x++)
                    {
                        int p = pixels[y * width + x];
                        z.WriteByte((byte)((((p >> 16) & 0xff) * 299 + ((p >> 8) & 0xff) * 587 + (p & 0xff) * 114) / 1000));
                    }
                }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 }, 0, 8);
            Chunk(png, "IHDR", new byte[] { (byte)(width >> 24), (byte)(width >> 16), (byte)(width >> 8), (byte)width,
                (byte)(height >> 24), (byte)(height >> 16), (byte)(height >> 8), (byte)height, 8, 0, 0, 0, 0 });
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] td = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++)
                td[i] = (byte)type[i];
            Array.Copy(data, 0, td, 4, data.Length);
            uint crc = 0xffffffff;
            foreach (byte b in td)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
            }
            crc = ~crc;
            s.Write(new[] { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length }, 0, 4);
            s.Write(td, 0, td.Length);
            s.Write(new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc }, 0, 4);
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            public static CompressFormat Jpeg { get; } = new CompressFormat();
            public static CompressFormat Png { get; } = new CompressFormat();
        }

        public sealed class Config : Java.Lang.Object
        {
            public static Config Argb8888 { get; } = new Config();
        }
    }

    public class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            return File.Exists(pathName) ? Decode(File.ReadAllBytes(pathName), opts) : null;
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            return DecodeByteArray(data, offset, length, null);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            byte[] d = new byte[length];
            Array.Copy(data, offset, d, 0, length);
            return Decode(d, opts);
        }

        static Bitmap Decode(byte[] d, Options opts)
        {
            int[] size = Bitmap.Size(d);
            if (size == null)
                return null;
            int sample = opts == null || opts.InSampleSize < 1 ? 1 : opts.InSampleSize;
            if (opts != null)
            {
                opts.OutWidth = size[0] / sample;
                opts.OutHeight = size[1] / sample;
                if (opts.InJustDecodeBounds)
                    return null;
            }
            return new Bitmap(d, size[0] / sample, size[1] / sample);
        }

        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
        }
    }

    public class Canvas : Java.Lang.Object
    {
        readonly Bitmap _bitmap;

        public Canvas(Bitmap bitmap) { _bitmap = bitmap; }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { Fill(cx, cy, radius, paint.Color); }
        public void DrawPoint(float x, float y, Paint paint) { Fill(x, y, paint.StrokeWidth / 2, paint.Color); }
        /// <summary>
        /// Draws nothing in this stub; Android copies the bitmap onto the canvas.
        /// </summary>
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
        public void DrawColor(Color color) { Array.Fill(_bitmap.Pixels, color.ToArgb()); }

        /// <summary>Sets to the colour the bitmap's pixels whose centres lie within radius (plus half a pixel) of (cx, cy).</summary>
        void Fill(float cx, float cy, float radius, int argb)
        {
            for (int y = (int)(cy - radius); y <= (int)(cy + radius); y++)
                for (int x = (int)(cx - radius); x <= (int)(cx + radius); x++)
                    if (x >= 0 && y >= 0 && x < _bitmap.Width && y < _bitmap.Height
                        && (x + 0.5f - cx) * (x + 0.5f - cx) + (y + 0.5f - cy) * (y + 0.5f - cy) <= (radius + 0.5f) * (radius + 0.5f))
                        _bitmap.Pixels[y * _bitmap.Width + x] = argb;
        }
    }

    [Flags]
    public enum PaintFlags { AntiAlias = 1 }

    public class Paint : Java.Lang.Object
    {
        float _strokeWidth;

        public Paint() { }
        public Paint(PaintFlags flags) { }
        public Color Color { get; set; }
        public bool AntiAlias { get; set; }
        public Join StrokeJoin { get; set; }
        public Cap StrokeCap { get; set; }
        /// <summary>As on Android, a width that is not 0 or more (negative, NaN) is ignored and the last one kept.</summary>
        public float StrokeWidth { get { return _strokeWidth; } set { if (value >= 0) _strokeWidth = value; } }
        /// <summary>
        /// The style is ignored, so DrawCircle always fills the disc, while Android with
        /// Style.Stroke draws only the outline.
        /// </summary>
        public void SetStyle(Style style) { }

        public sealed class Style : Java.Lang.Object
        {
            public static Style Stroke { get; } = new Style();
            public static Style FillAndStroke { get; } = new Style();
        }

        public sealed class Join : Java.Lang.Object
        {
            public static Join Round { get; } = new Join();
        }

        public sealed class Cap : Java.Lang.Object
        {
            public static Cap Round { get; } = new Cap();
        }
    }

    public enum TypefaceStyle { Normal = 0, Bold = 1 }

    public class Typeface : Java.Lang.Object
    {
        public static Typeface Default { get; } = new Typeface();
    }

    public class Point : Java.Lang.Object
    {
        public int X;
        public int Y;
    }

    public class Rect : Java.Lang.Object
    {
        readonly int _left, _top, _right, _bottom;
        public Rect(int left, int top, int right, int bottom) { _left = left; _top = top; _right = right; _bottom = bottom; }
        public bool Contains(int x, int y) { return x >= _left && x < _right && y >= _top && y < _bottom; }
    }

    public class Matrix : Java.Lang.Object
    {
        /// <summary>
        /// Rotates nothing and Matrix keeps no state, so bitmaps made with it come out unrotated;
        /// Android's PostRotate adds the rotation.
        /// </summary>
        public bool PostRotate(float degrees) { return true; }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public void SetBounds(int left, int top, int right, int bottom) { }
    }

    public class DrawableContainer : Drawable
    {
    }

    public class AnimationDrawable : DrawableContainer
    {
        public void Start() { }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { }
    }
}
