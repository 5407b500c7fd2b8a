using System;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Design;
using System.Security.Permissions;
using System.Workflow.ComponentModel;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.UIDrivenStateMachine
{
    /// <summary>
    /// Type filter that accepts public non-abstract types implementing IStateRoutine.
    /// </summary>
    public class StateRoutineTypeFilter : ITypeFilterProvider
    {
        #region Constructors
        /// <summary>
        /// Initializes a new StateRoutineTypeFilter.
        /// </summary>
        public StateRoutineTypeFilter()
        {
        }

        /// <summary>
        /// Initializes a new StateRoutineTypeFilter.
        /// </summary>
        /// <param name="provider">Service provider (not used).</param>
        public StateRoutineTypeFilter(IServiceProvider provider)
        {
        }

        #endregion

        #region ITypeFilterProvider Members

        /// <summary>
        /// Returns true if the type is a public non-abstract IStateRoutine implementation.
        /// </summary>
        /// <param name="type">Type to check</param>
        /// <param name="throwOnError">Boolean indicating whether exception should be thrown when error occurs</param>
        /// <exception cref="System.ArgumentNullException"/>
        /// <exception cref="System.ArgumentException">thrown when the type is not a public non-abstract IStateRoutine implementation</exception>
        /// <returns>True if type passes the filter.</returns>
        bool ITypeFilterProvider.CanFilterType(Type type, bool throwOnError)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // Unwraps design-time type wrappers so the checks below test the real runtime type.
            Type t = type.UnderlyingSystemType;
            if (t == null)
            {
                return false;
            }

            //Must implement IStateRoutine interface and be public without abstractions.
            bool isValid = typeof(IStateRoutine).IsAssignableFrom(t) && (!t.IsAbstract && t.IsPublic);

            // A null type throws regardless of throwOnError, while a rejected type throws only
            // when throwOnError is true.
            if (throwOnError && !isValid)
            {
                throw new ArgumentException("Must be non-abstract and derived from IStateRoutine", "type");
            }

            return isValid;
        }

        string ITypeFilterProvider.FilterDescription
        {
            get
            {
                return "Select IStateRoutine type ";
            }
        }

        #endregion
    }
}
