/*
 * Runs Unity IAP purchases of two consumable money packs. Start builds a product catalog that maps
 * each cross-store ID to an App Store ID and a Google Play ID, then begins asynchronous
 * initialization with this object as listener. OnInitialized stores the controller and extension
 * provider in static fields shared by all instances. Until both are set, BuyProductID and
 * RestorePurchases only log. A bought product reaches ProcessPurchase, which credits money.money1,
 * saves it and turns on the no-ads flag.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

namespace IAP
{   
    public class InAppManager : MonoBehaviour, IStoreListener
    {
        /// <summary>
        /// Static, so an instance created later finds the controller already set and its Start
        /// skips initialization.
        /// </summary>
        static private IStoreController m_StoreController;
        static private IExtensionProvider m_StoreExtensionProvider;
        
        public const string pMoney5000 = "money_5000";
        public const string pMoney25000 = "money_25000";
        public const string pMoney5000AppStore = "app_money_5000";
        public const string pMoney25000AppStore = "app_money_25000";
        public const string pMoney5000GooglePlay = "gp_money_5000";
        public const string pMoney25000GooglePlay = "gp_money_25000";
      
        static Action<bool> ac;
        
        void Start()
        {
            if (m_StoreController == null) {
                InitializePurchasing();
            }
        }

        public void InitializePurchasing()
        {
            // Needs both the controller and the extension provider, whereas Start checks only the
            // controller.
            if (IsInitialized()) {
                return;
            }

            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            builder.AddProduct(pMoney5000, ProductType.Consumable,new IDs {
                    { pMoney5000AppStore,
                      AppleAppStore.Name },
                    { pMoney5000GooglePlay,
                      GooglePlay.Name },
                });
                builder.AddProduct(pMoney25000, ProductType.Consumable,new IDs {
                    { pMoney25000AppStore,
                      AppleAppStore.Name },
                    { pMoney25000GooglePlay,
                      GooglePlay.Name },
                });         

            // Returns at once; the outcome arrives later through OnInitialized or
            // OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }

        bool IsInitialized()
        {
        return m_StoreController != null && m_StoreExtensionProvider != null;
        }

        public void BuyProductID(string productId)
        {
            try
            {
                if (IsInitialized())
                {
                    // Looks up by the cross-store ID such as pMoney5000, not by the store-specific
                    // ID.
                    Product product = m_StoreController.products.WithID(productId);
                    
                    if (product != null && product.availableToPurchase){
                        Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                        // The result arrives later, in ProcessPurchase on success or in
                        // OnPurchaseFailed otherwise.
                        m_StoreController.InitiatePurchase(product);
                    }
                    else{
                        Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                    }
                }
                else
                {
                    Debug.Log("BuyProductID FAIL. Not initialized.");
                }
            }
            catch (Exception e)
            {
                // Exceptions are only logged; the caller gets no signal that the purchase did not
                // start.
                Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
            }
        }

        public void RestorePurchases()
        {
            if (!IsInitialized()){
                Debug.Log("RestorePurchases FAIL. Not initialized.");
                return;
            }

            // Restore is attempted only on iPhone and macOS players; any other platform just logs.
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer){
                Debug.Log("RestorePurchases started ...");
                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                apple.RestoreTransactions((result) => {
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            } else {
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            Debug.Log("OnInitialized: Completed!");
            m_StoreController = controller;
            m_StoreExtensionProvider = extensions;
        }


        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }

        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));


            // Both checks are independent and ordinal, and an ID matching neither still returns
            // Complete without any credit.
            if (string.Equals(args.purchasedProduct.definition.id, pMoney5000, StringComparison.Ordinal))
            {
            // For example, a balance of 1000 becomes 6000 and is saved under money_save.
            money.money1 +=5000f;
			PlayerPrefs.SetFloat("money_save",money.money1);
	        rotator_reclam.no_ads = true;
	        // Writes the current money total, not a boolean, under the noads key.
	        PlayerPrefs.SetFloat ("noads",money.money1);
            }

            if (string.Equals(args.purchasedProduct.definition.id, pMoney25000, StringComparison.Ordinal))
            {
            money.money1 +=25000f;
			PlayerPrefs.SetFloat("money_save",money.money1);
	        rotator_reclam.no_ads = true;
	        PlayerPrefs.SetFloat ("noads",money.money1);
            }

            // Complete tells the store the consumable is finished, so it is not delivered again.
            return PurchaseProcessingResult.Complete;
        }
            
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }
    }
}
