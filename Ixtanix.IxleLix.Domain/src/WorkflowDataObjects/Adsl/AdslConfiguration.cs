/*
 * Holds an ADSL WAN configuration on top of the WAN base: annex type, modulation type, a
 * manual-configuration flag and a list of PVC configurations. It is built from a device part, and
 * optionally from a stored config. Both constructors take the part's first annex type. The
 * modulation comes from the stored config when the part supports it, and otherwise from
 * SetDefaultModulation, which prefers Multimode. With a stored config, each stored PVC is wrapped
 * in a PvcConfiguration that refers back to this object, and NormalizePvcList can later move the
 * Internet PVC to the front.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using StructureMap;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.InfoBase.Common;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl
{
    public class AdslConfiguration : WanConfiguration
    {
        private ObservableCollection<PvcConfiguration> mPvcs;
        private ModulationType mModulationType;
        private AnnexType mAnnexType;
        private Boolean mIsManualConfiguration;

        /// <summary>
        /// Passes a null config to the base and fills in defaults only, so Pvcs starts empty; if
        /// the part lists no annex types, FirstOrDefault leaves AnnexType at the enum's default
        /// value.
        /// </summary>
        public AdslConfiguration(IAdslPart aAdslPart)
            : base(aAdslPart, null)
        {
            if (aAdslPart == null)
            {
                throw new ArgumentNullException("aAdslPart");
            }

            //Config should contain default values when config file is empty
            //default annex type
            AnnexType = aAdslPart.AnnexTypes.FirstOrDefault();

            SetDefaultModulation(aAdslPart);
        }

        public AdslConfiguration(IAdslPart aAdslPart, IAdslConfig aAdslConfig)
            : base(aAdslPart, aAdslConfig)
        {
            if (aAdslPart == null)
            {
                throw new ArgumentNullException("aAdslPart");
            }

            if (aAdslConfig == null)
            {
                throw new ArgumentNullException("aAdslConfig");
            }

            //default annex type
            AnnexType = aAdslPart.AnnexTypes.FirstOrDefault();

            // Checking modulation type contained in current part
            if (aAdslPart.ModulationTypes.Contains(aAdslConfig.ModulationType))
            {
                // The stored modulation is kept only if the part lists it; otherwise the fallback
                // picks Multimode when listed, else the part's first modulation.
                ModulationType = aAdslConfig.ModulationType;
            }
            else
            {
                SetDefaultModulation(aAdslPart);
            }

            // Runs last, after annex and modulation are set, so each new PvcConfiguration receives
            // this fully initialised object.
            PopulatePvcs(aAdslConfig.Pvcs);
        }

        public ModulationType ModulationType
        {
            get { return mModulationType; }
            set { mModulationType = value; }
        }

        public AnnexType AnnexType
        {
            get { return mAnnexType; }
            set { mAnnexType = value; }
        }

        /// <summary>
        /// Created lazily on first access, so callers always get a collection and never null.
        /// </summary>
        public ObservableCollection<PvcConfiguration> Pvcs
        {
            get
            {
                if (mPvcs == null)
                {
                    mPvcs = new ObservableCollection<PvcConfiguration>();
                }

                return mPvcs;
            }
        }

        public bool IsManualConfiguration
        {
            get { return mIsManualConfiguration; }
            set { mIsManualConfiguration = value; }
        }

        /// <summary>
        /// Returns the first PVC whose service type matches, in list order, or null when none
        /// matches.
        /// </summary>
        public PvcConfiguration GetPvcByServiceType(ServiceType aServiceType)
        {
            var lCon = from lPvc in Pvcs
                       where lPvc.ServiceType == aServiceType
                       select lPvc;

            var aPvc = lCon.FirstOrDefault();
            return aPvc;
        }

        public void NormalizePvcList()
        {
            var aConfig = GetPvcByServiceType(ServiceType.Internet);

            // The list is left unchanged when it has no Internet PVC. Move keeps the other items
            // in relative order, for example [A, B, I] becomes [I, A, B].
            if (aConfig != null)
            {
                // Moving the internet PVC to the top of the list
                Pvcs.Move(Pvcs.IndexOf(aConfig), 0);
            }
        }

        private void PopulatePvcs(IEnumerable<IPvc> aPvcs)
        {
            // Clearing first makes the list mirror the stored PVCs exactly instead of appending to
            // earlier entries.
            Pvcs.Clear();

            foreach (var pvc in aPvcs)
            {
                var wConfiguration = new PvcConfiguration(pvc, this);
                Pvcs.Add(wConfiguration);
            }
        }

        private void SetDefaultModulation(IAdslPart aAdslPart)
        {
            // Multimode wins whenever the part supports it; an empty modulation list leaves the
            // enum's default value.
            if (aAdslPart.ModulationTypes.Contains(ModulationType.Multimode))
            {
                ModulationType = ModulationType.Multimode;
            }

            else
            {
                ModulationType = aAdslPart.ModulationTypes.FirstOrDefault();
            }
        }
    }
}
