using System;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.Services
{
	/// <summary>
	/// Application-wide storage of shared objects, kept by key or by their type.
	/// </summary>
	public static class ObjectStorage
	{
		private static readonly Dictionary<string, object> mObjects = new Dictionary<string, object>();

		/// <summary>
		/// Stores the object under the full name of its type.
		/// </summary>
		public static void PutObject(object aObject)
		{
			PutObject(aObject, aObject.GetType().FullName);
		}

		/// <summary>
		/// Stores the object under the given key, replacing any object stored there before.
		/// </summary>
		public static void PutObject(object aObject, string aKey)
		{
			lock (mObjects)
				mObjects[aKey] = aObject;
		}

		/// <summary>
		/// Returns the object stored under the full name of <typeparamref name="T"/>, or default when there is none.
		/// </summary>
		public static T GetObject<T>()
		{
			object lObject;
			lock (mObjects)
				return mObjects.TryGetValue(typeof(T).FullName, out lObject) ? (T)lObject : default(T);
		}
	}
}
