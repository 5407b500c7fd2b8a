/*
 * Repository contract that returns the command factory registered under a commands identifier.
 */
using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
	public interface ICommandFactoriesRepository : IRepository
	{
		ICommandFactory GetCommandFactory(Guid aCommandsId);
	}
}
