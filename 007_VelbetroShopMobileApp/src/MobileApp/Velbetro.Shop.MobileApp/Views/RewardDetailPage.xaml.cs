/*
 * Shows one accumulation's reward details: the data constructor fills the page's view model with
 * the accumulation's dates and status flags on the main thread, then has it load details by
 * accumulation id and start date.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Velbetro.Shop.Mall.ExchangeData.Enums;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.MobileApp.ViewModels;

namespace Velbetro.Shop.MobileApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardDetailPage : ContentPage
    {
        public RewardDetailPage()
        {
            ClassId= "RewardDetailPage";
            InitializeComponent();
        }

        public RewardDetailPage(AccumulationWithAnalysisResult info,EAccumulationCustomerStatus status) : this()
        {
            // Runs after this(), so InitializeComponent has already run; a null context gives null
            // here, and the page is popped.
            var viewmodel = (RewardDetailViewModel)this.BindingContext;
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (viewmodel == null)
                {
                    await Navigation.PopAsync();
                    return;
                }
                viewmodel.StartDate = info.Analysis.AccumulationStartTime;
                viewmodel.EndDate = info.Analysis.AccumulationEndTime;
                viewmodel.IsFinished = (status == EAccumulationCustomerStatus.Finished) ? true : false;
                // Any status other than Finished, Waiting or UnderWay leaves both flags false.
                viewmodel.IsUnderwayOrWaitingFinish = (status == EAccumulationCustomerStatus.Waiting || status == EAccumulationCustomerStatus.UnderWay);
                viewmodel.Status = status;
                // Passes the StartDate set above, so the date assignments must come first.
                await viewmodel?.GetRewardDetailAsync(info.Accumulation.Id, viewmodel.StartDate);
            });


        }
    }
}
