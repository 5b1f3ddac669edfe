// Stand-in for the Java class library as Xamarin.Android exposes it (Java.Lang, Java.IO, Java.Util, Java.Text):
// Java objects are plain .NET objects; a handle is made only when binding code asks for one.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        IntPtr _handle;

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                if (_handle == IntPtr.Zero)
                    _handle = JavaVm.Add(this);
                return _handle;
            }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = value;
            if (value != IntPtr.Zero)
                JavaVm.Bind(value, this);
        }

        protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }
        protected virtual Type ThresholdType { get { return GetType(); } }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return JavaVm.GetObject<T>(handle);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return JavaVm.GetObject<T>(handle);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposing releases nothing in this stub; in Xamarin.Android, disposing a
        /// Java.Lang.Object deletes its JNI reference to the Java instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public override string ToString()
        {
            object java = JavaVm.JavaSide(this);
            return java != null ? java.ToString() : base.ToString();
        }

        public static implicit operator Object(string value) { return value == null ? null : new Boxed(value); }
        public static implicit operator Object(int value) { return new Boxed(value); }
        public static implicit operator Object(long value) { return new Boxed(value); }
        public static implicit operator Object(bool value) { return new Boxed(value); }
        public static implicit operator Object(double value) { return new Boxed(value); }
        public static explicit operator string(Object value) { return value == null ? null : value.ToString(); }
        public static explicit operator int(Object value) { return Convert.ToInt32(((Boxed)value).Value); }

        /// <summary>A .NET value carried as a Java object (Java.Lang.String, Integer, ..., or any object an adapter holds).</summary>
        internal sealed class Boxed : Object
        {
            public readonly object Value;
            public Boxed(object value) { Value = value; }
            public override string ToString() { return Value == null ? null : Value.ToString(); }
            public override bool Equals(object obj) { Boxed b = obj as Boxed; return b != null && Equals(Value, b.Value); }
            public override int GetHashCode() { return Value == null ? 0 : Value.GetHashCode(); }
        }

        internal static Object Box(object value)
        {
            return value == null ? null : value as Object ?? new Boxed(value);
        }

        internal static object Unbox(Object value)
        {
            Boxed b = value as Boxed;
            return b != null ? b.Value : value;
        }
    }

    public class Throwable : global::System.Exception, IJavaObject
    {
        IntPtr _handle;

        public Throwable()
        {
        }

        public Throwable(string message) : base(message)
        {
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                if (_handle == IntPtr.Zero)
                    _handle = JavaVm.Add(this);
                return _handle;
            }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            _handle = value;
            if (value != IntPtr.Zero)
                JavaVm.Bind(value, this);
        }

        protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }
        protected virtual Type ThresholdType { get { return GetType(); } }

        /// <summary>
        /// This does nothing here, unlike Xamarin.Android, where disposing a Throwable releases its
        /// JNI reference.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class Error : Throwable
    {
        public Error() { }
    }

    public class VirtualMachineError : Error
    {
    }

    public class OutOfMemoryError : VirtualMachineError
    {
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public abstract class Number : Object
    {
    }

    public sealed class Integer : Number
    {
        public static string ToString(int i, int radix)
        {
            // Only radixes 2, 8, 10 and 16 work here, because Convert.ToString throws
            // ArgumentException for any other radix; Java's Integer.toString accepts 2 to 36 and
            // uses 10 for a radix outside that range.
            return i < 0 ? "-" + Convert.ToString(-(long)i, radix) : Convert.ToString((long)i, radix);
        }
    }

    public sealed class String : Object
    {
        readonly string _value;
        public String(char[] value) { _value = new string(value); }
        public override string ToString() { return _value; }
    }

    public class Thread : Object
    {
        public static void Sleep(long millis) { global::System.Threading.Thread.Sleep((int)millis); }
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    /// <summary>java.io.File over the .NET file system.</summary>
    public class File : Java.Lang.Object
    {
        public File(string pathname) { Path = pathname; }
        public File(File parent, string child) { Path = global::System.IO.Path.Combine(parent.Path, child); }
        public string Path { get; }
        public string AbsolutePath { get { return global::System.IO.Path.GetFullPath(Path); } }
        public string Name { get { return global::System.IO.Path.GetFileName(Path); } }
        public bool Exists() { return global::System.IO.File.Exists(Path) || global::System.IO.Directory.Exists(Path); }
        public long Length() { return global::System.IO.File.Exists(Path) ? new global::System.IO.FileInfo(Path).Length : 0; }
        public long LastModified() { return Exists() ? new DateTimeOffset(global::System.IO.File.GetLastWriteTimeUtc(Path)).ToUnixTimeMilliseconds() : 0; }
        public bool Mkdirs() { if (Exists()) return false; global::System.IO.Directory.CreateDirectory(Path); return true; }
        public bool Delete()
        {
            if (global::System.IO.File.Exists(Path)) { global::System.IO.File.Delete(Path); return true; }
            // Directory.Delete throws IOException for a directory that is not empty, whereas
            // Java's File.delete returns false in that case.
            if (global::System.IO.Directory.Exists(Path)) { global::System.IO.Directory.Delete(Path); return true; }
            return false;
        }
        public override string ToString() { return Path; }
    }
}

namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        readonly Guid _value;
        UUID(Guid value) { _value = value; }
        public static UUID FromString(string uuid) { return new UUID(Guid.Parse(uuid)); }
        public override string ToString() { return _value.ToString(); }
    }

    public class Date : Java.Lang.Object
    {
        readonly DateTimeOffset _value;
        public Date(long milliseconds) { _value = DateTimeOffset.FromUnixTimeMilliseconds(milliseconds); }
        public string ToGMTString() { return _value.UtcDateTime.ToString("d MMM yyyy HH:mm:ss 'GMT'", global::System.Globalization.CultureInfo.InvariantCulture); }
    }

    public abstract class Calendar : Java.Lang.Object
    {
    }
}

namespace Java.Text
{
    internal sealed class Dummy
    {
    }
}
