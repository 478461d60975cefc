using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /*
     * AdPosition values
    */
    public enum AdPosition {
      /// <summary>
      /// Top is the first member, so an unset AdPosition means Top.
      /// </summary>
      Top,
      Bottom,
      TopLeft,
      TopRight,
      BottomLeft,
      BottomRight,
    }

    /*
    * Gender values
    */
    public enum Gender {
      /// <summary>
      /// Unknown is the first member, so an unset Gender means Unknown.
      /// </summary>
      Unknown,
      Male,
      Female
    }

    /*
    *  A listener for In App Purchases. If the Ad that was clicked on was
    *  registered to handle In App Purchases, the user will be prompted to provide
    *  his/her App Store credentials and to be charged for the product.
    */
    public interface IInAppPurchaseHandler
    {
      /*
      *  OnInAppPurchaseFinished is called when the purchase finishes
      *  or if the user cancels it.
      */
      void OnInAppPurchaseFinished(IInAppPurchaseResult result);

      /*
      * Returns true if you are the authority on this sku and purchase will be
      * allowed. Returning false causes the purchase flow to stop and onFinished
      * to get called with result equal to ERROR_INVALID_PURCHASE.
      */
      bool IsValidPurchase(String sku);

      /*
      *  Needed for Android for verification of non-consumable purchases.
      *  https://developer.android.com/training/in-app-billing/verify-purchase.html
      */
      string AndroidPublicKey { get; }
    }


    /*
    *  A listener for In App Purchases.
    */
    public interface IInAppPurchaseResult
    {
      /*
      *  This is how you tell the system the request was successful.
      *  If you do not call this, on Android the purchase will be refunded,
      *  on iOS the purchase will never finish, and will be retried on each
      *  app restart until you finish it.
      */
      void FinishPurchase();

      /*
      *  The product ID for the purchase (e.g. "sku1")
      */
      String ProductId { get; }
    }
}
