/*
 * Contract for reading a custom native template ad's assets by key (text, image bytes, asset
 * names) and for reporting clicks and impressions.
 */
using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
		interface ICustomNativeTemplateClient
		{
				string GetTemplateId ();

				byte[] GetImageByteArray (string key);

				List<string> GetAvailableAssetNames ();

				string GetText (string key);

				void PerformClick (string assetName);

				void RecordImpression ();
		}
}
