/*
 * Backs a page where the user rates a trade. LoadDataAsync fetches the trade by id and fills Trade
 * and TotalPayPrice, while bound commands collect a 1 to 5 score, ticked complaint items, free
 * text and photos. Each photo is an ImageSource whose BindingContext carries a file name and
 * stream tuple, and both the preview and submit paths read that tuple back. SubmitCommand first
 * uploads any photos as base64 in one batch request. It then sends an EvaluationInfo with the
 * returned file ids, and on success broadcasts "EvaluateSuccess" and pops the page. Trade must be
 * loaded before submitting, because the trade id is read from it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Plugin.Media;
using Plugin.Media.Abstractions;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Xamarin.Forms;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Helpers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Request.Common;
using Velbetro.Shop.MobileApp.Request.Trade;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.Transportation.ExchangeData.Models.Parameters;
using Velbetro.Shop.WX.ExchangeData.Models.Results;
using Velbetro.Shop.Transportation.ExchangeData.Enums;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    public class TradeEvaluationViewModel : AppViewModelBase
    {
        private readonly IMobileClient _mobileClient;

        private readonly IMedia _media;

        /// <summary>
        /// The batch upload's requestStart callback sets this event, and submit waits on it right
        /// after the upload call. WaitOne blocks submit's thread until that callback has run, and
        /// Reset then clears the event for the next submit.
        /// </summary>
        private readonly AutoResetEvent _submitResetEvent = new AutoResetEvent(false);

        private TradeAndOrders _trade;

        /// <summary>
        /// Starts empty, so the price label shows nothing until LoadDataAsync fills it.
        /// </summary>
        private string _totalPayPrice = string.Empty;

        /// <summary>
        /// 0 means no rating was chosen, because RatingCommand only stores values from 1 to 5.
        /// </summary>
        private int _rateScore;

        private string _content;

        private bool _showComplaint;

        public TradeEvaluationViewModel() : base()
        {
            _mobileClient = GetClient<AppClient>();
            _media = CrossMedia.Current;
            // IsSwitchAgency stays false when no user info is stored. The flag is sent with both
            // the trade lookup and the evaluation.
            var appUserInfo = PropertyHelper.GetAppUserInfo();
            if (appUserInfo != null)
            {
                IsSwitchAgency = appUserInfo.IsSwitchAgency;
            }
        }

        /// <summary>
        /// Each entry's BindingContext must be a Tuple&lt;string, Stream&gt; of file name and
        /// stream, as FromCameraAsync and FromAlbumAsync set it, because PreviewCommand and
        /// SubmitCommand cast it back.
        /// </summary>
        public ObservableCollection<ImageSource> Images { get; set; } = new ObservableCollection<ImageSource>();

        /// <summary>
        /// The ids of the items whose Selected is true are sent joined by commas, so ticking items
        /// 1 and 3 gives "1,3".
        /// </summary>
        public List<TradeComplaintItemViewModel> Complaints { get; set; } = new List<TradeComplaintItemViewModel>
        {
            new TradeComplaintItemViewModel(1, MobileResources.TradeComplaintSelection_1),
            new TradeComplaintItemViewModel(2, MobileResources.TradeComplaintSelection_2),
            new TradeComplaintItemViewModel(3, MobileResources.TradeComplaintSelection_3),
            new TradeComplaintItemViewModel(4, MobileResources.TradeComplaintSelection_4),
            new TradeComplaintItemViewModel(5, MobileResources.TradeComplaintSelection_5)
        };

        public bool IsSwitchAgency { get; set; }

        public TradeAndOrders Trade
        {
            get => _trade;
            set => SetProperty(ref _trade, value);
        }

        public string TotalPayPrice
        {
            get => _totalPayPrice;
            set => SetProperty(ref _totalPayPrice, value);
        }

        public int RateScore
        {
            get => _rateScore;
            set => SetProperty(ref _rateScore, value);
        }

        public string Content
        {
            get => _content;
            set => SetProperty(ref _content, value);
        }

        public bool ShowComplaint
        {
            get => _showComplaint;
            set => SetProperty(ref _showComplaint, value);
        }

        /// <summary>
        /// Takes the star number as a string command parameter. "4" sets RateScore to 4, while "0",
        /// "6" or non-numeric text leave it unchanged.
        /// </summary>
        public ICommand RatingCommand => new Command<string>(args =>
        {
            if (!int.TryParse(args, out var value))
            {
                return;
            }

            if (value < 1 || value > 5)
            {
                return;
            }

            RateScore = value;
        });

        public ICommand ToggleComplaintsCommand => new Command(() => { ShowComplaint = !ShowComplaint; });

        public ICommand SubmitCommand => new Command(async () =>
        {
            var complaints = Complaints.Where(t => t.Selected).Select(t => t.Id).ToList();
            // At least one of text, score or complaint is required, and photos alone do not count.
            // The alert returns before any busy state is set.
            if (string.IsNullOrEmpty(Content) && RateScore == 0 && complaints.Count == 0)
            {
                await DialogService.AlertAsync(
                    MobileResources.TradeEvaluationPage_ContentEmptyAlertMessage);
                return;
            }

            IsBusy = true;
            ShowBusyIndicator();

            try
            {
                var imageIdList = new List<long>();

                if (Images.Count > 0)
                {
                    var imagesUpLoad = new List<UploadFileInfo>();

                    foreach (var imagesEntry in Images)
                    {
                        var (fileName, stream) = ((Tuple<string, Stream>) imagesEntry.BindingContext);

                        // Rewinds first, because an earlier read, such as a previous submit
                        // attempt, may have left the position at the end.
                        stream.Position = 0;
                        var image = new Byte[stream.Length];
                        var read = 0;
                        // Read may return fewer bytes than asked, so the loop goes on until the
                        // buffer is full or the stream ends. A 10-byte stream read as 6 and then 4
                        // bytes ends with read at 10. If the stream ends early, the unfilled tail
                        // stays zero and is still encoded.
                        while (read < image.Length)
                        {
                            var count = stream.Read(image, read, image.Length - read);
                            if (count == 0) break;
                            read += count;
                        }

                        var base64Str = Convert.ToBase64String(image);


                        UploadFileInfo model = new UploadFileInfo { FileName = fileName, FileBase64 = base64Str };
                        imagesUpLoad.Add(model);
                    }

                    // All photos go in one BatchUploadImageRequest, and each returned
                    // FileResourceId is collected in response order.
                    await _mobileClient.ProcessRequestAsync(new BatchUploadImageRequest(imagesUpLoad), async response =>
                    {
                        foreach (var data in response.Data) imageIdList.Add(data.FileResourceId);
                        await Task.CompletedTask;
                    }, requestStart: async response =>
                    {
                        _submitResetEvent.Set();
                        await Task.CompletedTask;
                    });
                    // Blocks the current thread until requestStart has set the event.
                    _submitResetEvent.WaitOne();
                    _submitResetEvent.Reset();

                    // Having photos but getting no ids back counts as an upload failure, and the
                    // evaluation is not sent.
                    if (imageIdList.Count == 0)
                    {
                        await DialogService.AlertAsync(MobileResources.UploadImageFailure);
                        HideLoading();
                        IsBusy = false;
                        return;
                    }
                }

                var evaluationInfo = new EvaluationInfo
                {
                    TradeId = Trade.Trade.Id,
                    Description = Content,
                    ServiceScore = RateScore,
                    ComplainItems = string.Join(",", complaints),
                    IsSwitchAgency = IsSwitchAgency
                };

                // Imgs stays unset when there are no photos. Ids are joined with '|', so ids 12
                // and 34 give "12|34".
                if (imageIdList.Count > 0)
                {
                    evaluationInfo.Imgs = string.Join("|", imageIdList);
                }

                var request = new SubmitTradeEvaluateRequest(evaluationInfo);
                await _mobileClient.ProcessRequestAsync(request,
                    async response =>
                    {
                        HideLoading();
                        IsBusy = false;
                        // Subscribers to "EvaluateSuccess" with this view model as sender are
                        // notified before the alert and the pop.
                        MessagingCenter.Send(this, "EvaluateSuccess");
                        await DialogService.AlertAsync(MobileResources.TradeEvaluationPage_SubmitSuccess);
                        await NavigationHandler.PopAsync(true);
                    }, async response =>
                    {
                        HideLoading();
                        ShowToast(MobileResources.EvaluateError);
                        IsBusy = false;
                        await Task.CompletedTask;
                    });
            }
            catch (Exception e)
            {
                // Exceptions are only written to the console, and finally still clears the busy
                // state.
                Console.WriteLine(e);
            }
            finally
            {
                // Runs on every path, including the early return after an upload failure and the
                // exception path.
                HideLoading();
                IsBusy = false;
            }
        });

        /// <summary>
        /// Opens a bottom sheet with camera and album options. Each option appends its image only
        /// if one came back, and the action sheet's return value is discarded.
        /// </summary>
        public ICommand ChooseCommand => new Command(() =>
        {
            _ = UserDialogs.Instance.ActionSheet(new ActionSheetConfig
            {
                Title = MobileResources.Options,
                Cancel = new ActionSheetOption(MobileResources.Cancel),
                UseBottomSheet = true,
                Options = new List<ActionSheetOption>
                {
                    new ActionSheetOption(MobileResources.TakePhoto, async () =>
                    {
                        var imgSource = await FromCameraAsync();
                        if (imgSource != null)
                        {
                            Images.Add(imgSource);
                        }
                    }),
                    new ActionSheetOption(MobileResources.SelectPhtoto, async () =>
                    {
                        var imgSource = await FromAlbumAsync();
                        if (imgSource != null)
                        {
                            Images.Add(imgSource);
                        }
                    })
                }
            });
        });

        public ICommand PreviewCommand => new Command<ImageSource>(async image =>
        {
            // Reads the same tuple that was set when the photo was added. The preview source calls
            // stream.Clone() on each open rather than handing over the tuple's stream, which
            // upload rewinds and reads.
            var (fileName, stream) = ((Tuple<string, Stream>) (image.BindingContext));

            await NavigationHandler.PushAsync(
                new ImagePreviewPage(fileName, //虚拟文件名
                    ImageSource.FromStream(() => stream.Clone())), true);
        });

        /// <summary>
        /// Submit iterates Images, so a removed entry is also left out of the upload.
        /// </summary>
        public ICommand RemoveImageCommand => new Command<ImageSource>(args => { Images.Remove(args); });

        /// <summary>
        /// Must run before submitting, since it fills Trade, whose Trade.Id the evaluation needs.
        /// Missing data, an error callback or an exception each show an alert and pop the page.
        /// </summary>
        public async Task LoadDataAsync(long tradeId)
        {
            IsBusy = true;
            ShowLoadingIndicator();

            try
            {
                var param = new Velbetro.Shop.Mobile.ExchangeData.Mall.Data.TradeModel
                {
                    TradeId = tradeId,
                    IsSwitchAgency = IsSwitchAgency
                };

                await _mobileClient.ProcessRequestAsync(new GetTradeResultRequest(param),
                    async response =>
                    {
                        // ReSharper disable once InvertIf
                        if (response?.Data == null)
                        {
                            await DialogService.AlertAsync(MobileResources.TradeDetail_OrderNotExists);
                            await NavigationHandler.PopAsync(true);
                            return;
                        }

                        Trade = response?.Data;
                        // Trades sold for Integral show TotalUsedCredits through the PointsPrice
                        // format, and all others show TradeExpand.TotalPrice as currency.
                        TotalPayPrice = 
                            Trade.Trade.TradeSellType == (int)ETradeSellType.Integral
                                ? string.Format(MobileResources.PointsPrice, Trade.TotalUsedCredits)
                                : Trade.Trade.TradeExpand.TotalPrice.ToCurrencyString();
                        
                    }, async response =>
                    {
                        await DialogService.AlertAsync(MobileResources.TradeDetail_GetTradeError);
                        await NavigationHandler.PopAsync(true);
                    });
            }
            catch (Exception e)
            {
                Console.Write(e);
                await DialogService.AlertAsync(MobileResources.TradeDetail_GetTradeError);
                await NavigationHandler.PopAsync(true);
            }
            finally
            {
                HideLoading();
                IsBusy = false;
            }
        }

        /// <summary>
        /// Returns null when the camera is unavailable, when no photo comes back, or when an
        /// exception is thrown before the source is built.
        /// </summary>
        private async Task<ImageSource> FromCameraAsync()
        {
            ImageSource imageSource = null;
            try
            {
                // Initialize runs before the availability flags are checked.
                await _media.Initialize();
                if (!_media.IsCameraAvailable || !_media.IsTakePhotoSupported)
                {
                    await UserDialogs.Instance.AlertAsync(MobileResources.PhotoDeviceError);
                    return null;
                }

                // Compresses to quality 75 at medium size from the rear camera, and also saves the
                // photo to the album.
                var file = await _media.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    SaveToAlbum = true, CompressionQuality = 75, PhotoSize = PhotoSize.Medium,
                    DefaultCamera = CameraDevice.Rear
                });

                if (file == null)
                {
                    return null;
                }

                using (file)
                {
                    var fileName = GetPhotoNameFromPath(file.Path);
                    var stream = file.GetStream();

                    // The display source hands out this stream, while the tuple keeps the stream
                    // from Clone() for preview and upload.
                    imageSource = ImageSource.FromStream(() => stream);
                    var dataTuple = Tuple.Create(fileName, stream.Clone());
                    imageSource.BindingContext = dataTuple;
                }
            }
            catch (Exception ex)
            {
                System.Console.Write(ex);
            }

            return imageSource;
        }

        /// <summary>
        /// Unlike FromCameraAsync, this method does not call Initialize. When picking is not
        /// supported, it shows an alert and returns null.
        /// </summary>
        private async Task<ImageSource> FromAlbumAsync()
        {
            ImageSource imageSource = null;
            try
            {
                if (_media.IsPickPhotoSupported)
                {
                    var file = await _media.PickPhotoAsync(new PickMediaOptions()
                    {
                        CompressionQuality = 75,
                        PhotoSize = PhotoSize.Medium
                    });

                    if (file == null)
                    {
                        return null;
                    }

                    using (file)
                    {
                        var fileName = GetPhotoNameFromPath(file.Path);
                        var stream = file.GetStream();

                        imageSource = ImageSource.FromStream(() => stream);

                        var dataTuple = Tuple.Create(fileName, stream.Clone());
                        imageSource.BindingContext = dataTuple;
                    }
                }
                else
                {
                    await UserDialogs.Instance.AlertAsync(MobileResources.DeviceNotSupport);
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex);
            }

            return imageSource;
        }

        /// <summary>
        /// Keeps the text after the last '/'. "/a/b/photo.jpg" gives "photo.jpg", a path without
        /// '/' comes back whole, and a path ending in '/' gives an empty string.
        /// </summary>
        private static string GetPhotoNameFromPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }

            var tempList = path.Split('/');
            return tempList[tempList.Length - 1];
        }

        /// <summary>
        /// Registers no rules, and submit checks its own input instead.
        /// </summary>
        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
