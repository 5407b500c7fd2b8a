/*
 * Lets the user choose the folder a diagnose package is written to, either any folder or the
 * desktop. Values are loaded from the scenario model when the view model is built, and they are
 * written back through SaveToModel. Changing SaveToDesktop marks PackageTargetDir for
 * revalidation. Turning it on also overwrites PackageTargetDir with the desktop path. Validation
 * only checks that the chosen folder exists.
 */
namespace Ixtanix.IxleLix.Core.ViewModels.Diagnostics
{
    using System;
    using System.IO;
    using Domain.WorkflowDataObjects.Diagnostics;
    using ResourcesLocalizable = Resources.Localizable;

    public sealed class SelectDiagnosePackageTargetPathViewModel : ValidSaveViewModelBase
    {
        private const string cPackageTargetDirPropertyName = "PackageTargetDir";
        private const string cSaveToDesktopPropertyName = "SaveToDesktop";
        private string mPackageTargetDir;
        private bool mSaveToDesktop;
        private DeviceDiagnoseScenarioModel mModel;

        public SelectDiagnosePackageTargetPathViewModel(DeviceDiagnoseScenarioModel aModel)
        {
            Model = aModel;
            LoadFromModel();
        }

        public DeviceDiagnoseScenarioModel Model
        {
            get
            {
                return mModel;
            }

            private set
            {
                mModel = value;
            }
        }

        /// <summary>
        /// The setter returns early on an equal value, so it raises no change notification or
        /// revalidation when nothing changed.
        /// </summary>
        [ViewModelValidationPropertyAttribute]
        public string PackageTargetDir
        {
            get
            {
                return mPackageTargetDir;
            }

            set
            {
                if (mPackageTargetDir == value)
                {
                    return;
                }

                mPackageTargetDir = value;
                OnPropertyValueChanged(cPackageTargetDirPropertyName);
            }
        }

        public bool SaveToDesktop
        {
            get
            {
                return mSaveToDesktop;
            }

            set
            {
                if (mSaveToDesktop == value)
                {
                    return;
                }

                mSaveToDesktop = value;
                OnPropertyValueChanged(cSaveToDesktopPropertyName);
                // The folder's validity can depend on this flag, so PackageTargetDir is
                // revalidated after every toggle. Turning the flag off leaves PackageTargetDir at
                // whatever it held, possibly the desktop path.
                InvalidateProperties(new[] { cPackageTargetDirPropertyName });

                if (mSaveToDesktop)
                {
                    SetDirToDesktop();
                }
            }
        }

        protected override void SaveToModel()
        {
            // While SaveToDesktop is set, the desktop path is written regardless of the text in
            // PackageTargetDir.
            Model.PackageTargetDir = SaveToDesktop ? Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) : PackageTargetDir;
        }

        protected override void LoadFromModel()
        {
            string modelPackageTargetDir = Model.PackageTargetDir;
            // PackageTargetDir is set first. If the stored path matches the desktop apart from
            // letter case, setting SaveToDesktop next replaces it with the exact desktop path.
            PackageTargetDir = modelPackageTargetDir;
            SaveToDesktop = IsDesktopDir(modelPackageTargetDir);
        }

        protected override string OnValidateProperty(string aPropertyName)
        {
            if (aPropertyName == cPackageTargetDirPropertyName)
            {
                // Directory.Exists returns false for null or empty paths, so an empty folder also
                // shows this error.
                if (!Directory.Exists(PackageTargetDir))
                {
                    return ResourcesLocalizable.UISelectedFolderNotExistsError;
                }
            }

            return base.OnValidateProperty(aPropertyName);
        }

        private bool IsDesktopDir(string aPath)
        {
            // The comparison ignores case. A null path never equals the desktop path, so it yields
            // false.
            bool isDesktopDir = string.Compare(aPath, Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), true) == 0;
            return isDesktopDir;
        }

        private void SetDirToDesktop()
        {
            PackageTargetDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        }
    }
}
