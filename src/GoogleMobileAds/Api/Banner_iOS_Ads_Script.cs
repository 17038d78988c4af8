using UnityEngine;
using UnityEngine.UI;

namespace GoogleMobileAds.Api
{
}
