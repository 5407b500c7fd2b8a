// Stand-in for Enterprise Library 4 (Common.Configuration): the [ConfigurationElementType] attribute
// the program puts on its custom formatter and handler, and the stand-in's own configuration
// section that the Logger and the ExceptionPolicy of this assembly read from app.config.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    /// <summary>Names the configuration data a custom formatter or handler is built from.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ConfigurationElementTypeAttribute : Attribute
    {
        public ConfigurationElementTypeAttribute(Type aConfigurationType) {}
    }

    /// <summary>
    /// The stand-in's section of app.config. Format:
    /// <code>
    /// &lt;configSections&gt;
    ///   &lt;section name="enterpriseLibrary"
    ///     type="Microsoft.Practices.EnterpriseLibrary.Common.Configuration.EnterpriseLibrarySection, EnterpriseLibrary" /&gt;
    /// &lt;/configSections&gt;
    /// &lt;enterpriseLibrary&gt;
    ///   &lt;categories&gt;
    ///     &lt;!-- An entry written with this category goes to the System.Diagnostics TraceSource of the
    ///          same name (its switch filters by the entry's Severity), formatted by the formatter. --&gt;
    ///     &lt;add name="Telnet"&gt;
    ///       &lt;formatter type="Namespace.Formatter, Assembly" anyOtherAttribute="..." /&gt;
    ///     &lt;/add&gt;
    ///   &lt;/categories&gt;
    ///   &lt;policies&gt;
    ///     &lt;!-- HandleException logs the exception, runs the handlers in order and returns rethrow. --&gt;
    ///     &lt;add name="PolicyName" rethrow="false"&gt;
    ///       &lt;handlers&gt;
    ///         &lt;add type="Namespace.Handler, Assembly" anyOtherAttribute="..." /&gt;
    ///       &lt;/handlers&gt;
    ///     &lt;/add&gt;
    ///   &lt;/policies&gt;
    /// &lt;/enterpriseLibrary&gt;
    /// </code>
    /// A formatter or handler type is built through its constructor taking a NameValueCollection
    /// (the element's other attributes) when it has one, otherwise through its parameterless one.
    /// Entries without a category, or of a category not listed, and the exceptions the policies log
    /// are written plainly to System.Diagnostics.Trace. Without the section, or for a policy not
    /// listed, HandleException only logs and does not recommend a rethrow: every caller has already
    /// caught the exception and goes on as handled.
    /// </summary>
    public sealed class EnterpriseLibrarySection : ConfigurationSection
    {
        [ConfigurationProperty("categories")]
        public ElementCollection<CategoryData> Categories
        {
            get { return (ElementCollection<CategoryData>)this["categories"]; }
        }

        [ConfigurationProperty("policies")]
        public ElementCollection<PolicyData> Policies
        {
            get { return (ElementCollection<PolicyData>)this["policies"]; }
        }

        /// <summary>The section of app.config, or null where there is none.</summary>
        internal static EnterpriseLibrarySection Current
        {
            get { return (EnterpriseLibrarySection)ConfigurationManager.GetSection("enterpriseLibrary"); }
        }
    }

    public abstract class KeyedElement : ConfigurationElement
    {
        internal abstract string Key { get; }
    }

    /// <summary>An element of a list kept under its name attribute: a category or a policy.</summary>
    public abstract class NamedElement : KeyedElement
    {
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name
        {
            get { return (string)this["name"]; }
        }

        internal override string Key
        {
            get { return Name; }
        }
    }

    /// <summary>An &lt;add&gt; list of elements, each under its own key.</summary>
    public class ElementCollection<T> : ConfigurationElementCollection where T : KeyedElement, new()
    {
        internal IEnumerable<T> Elements
        {
            get { return this.Cast<T>(); }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new T();
        }

        protected override object GetElementKey(ConfigurationElement aElement)
        {
            return ((T)aElement).Key;
        }
    }

    /// <summary>A type to build, with the element's other attributes handed to its constructor.</summary>
    public abstract class CustomTypeData : KeyedElement
    {
        private readonly NameValueCollection mAttributes = new NameValueCollection();

        [ConfigurationProperty("type", IsRequired = true, IsKey = true)]
        public string TypeName
        {
            get { return (string)this["type"]; }
        }

        internal override string Key
        {
            get { return TypeName; }
        }

        internal object CreateObject()
        {
            Type type = Type.GetType(TypeName, true);
            var constructor = type.GetConstructor(new[] { typeof(NameValueCollection) });
            return constructor != null ? constructor.Invoke(new object[] { mAttributes }) : Activator.CreateInstance(type);
        }

        protected override bool OnDeserializeUnrecognizedAttribute(string aName, string aValue)
        {
            mAttributes[aName] = aValue;
            return true;
        }
    }
}
