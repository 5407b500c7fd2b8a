/*
 * Carries one DAK code between workflow steps through a single settable property, with no logic of
 * its own.
 */
namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Homeplug
{
	using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile;

	public class DAKCodeMediatorModel
	{
		private DAKCode mDAKCode;
		public DAKCode DAKCode
		{
			get
			{
				return mDAKCode;
			}

			set
			{
				mDAKCode = value;
			}
		}
	}
}
