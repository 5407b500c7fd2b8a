/*
 * String extension methods for resource lookup. Two of them look a key up in either the
 * non-localizable or the localizable resource manager and fall back to the key itself, through one
 * shared helper. The third loads a localizable resource as XAML into a FlowDocument, moving the
 * call onto the WPF UI thread first when needed.
 */
using System;
using System.IO;
using System.Resources;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Xml;

using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.Extensions
{
    public static class CommonExtensions
    {
        #region Public Methods and Operators

        /// <summary>
        /// Returns the resource text or the input unchanged; for example, "Ok" with no matching
        /// entry comes back as "Ok".
        /// </summary>
        public static string GetNonLocalizableResOrOriginalString(this string aOriginal)
        {
            if (NonLocalizable.ResourceManager == null)
            {
                throw new NullReferenceException("Can not get Localizable ResourceManager");
            }
            return GetResourceManagerResOrOriginalString(NonLocalizable.ResourceManager, aOriginal);
        }

        public static string GetLocalizableResOrOriginalString(this string aOriginal)
        {
            if (Localizable.ResourceManager == null)
            {
                throw new NullReferenceException("Can not get Localizable ResourceManager");
            }
            return GetResourceManagerResOrOriginalString(Localizable.ResourceManager, aOriginal);
        }

        public static FlowDocument GetLocalizableFlowDocument(this string aResourceId)
        {
            if (Application.Current == null)
            {
                throw new InvalidOperationException("There is no active WPF Application");
            }

            if (string.IsNullOrEmpty(aResourceId))
            {
                throw new ArgumentException("Can not be empty or null");
            }

            // FlowDocument is bound to the thread that creates it, so calls from other threads
            // re-enter this method synchronously on the UI dispatcher and return its result.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                var result = (FlowDocument)Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, (DispatcherOperationCallback)(aObject => GetLocalizableFlowDocument((string)aObject)), aResourceId);
                return result;
            }

            var localizableFlowDocument = Localizable.ResourceManager.GetString(aResourceId);

            // A missing resource gives null rather than an exception.
            if (localizableFlowDocument == null)
            {
                return null;
            }

            var stringReader = new StringReader(localizableFlowDocument);
            var xmlReader = XmlReader.Create(stringReader);
            // Valid XAML whose root is not a FlowDocument yields null through the as cast, while
            // malformed XAML throws from XamlReader.
            var flowDocument = System.Windows.Markup.XamlReader.Load(xmlReader) as FlowDocument;
            return flowDocument;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shared lookup: a null result from GetString is replaced by the original key.
        /// </summary>
        static string GetResourceManagerResOrOriginalString(ResourceManager aResourceManager, string aOriginal)
        {
            if (aResourceManager == null)
            {
                throw new ArgumentNullException("aResourceManager");
            }
            var result = aResourceManager.GetString(aOriginal);
            var str = result ?? aOriginal;
            return str;
        }

        #endregion
    }
}
