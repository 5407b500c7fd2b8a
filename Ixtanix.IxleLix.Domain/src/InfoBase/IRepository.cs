/*
 * Base contract for repositories that load on demand and report completion through a flag and an
 * event.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase
{
	public interface IRepository
	{
		Boolean IsLoaded { get; }

		event EventHandler Loaded;

		void Load();
	}
}
