using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
/*  IInAppPurchaseListener.
*  Class to listen to In App Purchases.
*  If In app Purchases get triggered by the Native SDk, it will
*  call the functions below to get feedback from the user and to
*  notify the user once the purchase finishes.
*/
internal interface IInAppPurchaseListener
{
  /*
  *  FireOnInAppPurchaseFinished is called when the purchase finishes
  *  or if the user cancels it.
  */
  void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

  /*
  * Returns true if you are the authority on this sku and purchase will be
  * allowed. Returning false causes the purchase flow to stop and onFinished
  * to get called with result equal to ERROR_INVALID_PURCHASE.
  */
  bool FireIsValidPurchase(String sku);
}
}
