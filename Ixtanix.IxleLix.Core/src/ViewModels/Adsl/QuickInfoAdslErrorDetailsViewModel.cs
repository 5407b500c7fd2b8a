/*
 * Exposes three child view models for an ADSL error-details view, each built once from the same
 * scenario model. The constructor stores the model and passes its AdslConfig (and, for the
 * modulation and annex selector, also its AdslPart) to the children. After that the children are
 * only read through public getters; their private setters are not called anywhere else in this
 * class.
 */
namespace Ixtanix.IxleLix.Core.ViewModels.Adsl
{
    using Domain.WorkflowDataObjects.Adsl;
    using Wan;

    public class QuickInfoAdslErrorDetailsViewModel : ViewModelBase
    {
        private PvcListViewModel mPVCListViewModel;
        private SelectModulationAndAnnexViewModel mSelectADSLModulationAndAnnexViewModel;
        private DnsServersViewModel mWanDNSServersViewModel;
        private InternetThroughADSLScenarioModel mModel;

        /// <summary>
        /// The model must be non-null, because the child view models are built right after from
        /// Model.AdslConfig.
        /// </summary>
        public QuickInfoAdslErrorDetailsViewModel(InternetThroughADSLScenarioModel aModel)
        {
            Model = aModel;

            // All three children receive the same AdslConfig value from the model.
            PVCListViewModel = new PvcListViewModel(Model.AdslConfig);
            SelectADSLModulationAndAnnexViewModel = new SelectModulationAndAnnexViewModel(Model.AdslConfig, Model.AdslPart);
            WanDNSServersViewModel = new DnsServersViewModel(Model.AdslConfig);
        }

        public PvcListViewModel PVCListViewModel
        {
            get
            {
                return mPVCListViewModel;
            }

            private set
            {
                mPVCListViewModel = value;
            }
        }

        public SelectModulationAndAnnexViewModel SelectADSLModulationAndAnnexViewModel
        {
            get
            {
                return mSelectADSLModulationAndAnnexViewModel;
            }

            private set
            {
                mSelectADSLModulationAndAnnexViewModel = value;
            }
        }

        public Wan.DnsServersViewModel WanDNSServersViewModel
        {
            get
            {
                return mWanDNSServersViewModel;
            }

            private set
            {
                mWanDNSServersViewModel = value;
            }
        }

        /// <summary>
        /// Kept only so the constructor can read AdslConfig and AdslPart; nothing else uses it.
        /// </summary>
        private InternetThroughADSLScenarioModel Model
        {
            get
            {
                return mModel;
            }

            set
            {
                mModel = value;
            }
        }
    }
}
