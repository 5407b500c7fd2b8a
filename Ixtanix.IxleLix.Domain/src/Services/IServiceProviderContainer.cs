using System;
using System.Workflow.Activities;

namespace Ixtanix.IxleLix.Domain.Services
{
    /// <summary>
    /// Could be used to inject service provider 
    /// (<see cref="IServiceProvider"/>) object 
    /// into WF-related activity objects (such as conditions or listeners)
    /// because WF itself doesn't provide a dependecy injection mechanism for this category of objects
    /// (unlike activity executors).
    /// </summary>
    public interface IServiceProviderContainer
    {
        /// <summary>
        /// Service provider instance.
        /// </summary>
         IServiceProvider ServiceProvider { get; set; }
    }
}
