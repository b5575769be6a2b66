/*
 * Runs a shop's registration form. PageAppearing fills the pickers once, in an order where each
 * step feeds the next: a kept registration, the position, the areas, the channel, the shop types,
 * then the blocks grouped into companies. The SelectedCompany setter rebuilds the outlet brokers
 * from the blocks kept in _blocks. Each photo lives in a page list as an ImageSource and in
 * _photos, under that same key, as upload data, so preview, removal and upload all look it up
 * there. RegisterCommand checks the form, uploads the photos, builds a RegisterInfo in which
 * register QR values win over block and channel values, and sends one of three request types.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Plugin.Geolocator;
using Plugin.Media;
using Plugin.Media.Abstractions;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.MobileApp.Controls;
using Velbetro.Shop.MobileApp.Handlers;
using Velbetro.Shop.MobileApp.Localizations;
using Velbetro.Shop.MobileApp.Modles;
using Velbetro.Shop.MobileApp.Request.Account;
using Velbetro.Shop.MobileApp.Request.Common;
using Velbetro.Shop.MobileApp.Request.Shelf;
using Velbetro.Shop.MobileApp.Views;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;
using Xamarin.Forms;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// The shop's registration form (RegisterPage). When the page first appears it takes the phone's location, the
    /// agency and channel serving it (MatchAgencyChannel), the shop types of its head company, the sales blocks there
    /// (MatchBlock: the companies, each with the salesmen of its blocks as outlet brokers) and the provinces; a
    /// registration again (IsAgainRegister) first loads the registration kept. A register QR code fixes the shop type,
    /// channel, delivery shop, salesman and agency. Registering checks the form (shop name, shop type, the terms, a
    /// province and one of its cities, the shop photos marked *), uploads the licence photos one by one and the shop
    /// photos together, then registers: by account, with WeChat's user (RegisterPost), or again.
    /// </summary>
    public class RegisterViewModel : AppViewModelBase
    {
        /// <summary>
        /// Client for every request of the form: the loads, the city check, the uploads and the
        /// registration.
        /// </summary>
        private readonly IMobileClient _client;
        /// <summary>
        /// Media plugin used by AddPhotoAsync for both the album and the camera.
        /// </summary>
        private readonly IMedia _media = CrossMedia.Current;
        /// <summary>
        /// Maps each shown photo to its file name and base64 content. The ImageSource instance is
        /// the key, so PreviewCommand, both remove commands and the upload must be given the very
        /// object held in the lists.
        /// </summary>
        private readonly Dictionary<ImageSource, UploadFileInfo> _photos = new Dictionary<ImageSource, UploadFileInfo>();
        /// <summary>
        /// Every block MatchBlock returned, kept so SelectedCompany can rebuild OutletBrokers for
        /// whichever company is chosen.
        /// </summary>
        private readonly List<BlockResult> _blocks = new List<BlockResult>();
        /// <summary>
        /// Nearby channel; its HeadCId picks the shop types, its AgencyId the default company, and
        /// CreateRegisterInfo reads its ids. It stays null when the channel request fails.
        /// </summary>
        private ChannelResult _channel;
        /// <summary>
        /// Areas from GetAreasRequest; CheckFormAsync looks up the typed province among its
        /// Regions.
        /// </summary>
        private State _country;
        /// <summary>
        /// Set before the first await of PageAppearing, so a page that appears again, even while
        /// loading, does not load a second time or add the items twice.
        /// </summary>
        private bool _loaded;
        private string _contactName;
        private string _provinceName;
        private string _cityName;
        private string _countyName;
        private string _longitude;
        private string _latitude;
        private string _remarks;
        private RegisterCompany _selectedCompany;
        private RegisterOutletBroker _selectedOutletBroker;

        public RegisterViewModel()
        {
            _client = GetClient<AppClient>();
            // Only the name and the shop type carry rules, and AddValidity registers only these
            // two. Mobile and sex have no rule.
            CustomerId = new ValidatableObject<string>(new IsNotNullOrEmptyRule<string> { ValidationMessage = MobileResources.Shop_RegisterPage_Message_Name });
            Mobile = new ValidatableObject<string>();
            SelectedSex = new ValidatableObject<PickerItem<string, string>>();
            SelectedShopType = new ValidatableObject<PickerItem<long, string>>(new IsNotNullOrEmptyRule<PickerItem<long, string>> { ValidationMessage = MobileResources.Shop_RegisterPage_Message_ShopType });
            // Each picker id is the ESex value as a string; CreateRegisterInfo parses it back to
            // ESex.
            SexDic = new List<PickerItem<string, string>>
            {
                new PickerItem<string, string>(((int)ESex.Unknown).ToString(), MobileResources.Unknow),
                new PickerItem<string, string>(((int)ESex.Male).ToString(), MobileResources.Sex_Male),
                new PickerItem<string, string>(((int)ESex.Female).ToString(), MobileResources.Sex_Female)
            };
        }

        #region From the page's constructor

        /// <summary>
        /// Gets or sets the WeChat union id, or the uid of the registration done again.
        /// </summary>
        public string UnionId { get; set; }

        /// <summary>
        /// Gets the shop's name (its nick), the form's <see cref="Name"/>.
        /// </summary>
        public ValidatableObject<string> CustomerId { get; }

        public string HeaderIconUrl { get; set; }

        public bool IsAgainRegister { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public ValidatableObject<string> Mobile { get; }

        public bool HasWechatInfo { get; set; }

        public ScanCodeRegisterModel ScanCodeRegisterModel { get; set; }

        public bool HasScanQrModel { get; set; }

        public string Gender { get; set; }

        public bool AgreeTermsAndConditions { get; set; }

        public CustomerBaseResult CustomerBase { get; set; }

        public List<PickerItem<string, string>> SexDic { get; }

        public ValidatableObject<PickerItem<string, string>> SelectedSex { get; }

        /// <summary>
        /// Gets the shop type: the one chosen in <see cref="OrgUnitViewModels"/>, or the one of the register QR code.
        /// </summary>
        public ValidatableObject<PickerItem<long, string>> SelectedShopType { get; }

        /// <summary>
        /// Gets or sets the user's location as text (WeChat's city); the address when no notes are written.
        /// </summary>
        public string CityFullName { get; set; }

        /// <summary>
        /// Gets or sets when the form was opened (yyyy-MM-dd HH:mm:ss).
        /// </summary>
        public string FocusTime { get; set; }

        #endregion

        #region The form

        /// <summary>
        /// Name is a view over CustomerId.Value, so text typed into the form is what the validation
        /// rule checks; the setter raises Name's change itself because the value lives in another
        /// object.
        /// </summary>
        public string Name
        {
            get => CustomerId.Value;
            set
            {
                CustomerId.Value = value;
                OnPropertyChanged();
            }
        }

        public string ContactName
        {
            get => _contactName;
            set => SetProperty(ref _contactName, value);
        }

        /// <summary>
        /// Gets the shop types of the head company, for <see cref="SelectedOrgUnit"/>.
        /// </summary>
        public ObservableCollection<PickerItem<long, string>> OrgUnitViewModels { get; } = new ObservableCollection<PickerItem<long, string>>();

        /// <summary>
        /// Same pattern as Name: the picker's choice is stored in SelectedShopType, which carries
        /// the shop type rule.
        /// </summary>
        public PickerItem<long, string> SelectedOrgUnit
        {
            get => SelectedShopType.Value;
            set
            {
                SelectedShopType.Value = value;
                OnPropertyChanged();
            }
        }

        public string ProvinceName
        {
            get => _provinceName;
            set => SetProperty(ref _provinceName, value);
        }

        public string CityName
        {
            get => _cityName;
            set => SetProperty(ref _cityName, value);
        }

        public string CountyName
        {
            get => _countyName;
            set => SetProperty(ref _countyName, value);
        }

        public string Longitude
        {
            get => _longitude;
            set => SetProperty(ref _longitude, value);
        }

        public string Latitude
        {
            get => _latitude;
            set => SetProperty(ref _latitude, value);
        }

        public string SEngineLongitudePlaceholders => MobileResources.Shop_RegisterPage_Label_Longitude;

        public string SEngineLatitudePlaceholders => MobileResources.Shop_RegisterPage_Label_Latitude;

        /// <summary>
        /// Gets or sets the notes: the shop's street address and what else the salesman should know.
        /// </summary>
        public string Remarks
        {
            get => _remarks;
            set => SetProperty(ref _remarks, value);
        }

        /// <summary>
        /// Gets the companies (agencies) whose sales blocks hold the location.
        /// </summary>
        public ObservableCollection<RegisterCompany> AllCompany { get; } = new ObservableCollection<RegisterCompany>();

        /// <summary>
        /// The setter does work only when the value really changes. It rebuilds OutletBrokers from
        /// the blocks of the new company and selects the first one. A null company compares a null
        /// AgencyId against each block, matches none, leaves the list empty and sets the broker to
        /// null.
        /// </summary>
        public RegisterCompany SelectedCompany
        {
            get => _selectedCompany;
            set
            {
                if (SetProperty(ref _selectedCompany, value))
                {
                    OutletBrokers.Clear();
                    foreach (var block in _blocks.Where(b => b.AgencyId == value?.AgencyId))
                    {
                        OutletBrokers.Add(new RegisterOutletBroker(block));
                    }
                    SelectedOutletBroker = OutletBrokers.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Gets the salesmen of the chosen company's blocks at the location.
        /// </summary>
        public ObservableCollection<RegisterOutletBroker> OutletBrokers { get; } = new ObservableCollection<RegisterOutletBroker>();

        public RegisterOutletBroker SelectedOutletBroker
        {
            get => _selectedOutletBroker;
            set => SetProperty(ref _selectedOutletBroker, value);
        }

        public ObservableCollection<ImageSource> LicencePics { get; } = new ObservableCollection<ImageSource>();

        public ObservableCollection<ImageSource> ShopPics { get; } = new ObservableCollection<ImageSource>();

        /// <summary>
        /// Gets the photos of the shop front.
        /// </summary>
        public PhotoList Eshop { get; } = new PhotoList();

        /// <summary>
        /// Gets the mark of what must be given.
        /// </summary>
        public string IconStar => "*";

        #endregion

        #region Commands

        /// <summary>
        /// Each command property returns a new Command every time it is read.
        /// </summary>
        public ICommand SelectLicenceImageCommand => new Command(async () => await AddPhotoAsync(LicencePics, false));

        public ICommand TakeLicenceImageCommand => new Command(async () => await AddPhotoAsync(LicencePics, true));

        public ICommand SelectEshopImageCommand => new Command(async () => await AddPhotoAsync(Eshop.Items, false));

        public ICommand TakeEshopImageCommand => new Command(async () => await AddPhotoAsync(Eshop.Items, true));

        public ICommand SelectShopImageCommand => new Command(async () => await AddPhotoAsync(ShopPics, false));

        public ICommand TakeShopImageCommand => new Command(async () => await AddPhotoAsync(ShopPics, true));

        /// <summary>
        /// Looks up the photo's file name in _photos, so the image passed must be one added by
        /// AddPhotoAsync.
        /// </summary>
        public ICommand PreviewCommand => new Command<ImageSource>(async image =>
            await NavigationHandler.PushAsync(new ImagePreviewPage(_photos[image].FileName, image)));

        /// <summary>
        /// Gets the command that removes a photo of the licence or, as their rows share the template, of the shop front.
        /// </summary>
        public ICommand RemoveLicenceImageCommand => new Command<ImageSource>(image =>
        {
            // Remove returns false when the image is not a licence photo; it is then taken from
            // the shop front list. Either way its upload data is dropped from _photos so it is not
            // sent.
            if (!LicencePics.Remove(image))
            {
                Eshop.Items.Remove(image);
            }
            _photos.Remove(image);
        });

        public ICommand RemoveShopImageCommand => new Command<ImageSource>(image =>
        {
            ShopPics.Remove(image);
            _photos.Remove(image);
        });

        public ICommand MarkAgreeProtocolCommand => new Command<CheckBox>(checkBox => AgreeTermsAndConditions = checkBox.Checked);

        public ICommand RegisterCommand => new Command(async () =>
        {
            // IsBusy blocks a second tap from starting another registration while one is running;
            // finally clears it.
            if (IsBusy)
            {
                return;
            }
            IsBusy = true;
            try
            {
                // The form is checked before any upload, so nothing is uploaded for a form that
                // would be refused.
                var error = await CheckFormAsync();
                if (error != null)
                {
                    await DialogService.AlertAsync(error);
                    return;
                }

                ShowLoadingIndicator();
                var licenceIds = new List<long>();
                // Licence photos go one request each, and each returned id is collected in
                // licenceIds in the order the photos are shown.
                foreach (var photo in LicencePics)
                {
                    await _client.ProcessRequestAsync(new UploadFileRequest(_photos[photo]), response =>
                    {
                        licenceIds.Add(response.Data);
                        return Task.CompletedTask;
                    });
                }
                var shopIds = new List<long>();
                // Shop front photos and shop photos go in a single batch, shop front first, so
                // shopIds follows that concatenated order.
                await _client.ProcessRequestAsync(new BatchUploadImageRequest(Eshop.Items.Concat(ShopPics).Select(p => _photos[p]).ToList()), response =>
                {
                    shopIds.AddRange(response.Data.Select(f => f.FileResourceId));
                    return Task.CompletedTask;
                });
                // Compares the ids returned with the photos sent. For example, three licence
                // photos giving two ids shows the upload failure message and stops before
                // registering.
                if (licenceIds.Count < LicencePics.Count || shopIds.Count < Eshop.Items.Count + ShopPics.Count)
                {
                    await DialogService.AlertAsync(MobileResources.UploadImageFailure);
                    return;
                }

                var info = CreateRegisterInfo(licenceIds, shopIds);
                // A registration again wins over WeChat, and WeChat wins over an account. Both
                // other request types are assignable to RegisterByAccountRequest, so one variable
                // holds whichever is chosen.
                RegisterByAccountRequest request = IsAgainRegister ? new AgainRegisterRequest(info)
                    : HasWechatInfo ? new RegisterByWechatRequest(info)
                    : new RegisterByAccountRequest(info);
                await _client.ProcessRequestAsync(request, async response =>
                {
                    // The indicator is hidden before the dialog so the alert is not covered;
                    // finally hides it again for the early returns and exceptions.
                    HideLoading();
                    await DialogService.AlertAsync(MobileResources.Shop_RegisterPage_Message_Success);
                    // After success the navigation stack is popped back to the login page.
                    await NavigationHandler.PopAllTo("LoginPage");
                }, async response =>
                {
                    HideLoading();
                    await DialogService.AlertAsync(response?.ErrMsg ?? MobileResources.NetException);
                });
            }
            catch (Exception exception)
            {
                await HandleClientExceptionAsync(exception);
            }
            finally
            {
                // Runs on every path, including the validation and upload returns, so the
                // indicator never stays on and IsBusy is always released.
                HideLoading();
                IsBusy = false;
            }
        });

        #endregion

        /// <summary>
        /// Loads what the form offers, the first time the page appears.
        /// </summary>
        public async void PageAppearing(object sender, EventArgs e)
        {
            if (_loaded)
            {
                return;
            }
            _loaded = true;
            try
            {
                // The kept registration is loaded first, so its stored coordinates are in place
                // before the position check and skip the geolocator.
                if (IsAgainRegister && !string.IsNullOrEmpty(UnionId))
                {
                    await _client.ProcessRequestAsync(new RegisterByAGetRegisterInfo(UnionId), response =>
                    {
                        Fill(response.Data);
                        return Task.CompletedTask;
                    });
                }
                if (string.IsNullOrEmpty(Latitude) || string.IsNullOrEmpty(Longitude))
                {
                    // A position failure is handled here, so the loading continues. The
                    // coordinates then stay empty and parse to 0 below.
                    try
                    {
                        var position = await CrossGeolocator.Current.GetPositionAsync();
                        Latitude = position.Latitude.ToString(CultureInfo.InvariantCulture);
                        Longitude = position.Longitude.ToString(CultureInfo.InvariantCulture);
                    }
                    catch (Exception exception)
                    {
                        await HandleClientExceptionAsync(exception);
                    }
                }
                // A failed TryParse leaves 0, so the channel and block lookups run with 0,0 rather
                // than stopping.
                double.TryParse(Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude);
                double.TryParse(Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude);

                await _client.ProcessRequestAsync(new GetAreasRequest(), response =>
                {
                    _country = response.Data;
                    return Task.CompletedTask;
                });
                // The channel must be fetched before the shop types and the company choice,
                // because both read _channel; a failure shows its message and leaves _channel
                // null.
                await _client.ProcessRequestAsync(new GetNearbyChannelRequest(latitude, longitude), response =>
                {
                    _channel = response.Data;
                    return Task.CompletedTask;
                }, async response => await DialogService.AlertAsync(response?.ErrMsg ?? MobileResources.NetException));
                // With no channel the head company id sent is 0.
                await _client.ProcessRequestAsync(new GetShopTypesRequests(_channel?.HeadCId ?? 0), response =>
                {
                    foreach (var shopType in response.Data)
                    {
                        OrgUnitViewModels.Add(new PickerItem<long, string>(shopType.Id, shopType.Name));
                    }
                    // After Fill, SelectedShopType holds a placeholder item with an empty name.
                    // Swapping in the matching list item gives the picker an entry it holds, with
                    // its name.
                    var chosen = OrgUnitViewModels.FirstOrDefault(t => t.Id == SelectedShopType.Value?.Id);
                    if (chosen != null)
                    {
                        SelectedOrgUnit = chosen;
                    }
                    return Task.CompletedTask;
                });
                var scan = HasScanQrModel ? ScanCodeRegisterModel : null;
                // The QR code's agency and delivery shop narrow the block match; without a QR code
                // both are sent as 0.
                var area = new PositionParam { Latitude = latitude, Longitude = longitude, AgencyId = scan?.AgencyId ?? 0, DeliveryShopId = scan?.DeliveryShopId ?? 0 };
                await _client.ProcessRequestAsync(new MatchBlockRequest(area), response =>
                {
                    _blocks.AddRange(response.Data);
                    // Keeps one company per agency, in the order first seen. For example, blocks
                    // of agencies 5, 5 and 7 give the companies 5 and 7.
                    foreach (var block in _blocks.GroupBy(b => b.AgencyId).Select(g => g.First()))
                    {
                        AllCompany.Add(new RegisterCompany(block.AgencyId, block.AgencyName));
                    }
                    // The QR code's agency wins over the channel's. If no company has that id, the
                    // first company is chosen; setting it also fills the outlet brokers.
                    var agencyId = scan?.AgencyId ?? _channel?.AgencyId ?? 0;
                    SelectedCompany = AllCompany.FirstOrDefault(c => c.AgencyId == agencyId) ?? AllCompany.FirstOrDefault();
                    return Task.CompletedTask;
                });
            }
            catch (Exception exception)
            {
                // An exception in any step stops the steps after it, leaving the lists filled only
                // so far.
                await HandleClientExceptionAsync(exception);
            }
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
            validities.Add(CustomerId);
            validities.Add(SelectedShopType);
        }

        /// <summary>
        /// Checks the form; gives the message of the first thing wrong, or null.
        /// </summary>
        private async Task<string> CheckFormAsync()
        {
            // On invalid input the name's messages come before the shop type's, so the name is
            // reported first.
            if (!IsValid)
            {
                return CustomerId.Errors.Concat(SelectedShopType.Errors).First();
            }
            if (!AgreeTermsAndConditions)
            {
                return MobileResources.Shop_RegisterPage_Message_Agree;
            }
            // The province must match one of the loaded areas, by name or by code.
            var province = _country?.Regions?.FirstOrDefault(r => IsNamed(r, ProvinceName));
            if (province == null)
            {
                return MobileResources.Shop_RegisterPage_Message_Province;
            }
            State state = null;
            // The province's cities are fetched on each check, by the province's code, to validate
            // the typed city.
            await _client.ProcessRequestAsync(new GetStateRegionsRequest(province.Code), response =>
            {
                state = response.Data;
                return Task.CompletedTask;
            });
            if (state?.Regions?.Any(r => IsNamed(r, CityName)) != true)
            {
                return MobileResources.Shop_RegisterPage_Message_City;
            }
            // At least one shop front photo and one shop photo are required; licence photos are
            // optional.
            if (Eshop.Items.Count == 0 || ShopPics.Count == 0)
            {
                return MobileResources.Shop_RegisterPage_Message_Photos;
            }
            // A company is required only without a QR code, since CreateRegisterInfo then takes
            // the agency from SelectedCompany.
            if (!HasScanQrModel && SelectedCompany == null)
            {
                return MobileResources.Shop_RegisterPage_SelectCompany;
            }
            return null;
        }

        /// <summary>
        /// Trims the typed text and ignores case, and accepts the region's code as well as its
        /// name. For example, " north " matches a region named "North".
        /// </summary>
        private static bool IsNamed(Region region, string name) =>
            string.Equals(region.Name, name?.Trim(), StringComparison.OrdinalIgnoreCase) || string.Equals(region.Code, name?.Trim(), StringComparison.OrdinalIgnoreCase);

        private RegisterInfo CreateRegisterInfo(List<long> licenceIds, List<long> shopIds)
        {
            // Every id below takes the QR code's value first, then the block's or channel's, then
            // 0. For example, with no QR code and a broker whose block has DeliveryShopId 12, 12
            // is sent.
            var scan = HasScanQrModel ? ScanCodeRegisterModel : null;
            var block = SelectedOutletBroker?.Block;
            // The coordinates are parsed again from the text fields, so an edited or empty value
            // is sent as its parsed number or 0.
            double.TryParse(Latitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude);
            double.TryParse(Longitude, NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude);
            return new RegisterInfo
            {
                Id = CustomerBase?.Id ?? 0,
                Uid = UnionId,
                HeadCId = _channel?.HeadCId ?? 0,
                BranchCId = _channel?.BranchCId ?? 0,
                AgencyId = scan?.AgencyId ?? SelectedCompany.AgencyId,
                ChannelId = scan?.ChannelId ?? _channel?.Id ?? 0,
                DeliveryShopId = scan?.DeliveryShopId ?? block?.DeliveryShopId ?? 0,
                BlockId = block?.Id ?? 0,
                SalesmanId = scan?.SalesmanId ?? block?.SalesmanId ?? 0,
                CreditPeriodId = scan?.CreditPeriodId ?? 0,
                ShopTypeId = SelectedShopType.Value.Id,
                RegisterType = ERegisterType.Shop,
                CustomerType = ECustomerType.Shop,
                SourceType = ECustomerSourceType.App,
                Nick = Name.Trim(),
                Name = ContactName,
                AvatarUrl = HeaderIconUrl,
                Sex = int.TryParse(SelectedSex.Value?.Id, out var sex) ? (ESex)sex : ESex.Unknown,
                UserName = UserName,
                Password = Password,
                Mobile = Mobile.Value,
                Province = ProvinceName.Trim(),
                City = CityName.Trim(),
                District = CountyName,
                Address = string.IsNullOrWhiteSpace(Remarks) ? CityFullName : Remarks,
                Latitude = latitude,
                Longitude = longitude,
                BusinessLicenseImgs = string.Join(",", licenceIds),
                Imgs = string.Join(",", shopIds),
                AgreeTermsConditions = AgreeTermsAndConditions
            };
        }

        /// <summary>
        /// Copies a kept registration into the form. The shop type only gets its id and an empty
        /// name, and PageAppearing later replaces it with the named list item.
        /// </summary>
        private void Fill(RegisterResult registration)
        {
            Name = registration.Nick;
            ContactName = registration.Name;
            Mobile.Value = registration.Mobile;
            UserName = registration.UserName;
            ProvinceName = registration.Province;
            CityName = registration.City;
            CountyName = registration.District;
            Remarks = registration.Address;
            Latitude = registration.Latitude.ToString(CultureInfo.InvariantCulture);
            Longitude = registration.Longitude.ToString(CultureInfo.InvariantCulture);
            SelectedShopType.Value = new PickerItem<long, string>(registration.ShopTypeId, "");
        }

        /// <summary>
        /// Adds a photo from the album or the camera (none when the user cancels).
        /// </summary>
        private async Task AddPhotoAsync(ObservableCollection<ImageSource> photos, bool camera)
        {
            try
            {
                // The plugin is initialized before its camera flags are read.
                await _media.Initialize();
                if (camera && (!_media.IsCameraAvailable || !_media.IsTakePhotoSupported))
                {
                    await DialogService.AlertAsync(MobileResources.PhotoDeviceError);
                    return;
                }
                // Both sources ask for quality 75 and medium size; the camera uses the rear
                // camera. A cancelled pick or capture returns null.
                var file = camera
                    ? await _media.TakePhotoAsync(new StoreCameraMediaOptions { CompressionQuality = 75, PhotoSize = PhotoSize.Medium, DefaultCamera = CameraDevice.Rear })
                    : await _media.PickPhotoAsync(new PickMediaOptions { CompressionQuality = 75, PhotoSize = PhotoSize.Medium });
                if (file == null)
                {
                    return;
                }
                using (file)
                using (var stream = file.GetStream())
                using (var content = new MemoryStream())
                {
                    // The bytes are copied out so the file and its stream can be disposed here;
                    // the ImageSource factory opens a new MemoryStream over those bytes each time
                    // the image is read.
                    stream.CopyTo(content);
                    var bytes = content.ToArray();
                    var photo = ImageSource.FromStream(() => new MemoryStream(bytes));
                    // The upload data is stored under the same ImageSource object that goes into
                    // the list, which is what every later lookup in _photos depends on.
                    _photos[photo] = new UploadFileInfo { FileName = Path.GetFileName(file.Path), FileBase64 = Convert.ToBase64String(bytes) };
                    photos.Add(photo);
                }
            }
            catch (Exception exception)
            {
                await HandleClientExceptionAsync(exception);
            }
        }

        /// <summary>
        /// A list of photos of the form.
        /// </summary>
        public class PhotoList
        {
            /// <summary>
            /// The shop front photos that AddPhotoAsync, RemoveLicenceImageCommand and the upload
            /// work on.
            /// </summary>
            public ObservableCollection<ImageSource> Items { get; } = new ObservableCollection<ImageSource>();
        }
    }

    /// <summary>
    /// A company (agency) of the register form.
    /// </summary>
    public class RegisterCompany
    {
        public RegisterCompany(long agencyId, string companyName)
        {
            AgencyId = agencyId;
            CompanyName = companyName;
        }

        public long AgencyId { get; }

        public string CompanyName { get; }
    }

    /// <summary>
    /// An outlet broker of the register form: the salesman of a sales block of the chosen company.
    /// </summary>
    public class RegisterOutletBroker
    {
        public RegisterOutletBroker(BlockResult block)
        {
            Block = block;
        }

        public BlockResult Block { get; }

        /// <summary>
        /// Shows the salesman with the block in brackets, for example "Salesman (Block A)".
        /// </summary>
        public string ContactName => $"{Block.SalesmanName} ({Block.Name})";
    }
}
