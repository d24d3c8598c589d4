/*
 * Holds fixed string labels, plus templates with {0}/{1} placeholders for string.Format and
 * underscore-ending prefixes that take an appended suffix.
 */
namespace TelraTia.BBDrift.Currencies
{
    public static class PlayerFundUtility
    {
        public const string DEBUG_LOCATION = "DEBUG";
        public const string STORE_DEBUG = "StoreDebug";
        public const string GAME_OVER_REWARD_LOCATION = "GameOver";
        public const string TIME_RECHARGE_LOCATION = "TimeRecharge";
        public const string CRATE_LOCATION = "CrateReward";
        public const string FUEL_SINGLE_PURCHASE_POPUP_LOCATION = "SingleFuelPurchasePopupView";
        public const string FREE_HARD_CURRENCY_POPUP_LOCATION = "FreeHardCurrencyPopup";
        
        public const string STORE_LOCATION = "Store";
        /// <summary>
        /// Formatting with the value Gems yields "Store_Gems".
        /// </summary>
        public const string STORE_CURRENCY_PURCHASED_FORMAT = "Store_{0}";

        /// <summary>
        /// Takes two arguments in order, so A and 3 give "Upgraded_A_3".
        /// </summary>
        public const string UPGRADE_LOCATION_FORMAT = "Upgraded_{0}_{1}";

        /// <summary>
        /// Has no placeholder, so a suffix is appended rather than formatted in.
        /// </summary>
        public const string EVOLVE_LOCATION = "Evolve_";

        public const string UNLOCK_CAR_LOCATION = "Purchased_";
        
        /// <summary>
        /// Formatting with A and 2 gives "BoostUpgraded_A_2".
        /// </summary>
        public const string UPGRADE_BOOST_LOCATION = "BoostUpgraded_{0}_{1}";

        public const string CHARACTER_SELECT_LOCATION = "CharacterSelect";
        
        public const string CURRENCY_CONVERSION_LOCATION = "CurrencyConversionView";
    }
}
