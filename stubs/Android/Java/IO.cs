// Stands in for Mono.Android's Java.IO (files are plain paths on this machine) and the Java namespaces the
// app only imports.
using System;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public string CanonicalPath => System.IO.Path.GetFullPath(Path);

        public override string ToString() => Path;
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException()
        {
        }

        public IOException(string message) : base(message)
        {
        }
    }
}

// A namespace reaches other assemblies only through a type in it.
namespace Java.Util { internal static class NamespaceAnchor { } }
namespace Java.Net { internal static class NamespaceAnchor { } }
namespace Java.Nio { internal static class NamespaceAnchor { } }
namespace Java.Security { internal static class NamespaceAnchor { } }
namespace Java.Security.Cert { internal static class NamespaceAnchor { } }
