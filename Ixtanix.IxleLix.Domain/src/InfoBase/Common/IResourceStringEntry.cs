/*
 * Contract for one localized string paired with the culture it belongs to.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.Common
{
	public interface IResourceStringEntry
	{
		String String { get; set; }

		String Culture { get; set; }
	}
}
