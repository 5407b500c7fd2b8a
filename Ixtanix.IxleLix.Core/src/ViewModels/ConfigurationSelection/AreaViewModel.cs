/*
 * Wraps an IArea so a view can bind to it by name. The area is required and fixed at construction.
 */
using System;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;

namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection
{
    public class AreaViewModel:ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Assigned only by the constructor, so it is never null after construction.
        /// </summary>
        public IArea Area { get; private set; }
        #endregion
        #region Constructor

        public AreaViewModel(IArea aArea)
        {
            if (aArea == null)
            {
                throw new ArgumentNullException("aArea");
            }
            Area = aArea;
        }

        #endregion
        #region Properties
        /// <summary>
        /// Read from the wrapped area on every access, not cached.
        /// </summary>
        public string Name => Area.Name;
        #endregion
    }
}
