/*
 * Starts and stops the WPF application. Run shows a splash screen and copies any registry
 * overrides into the application settings. It then initializes the StructureMap container and sets
 * the UI culture from the settings. Next it resolves the application and main window from the
 * container, closes the splash, and enters the message loop. Overrides must be applied before the
 * culture is read, and Bootstrap must run before any ObjectFactory lookup. Shutdown resolves the
 * application again and shuts down its dispatcher.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows;

using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Win32;

using StructureMap;

using Ixtanix.IxleLix.Core.Properties;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.Windows;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Services.Extensions;

using Application = System.Windows.Application;

namespace Ixtanix.IxleLix.Core
{

    public static class EntryPoint
    {

        /// <summary>
        /// Key under HKEY_LOCAL_MACHINE whose values can replace settings of the same name.
        /// </summary>
        private const string SETTINGS_OVERRIDES_REGISTRY_KEY =
            @"SOFTWARE\IxtaNix\IxleLix2";

        /// <summary>
        /// This value must be the integer 1 for any override in the key to apply.
        /// </summary>
        private const string SETTINGS_OVERRIDES_REGISTRY_VALUE =
            "OverrideSettings";


        #region Public Methods and Operators

        public static void Run()
        {
            LoggerExtensions.WriteVerbose("EntryPoint.Run");

            var splashScreen = new SplashScreen(System.Reflection.Assembly.GetCallingAssembly(), "SplashScreen.gif");
            // Passing false stops the splash from closing by itself; it is closed explicitly just
            // before the application runs.
            splashScreen.Show(false);

            // Runs before UICulture is read below, so an overridden culture takes effect.
            ProcessSettingsOverrides();

            Bootstrapper.Bootstrap();

            var uiCulture = Settings.Default.UICulture;
            // A null or empty setting keeps the current culture; otherwise a neutral name is
            // widened, for example "de" becomes "de-DE".
            Thread.CurrentThread.CurrentUICulture = string.IsNullOrEmpty(uiCulture) ? CultureInfo.CurrentCulture : CultureInfo.CreateSpecificCulture(uiCulture);

            // These lookups only work after Bootstrap has initialized ObjectFactory.
            var app = ObjectFactory.GetInstance<IxleLixApplication>();
            var win = ObjectFactory.GetInstance<MainWindow>();

            app.InitializeComponent();

            LoggerExtensions.WriteVerbose("EntryPoint.Run Run appplication");
            try
            {
                // A zero fade time closes the splash at once; a failure here is logged rather than
                // thrown, so the application still starts.
                splashScreen.Close(TimeSpan.FromMilliseconds(0));
            }
            catch (Exception e)
            {

                ExceptionHandlingPolicy.LogException(e);
            }

            // Blocks until the application exits.
            app.Run(win);
        }

        public static void Shutdown()
        {
            LoggerExtensions.WriteVerbose("EntryPoint.Shutdown()");
            var app = ObjectFactory.GetInstance<IxleLixApplication>();
            app.Dispatcher.InvokeShutdown();
        }


        #endregion

        /// <summary>
        /// Applies registry overrides only when the key exists and its flag value is 1; each
        /// failure that is caught is logged and followed by Reload, which throws away any overrides
        /// already applied in memory.
        /// </summary>
        private static void ProcessSettingsOverrides()
        {
            try
            {
                // A missing key yields null, which leaves the settings untouched.
                var overrideSettingsKey = Registry.LocalMachine.OpenSubKey(SETTINGS_OVERRIDES_REGISTRY_KEY);

                if (overrideSettingsKey == null)
                {
                    return;
                }

                // When the flag value is absent the result is null, which is not 1, so the method
                // returns.
                var overrideSettings = (int?)overrideSettingsKey.GetValue(SETTINGS_OVERRIDES_REGISTRY_VALUE);

                if (overrideSettings != 1)
                {
                    return;
                }


                try
                {


                    var valuesNames = overrideSettingsKey.GetValueNames();

                    var ixleLixProperties = Settings.Default.Properties;

                    foreach (var valueName in valuesNames)
                    {
                        // Only value names that match an existing setting property are used; any
                        // other name in the key is skipped.
                        if (ixleLixProperties[valueName] != null)
                        {
                            var valueKind = overrideSettingsKey.GetValueKind(valueName);
                            // Only string registry values are copied; DWORD and other kinds are
                            // ignored even when the name matches.
                            if (valueKind == RegistryValueKind.String)
                            {
                                var value = (string)overrideSettingsKey.GetValue(valueName);
                                Settings.Default[valueName] = value;
                            }
                        }
                    }
                }
                catch (NullReferenceException e)
                {
                    ExceptionHandlingPolicy.LogException(e);
                    Settings.Default.Reload();
                }
                catch (ArgumentException e)
                {
                    ExceptionHandlingPolicy.LogException(e);
                    Settings.Default.Reload();
                }
                catch (IndexOutOfRangeException e)
                {
                    ExceptionHandlingPolicy.LogException(e);
                    Settings.Default.Reload();
                }

            }
            catch (System.Security.SecurityException se)
            {
                ExceptionHandlingPolicy.LogException(se);
                Settings.Default.Reload();
            }
            catch (ObjectDisposedException ode)
            {
                ExceptionHandlingPolicy.LogException(ode);
                Settings.Default.Reload();
            }
        }
    }

}
