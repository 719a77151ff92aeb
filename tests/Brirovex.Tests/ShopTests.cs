using Brirovex;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

namespace Brirovex.Tests
{
    public class ShopTests : MenuScenes
    {
        [Fact]
        public void ShopTurnsPagesAndOnlyAnApprovedPurchaseGrantsItsProduct()
        {
            // a start with no connection: the purchaser is there, the store is not ready
            Application.internetReachability = NetworkReachability.NotReachable;
            // MoveNext runs the check only up to its first yield, which is enough to read the
            // reachability without the engine loop.
            Initializer.CheckInternetConnection().MoveNext();
            Initializer.InitializeGame();
            ShopManager shop = BuildShopPanel();
            shop.ForceStart();
            shop.gameObject.SetActive(true);
            shop.ShowShopPanel();
            EngineLoop.Run(30);
            RectTransform pages = (RectTransform)shop.transform.GetChild(1);
            Transform indicators = shop.transform.GetChild(2);
            // Page n sits at x = 3840 − 1920 × (n − 1): page 1 at 3840, page 2 at 1920, page 5 at
            // −3840. Its indicator is n − 1, and child 1 of that indicator is the Mark.
            bool OnPage(int page, float x) => pages.anchoredPosition.x == x && indicators.GetChild(page - 1).GetChild(1).gameObject.activeSelf;

            // arrows turn the pages, wrapping from the first to the last
            shop.ShopRightBtnClicked();
            Assert.True(RunUntil(() => OnPage(2, 1920f)));
            shop.ShopLeftBtnClicked();
            Assert.True(RunUntil(() => OnPage(1, 3840f)));
            // Left from page 1 wraps round to page 5.
            shop.ShopLeftBtnClicked();
            Assert.True(RunUntil(() => OnPage(5, -3840f)));

            // a finger dragged to the left turns to the next page, here back round to the first
            Input.Touches.Add(new Touch { position = new Vector2(1500f, 500f) });
            EngineLoop.Run(2);
            Input.Touches[0] = new Touch { position = new Vector2(900f, 500f) };
            EngineLoop.Run(3);
            Input.Touches.Clear();
            Assert.True(RunUntil(() => OnPage(1, 3840f)));

            // no store, then a store that declines: the error panel shows each time and nothing is granted
            shop.BuyBtnClicked("package_1");
            Assert.True(RunUntil(() => shop.ErrorPanel.gameObject.activeSelf));
            Assert.False(GameValues.PurchaserRef.IsInitialized());
            shop.CloseErrorBtnClicked();
            Assert.True(RunUntil(() => !shop.ErrorPanel.gameObject.activeSelf));
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Initializer.CheckInternetConnection().MoveNext();
            Initializer.InitializePlugins();
            // Once the connection is reachable, starting the plugins must bring the store up.
            Assert.True(RunUntil(() => GameValues.PurchaserRef.IsInitialized()));
            shop.BuyBtnClicked("package_1");
            Assert.True(RunUntil(() => shop.ErrorPanel.gameObject.activeSelf));
            SqliteMethods.Settings settings = SqliteMethods.GetSettings();
            Assert.False(settings.InfiniteSpeed || settings.UnlockAllLevels || GameValues.InfiniteSpeed || GameValues.UnlockAllLevels);
            // A declined purchase must leave the starting 3 pointers and 3 warps as they were.
            Assert.Equal((3, 3), (settings.PointerCount, settings.WarpCount));
            Assert.False(pages.GetChild(3).GetChild(5).gameObject.activeSelf);
            shop.CloseErrorBtnClicked();
            Assert.True(RunUntil(() => !shop.ErrorPanel.gameObject.activeSelf));

            // the store approves: the package's speed, levels, pointers and warps are saved and shown as owned
            UnityPurchasing.ApproveNextPurchaseForTest("package_1");
            shop.BuyBtnClicked("package_1");
            Assert.True(RunUntil(() => GameValues.InfiniteSpeed));
            settings = SqliteMethods.GetSettings();
            Assert.True(settings.InfiniteSpeed && settings.UnlockAllLevels && GameValues.UnlockAllLevels);
            // 18 is the starting 3 plus the 15 the package adds, for pointers and warps alike.
            Assert.Equal((18, 18), (settings.PointerCount, settings.WarpCount));
            Assert.True(pages.GetChild(3).GetChild(5).gameObject.activeSelf);
            Assert.True(pages.GetChild(4).GetChild(6).gameObject.activeSelf);
            Assert.False(pages.GetChild(4).GetChild(4).gameObject.activeSelf);
            // The message panel's text is child 1, after the icon.
            Assert.Equal(LocalizationTools.GetLocalizedText("package deal"), shop.MessagePanel.GetChild(1).GetComponent<Text>().text);
            Assert.False(shop.ErrorPanel.gameObject.activeSelf);
        }
    }
}
