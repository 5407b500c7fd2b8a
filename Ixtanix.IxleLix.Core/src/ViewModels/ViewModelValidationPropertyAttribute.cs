/*
 * Marker attribute for view-model properties: at most one per property, inherited by overrides,
 * carrying no data.
 */
using System;

namespace Ixtanix.IxleLix.Core.ViewModels
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class ViewModelValidationPropertyAttribute : Attribute
	{

	}
}
