using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using UnityEngine.UI;

namespace GoogleMobileAds.Api
{
}
