// Stand-in for the engineering platform (Utah HMI object framework, Common.Base): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using Siemens.Automation.Basics;

    /// <summary>A business object of the HMI object model.</summary>
    public partial interface IHmiObject
    {
    }

    /// <summary>A business object whose values the framework may cache.</summary>
    public partial interface ICachedObject
    {
    }

    /// <summary>A reference to an HMI object, by the id of its core object.</summary>
    public partial class HmiObjectHandle : IEquatable<HmiObjectHandle>
    {
        public static readonly HmiObjectHandle Empty = new HmiObjectHandle((string)null);

        public HmiObjectHandle(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }

        public bool IsEmpty { get { return string.IsNullOrEmpty(Id); } }

        public bool Equals(HmiObjectHandle other)
        {
            return !ReferenceEquals(other, null) && string.Equals(Id ?? string.Empty, other.Id ?? string.Empty);
        }

        public override bool Equals(object obj)
        {
            return obj is HmiObjectHandle && Equals((HmiObjectHandle)obj);
        }

        public override int GetHashCode()
        {
            return (Id ?? string.Empty).GetHashCode();
        }

        public static bool operator ==(HmiObjectHandle left, HmiObjectHandle right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(HmiObjectHandle left, HmiObjectHandle right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            return Id ?? string.Empty;
        }
    }

    public enum LimitType
    {
        None,
        Constant,
        Tag
    }

    /// <summary>A limit given as a constant or as a tag.</summary>
    public partial class Limit
    {
        public LimitType LimitType { get; set; }
        public string Constant { get; set; }
        public HmiObjectHandle Tag { get; set; }
    }

    /// <summary>Checks a text that a user types into a property.</summary>
    public partial interface IUserInputConstraints
    {
        int MaxLength { get; }
        bool MatchConstraints(string prevValue, string newValue, out MultiLanguageString userMessage);
    }

    /// <summary>
    /// Input check of the property grid: characters that are not allowed, the maximum length,
    /// then the advanced check of a derived class.
    /// </summary>
    public partial class BasicUserInputConstraints : IUserInputConstraints
    {
        private readonly char[] m_InvalidChars;

        public BasicUserInputConstraints(char[] invalidChars)
            : this(invalidChars, 0)
        {
        }

        public BasicUserInputConstraints(char[] invalidChars, int maxLength)
        {
            m_InvalidChars = invalidChars ?? new char[0];
            MaxLength = maxLength;
        }

        /// <summary>The maximum length; 0 for no limit.</summary>
        public int MaxLength { get; set; }

        public bool MatchConstraints(string prevValue, string newValue, out MultiLanguageString userMessage)
        {
            userMessage = null;
            string value = newValue ?? string.Empty;
            int invalid = value.IndexOfAny(m_InvalidChars);
            if (invalid >= 0)
            {
                userMessage = new MultiLanguageString("The character '" + value[invalid] + "' is not allowed.");
                return false;
            }
            if (MaxLength > 0 && value.Length > MaxLength)
            {
                userMessage = new MultiLanguageString("The text is longer than " + MaxLength + " characters.");
                return false;
            }
            return DoMatchAdvancedConstraints(prevValue, newValue, out userMessage);
        }

        protected virtual bool DoMatchAdvancedConstraints(string prevValue, string newValue, out MultiLanguageString userMessage)
        {
            userMessage = null;
            return true;
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base.Collections
{
    using System.Collections;

    /// <summary>A collection of HMI objects that a business object hands out.</summary>
    public partial interface IGetHmiCollection : IEnumerable
    {
        int Count { get; }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;

    /// <summary>Marks a class that the Utah framework creates as the manager of a kind of HMI objects.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UtahManagerAttribute : Attribute
    {
        public Type ObjectType { get; set; }
    }

    /// <summary>Marks a class that the Utah framework creates as a snap-in (an editor).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UtahSnapInAttribute : Attribute
    {
    }

    /// <summary>Marks a class that the Utah framework creates as a service of the snap-ins.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UtahSnapInServiceAttribute : Attribute
    {
    }

    /// <summary>Marks a Utah class as local to one project (one instance per project).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class UtahLocalAttribute : Attribute
    {
    }
}
