/*
 * Serves as the Xamarin.Forms application entry point. On start it may start App Center telemetry,
 * clears two InformationConfig flags and loads a sale-rule-set whitelist from persisted
 * application properties. It then picks the first page. An id given to the constructor opens
 * ShareDistributionPage, and no id opens WelcomePage.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Linq;
using Velbetro.Shop.MobileApp.Data;
using Xamarin.Forms;
using Velbetro.Shop.MobileApp.Informations;
using Velbetro.Shop.MobileApp.Views;
using ValleLia.Xamarin;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Distribute;
using Microsoft.AppCenter;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;

namespace Velbetro.Shop.MobileApp
{
    public partial class App : Xamarin.Forms.Application
    {
        public App()
        {
            InitializeComponent();
        }

        string _id;
        /// <summary>
        /// The id is only stored here and read in OnStart, so a null or empty id behaves like the
        /// parameterless constructor.
        /// </summary>
        public App(string id)
        {
            InitializeComponent();
            _id = id;
        }
        protected override void OnStart()
        {
			// App Center is started only when the user center address equals this one configured
			// value.
			if (Tools.UserCenterWebsiteAddress == "https://passport.example:5013/w/")
			{
				AppCenter.Start("ios=<ios-app-secret>;android=<android-app-secret>;",
					typeof(Analytics), typeof(Crashes), typeof(Distribute));
			}

			InformationConfig.IsWithLunck = false;

            InformationConfig.IsTransmit = false;

            // Runs before any page is built, so pages created below already see the whitelist.
            Whitelist();

            if (string.IsNullOrEmpty(_id))
            {
                MainPage = new WelcomePage();
            }
            else
            {
                // The NavigationPage wrapper gives this page a navigation stack, which WelcomePage
                // does not get here.
                MainPage = new NavigationPage(new ShareDistributionPage(_id));
            }
        }

        void Whitelist()
        {
            // The stored text is split on '|', so "a|b" becomes ["a","b"]. A missing key or empty
            // value gives an empty list instead of null.
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("SaleRuleSetIds") && !string.IsNullOrEmpty(Xamarin.Forms.Application.Current.Properties["SaleRuleSetIds"].ToString()))
            {
                InformationConfig.WhitelistUserSaleRuleSetIdList = Xamarin.Forms.Application.Current.Properties["SaleRuleSetIds"].ToString().Split('|').ToList<string>();
            }
            else
            {
                InformationConfig.WhitelistUserSaleRuleSetIdList = new List<string>();
            }
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
