/*
 * Encryption choice for a connection: none, which is the zero default, or MPPE.
 */
using System.ComponentModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers
{
	public enum EncryptionProtocol
	{
		[Description("Шифрование данных отсутствует")]
		None,
		[Description("MPPE")]
		Mppe
	}
}
