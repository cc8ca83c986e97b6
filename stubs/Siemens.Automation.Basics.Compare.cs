// Stand-in for the engineering platform (Siemens.Automation.Basics): not part of this product.
// Additions for 001_CompareService: context hierarchy, images, multi-language texts of a named
// resource base, the command argument collection and the working-context provider.
namespace Siemens.Automation.Basics
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;

    public partial interface IWorkingContext
    {
        bool IsDetached { get; }
        IWorkingContext ParentWorkingContext { get; }
    }

    public partial class WorkingContext
    {
        public bool IsDetached { get; set; }
        public IWorkingContext ParentWorkingContext { get; set; }
    }

    public partial class DlcManager
    {
        /// <summary>The DLCs loaded in this context (the command processor asks them for commands).</summary>
        public IEnumerable<IDlc> LoadedDlcs
        {
            get { return new List<IDlc>(m_Loaded.Values); }
        }
    }

    /// <summary>Gives the working context an object belongs to.</summary>
    public interface IWorkingContextProvider
    {
        IWorkingContext WorkingContext { get; }
    }

    /// <summary>Named arguments of a command.</summary>
    public partial class NameObjectCollection
    {
        private readonly Dictionary<string, object> m_Items = new Dictionary<string, object>();

        public void Add(string name, object value)
        {
            m_Items[name] = value;
        }

        public object this[string name]
        {
            get
            {
                object value;
                return m_Items.TryGetValue(name, out value) ? value : null;
            }
        }
    }

    public partial class MultiLanguageString
    {
        /// <summary>A text given by its resource id in the resource base of that name.</summary>
        public MultiLanguageString(string resourceId, string assemblyName, string resourceBaseName)
            : this(resourceId, FindResourceType(resourceBaseName))
        {
        }

        public static implicit operator MultiLanguageString(string text)
        {
            return new MultiLanguageString(text);
        }

        public static implicit operator string(MultiLanguageString text)
        {
            return text == null ? null : text.ToString();
        }

        /// <summary>The type whose resources have this base name (a type without resources yields the resource id).</summary>
        private static Type FindResourceType(string resourceBaseName)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(resourceBaseName, false);
                if (type != null)
                {
                    return type;
                }
            }
            return typeof(MultiLanguageString);
        }
    }

    /// <summary>
    /// An image of an icon resource. The platform's icon libraries are not here, so every image is a
    /// blank placeholder; Name tells which icon it stands for. Each resource keeps its images.
    /// </summary>
    public partial class ImageResource
    {
        private static readonly Dictionary<Icon, ImageResource> s_ByIcon = new Dictionary<Icon, ImageResource>();
        private Icon m_Icon;
        private Bitmap m_Bitmap;

        public ImageResource(string assemblyName, string resourceTypeName, string name)
        {
            Name = name;
        }

        /// <summary>The icon's name (the stand-in grid shows it beside the blank image).</summary>
        internal string Name { get; private set; }

        /// <summary>The resource an icon of this class belongs to (null for other icons).</summary>
        internal static ImageResource FromIcon(object icon)
        {
            ImageResource resource = null;
            Icon key = icon as Icon;
            if (key != null)
            {
                lock (s_ByIcon)
                {
                    s_ByIcon.TryGetValue(key, out resource);
                }
            }
            return resource;
        }

        public Icon Icon()
        {
            if (m_Icon == null)
            {
                m_Icon = CreateIcon(16);
                lock (s_ByIcon)
                {
                    s_ByIcon[m_Icon] = this;
                }
            }
            return m_Icon;
        }

        public Icon Icon(Size size)
        {
            return size.Width == 16 && size.Height == 16 ? Icon() : CreateIcon(size.Width);
        }

        public Bitmap Bitmap()
        {
            if (m_Bitmap == null)
            {
                m_Bitmap = new Bitmap(16, 16);
            }
            return m_Bitmap;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>A blank icon (an ICO file with one 32-bit image).</summary>
        private static Icon CreateIcon(int size)
        {
            int pixelBytes = size * size * 4;
            int maskBytes = ((size + 31) / 32) * 4 * size;
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((short)0);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write((byte)size);
            writer.Write((byte)size);
            writer.Write((byte)0);
            writer.Write((byte)0);
            writer.Write((short)1);
            writer.Write((short)32);
            writer.Write(40 + pixelBytes + maskBytes);
            writer.Write(22);
            writer.Write(40);
            writer.Write(size);
            writer.Write(size * 2);
            writer.Write((short)1);
            writer.Write((short)32);
            writer.Write(0);
            writer.Write(pixelBytes + maskBytes);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            writer.Write(new byte[pixelBytes + maskBytes]);
            writer.Flush();
            stream.Position = 0;
            return new Icon(stream);
        }
    }
}

namespace Siemens.Automation.Basics
{
    /// <summary>
    /// The common base of the stand-in platform's DLCs: keeps the working context the DLC manager attaches it to;
    /// a derived DLC overrides PostAttach/Detach for its own start and end. Clone gives no copy (no line clones them).
    /// </summary>
    public abstract partial class StandInDlc : IDlc
    {
        public IWorkingContext WorkingContext { get; private set; }

        public IDlc Clone(IWorkingContext workingContext)
        {
            return null;
        }

        public virtual bool Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            return true;
        }

        public virtual void PostAttach()
        {
        }

        public PreDetachResults CanUnload { get { return PreDetachResults.CanUnload; } }

        public void PreDetach()
        {
        }

        public virtual void Detach()
        {
        }
    }
}
