/*
 * Converts map bitmap descriptors from the shared Forms layer into native Android descriptors
 * through the library's default factory. Any descriptor with a non-empty Id is converted only once
 * and reused from a cache. Descriptors without an Id are converted again on every call.
 */
using System.Collections.Concurrent;
using Android.Gms.Maps.Model;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.GoogleMaps.Android.Factories;

namespace Velbetro.Shop.MobileApp.Droid
{
	/// <summary>
	/// 缓存客户端 进行图片渲染，防止重复渲染
	/// </summary>
    public sealed class CachingNativeBitmapDescriptorFactory : IBitmapDescriptorFactory
	{
		/// <summary>
		/// This cache is keyed by descriptor Id, and nothing in this class ever removes an entry.
		/// Cached results live as long as this factory instance.
		/// </summary>
		private readonly ConcurrentDictionary<string, Android.Gms.Maps.Model.BitmapDescriptor> _cache
			= new ConcurrentDictionary<string, Android.Gms.Maps.Model.BitmapDescriptor>();

		public Android.Gms.Maps.Model.BitmapDescriptor ToNative(Xamarin.Forms.GoogleMaps.BitmapDescriptor descriptor)
		{
			var defaultFactory = DefaultBitmapDescriptorFactory.Instance;
			// FromStream can't be cached.
			if (!string.IsNullOrEmpty(descriptor.Id))
			{
				// When several threads race on a new Id, GetOrAdd may run the conversion lambda
				// more than once. Only one result is stored, and every caller gets that same one.
				var bitmapDescriptor = _cache.GetOrAdd(
					descriptor.Id,
					_ => defaultFactory.ToNative(descriptor));
				return bitmapDescriptor;
			}

			return defaultFactory.ToNative(descriptor);
		}
	}
}
