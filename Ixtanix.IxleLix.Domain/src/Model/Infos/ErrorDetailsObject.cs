/*
 * Pairs any payload object with a string key naming the view model that shows the error details;
 * both values are set once by the constructor and are read-only afterwards.
 */
namespace Ixtanix.IxleLix.Domain.Model.Infos
{
    public class ErrorDetailsObject
    {
        private object mObject;
        private string mViewModelKey;

        public ErrorDetailsObject(object aObject, string aViewModelKey)
        {
            Object = aObject;
            ViewModelKey = aViewModelKey;
        }

        public object Object
        {
            get { return mObject; }
            private set { mObject = value; }
        }

        public string ViewModelKey
        {
            get { return mViewModelKey; }
            private set { mViewModelKey = value; }
        }
    }

}
