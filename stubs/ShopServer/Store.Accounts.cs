// Part of the stand-in for the shop's back end (not in this code): accounts and registration. A shop registers
// (by account, with WeChat's user, or again to be served by another agency) and becomes a customer who can log in;
// a user name or mobile number already taken is refused. The register form's data: shop types, channels, regions
// (from 003's States files), the sales blocks that cover a place (with their agency, delivery shop and salesman),
// and the uploaded photos. Passwords are changed, or reset with an SMS code: each request makes a new code that
// expires; the code is "sent" by keeping it in SentSms (where a test or a phone's stand-in reads it) and by
// writing the SMS on the console, never by answering it. Staff (salesmen, agency managers) see their QR codes.
using System;
using System.Collections.Generic;
using System.Linq;
using Velbetro.Shop.Base.Helpers;
using Velbetro.Shop.Base.Objects;
using Velbetro.Shop.Mobile.ExchangeData.User;
using Velbetro.Shop.User.ExchangeData.Enums;
using Velbetro.Shop.User.ExchangeData.Models.Parameters;
using Velbetro.Shop.User.ExchangeData.Models.Results;

namespace ShopServer
{
    /// <summary>
    /// A sales block: the area within <see cref="RadiusKm"/> of a point that an agency serves from one delivery shop,
    /// with its salesman and the channel of the shops there.
    /// </summary>
    public class Block
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long AgencyId { get; set; }
        public long DeliveryShopId { get; set; }
        public long SalesmanId { get; set; }
        public long ChannelId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double RadiusKm { get; set; }
    }

    /// <summary>
    /// A customer who works for an agency: Role "Salesman" or "AgencyManager".
    /// </summary>
    public class StaffMember
    {
        public long CustomerId { get; set; }
        public string Role { get; set; }
    }

    /// <summary>
    /// An SMS the back end sent: to whom, its text, and the code it carries, for what and until when.
    /// </summary>
    public class SmsMessage
    {
        public string Mobile { get; set; }
        public string Text { get; set; }
        public string Code { get; set; }
        /// <summary>"Register" or "ResetPassword".</summary>
        public string Purpose { get; set; }
        public string UserName { get; set; }
        public DateTime ExpiresAt { get; set; }
        public bool Used { get; set; }
    }

    public partial class Store
    {
        public static readonly TimeSpan SmsCodeLifetime = TimeSpan.FromMinutes(5);
        private static readonly Random CodeRandom = new Random();

        public List<ShopTypeResult> ShopTypes { get; set; } = new List<ShopTypeResult>();
        public List<Block> Blocks { get; set; } = new List<Block>();
        public List<DeliveryShopResult> DeliveryShops { get; set; } = new List<DeliveryShopResult>();
        public List<StaffMember> Staff { get; set; } = new List<StaffMember>();
        /// <summary>The shops' registrations, by their uid.</summary>
        public List<RegisterResult> Registrations { get; set; } = new List<RegisterResult>();
        /// <summary>Every SMS sent, the latest last.</summary>
        public List<SmsMessage> SentSms { get; } = new List<SmsMessage>();

        public bool IsStaff(Customer customer, string role) => Staff.Any(s => s.CustomerId == customer.Id && s.Role == role);

        #region The register form

        public List<ShopTypeResult> GetShopTypes(long headCId) => ShopTypes.Where(t => t.HeadCId == headCId && !t.IsDel).ToList();

        /// <summary>
        /// The channels a shop of the agency may be in (the head company's, the same for every agency).
        /// </summary>
        public List<ChannelResult> GetChannels(long agencyId)
        {
            var agency = Agencies.FirstOrDefault(a => a.Id == agencyId);
            return agency == null ? new List<ChannelResult>()
                : Channels.Select(c => new ChannelResult { Id = c.Id, Name = c.Name, AgencyId = agency.Id, HeadCId = agency.HeadCId, BranchCId = agency.BranchCId }).ToList();
        }

        /// <summary>
        /// The agency and channel of the nearest block that covers the place; null when none does.
        /// </summary>
        public ChannelResult MatchAgencyChannel(double latitude, double longitude)
        {
            var block = CoveringBlocks(latitude, longitude).FirstOrDefault();
            if (block == null)
            {
                return null;
            }
            var agency = Agencies.First(a => a.Id == block.AgencyId);
            return new ChannelResult { Id = block.ChannelId, Name = Channels.First(c => c.Id == block.ChannelId).Name, AgencyId = agency.Id, HeadCId = agency.HeadCId, BranchCId = agency.BranchCId };
        }

        /// <summary>
        /// The blocks that cover the place, the nearest first; of the agency and delivery shop when they are given.
        /// </summary>
        public List<BlockResult> MatchBlocks(CommonParam position)
        {
            return CoveringBlocks(position.Latitude, position.Longitude)
                .Where(b => (position.AgencyId == 0 || b.AgencyId == position.AgencyId) && (position.DeliveryShopId == 0 || b.DeliveryShopId == position.DeliveryShopId))
                .Select(b =>
                {
                    var agency = Agencies.First(a => a.Id == b.AgencyId);
                    return new BlockResult
                    {
                        Id = b.Id,
                        Name = b.Name,
                        AgencyId = agency.Id,
                        AgencyName = agency.Name,
                        DeliveryShopId = b.DeliveryShopId,
                        SalesmanId = b.SalesmanId,
                        SalesmanName = Customers.FirstOrDefault(c => c.Id == b.SalesmanId)?.Name ?? agency.SalesmanName
                    };
                })
                .ToList();
        }

        private IEnumerable<Block> CoveringBlocks(double latitude, double longitude) =>
            Blocks.Select(b => (Block: b, Distance: DistanceKm(latitude, longitude, b.Latitude, b.Longitude)))
                .Where(b => b.Distance <= b.Block.RadiusKm)
                .OrderBy(b => b.Distance)
                .Select(b => b.Block);

        private static double DistanceKm(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            double Radians(double degrees) => degrees * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Radians(latitude2 - latitude1) / 2), 2)
                + Math.Cos(Radians(latitude1)) * Math.Cos(Radians(latitude2)) * Math.Pow(Math.Sin(Radians(longitude2 - longitude1) / 2), 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        /// <summary>
        /// The country: its provinces (states), each with its cities.
        /// </summary>
        public State GetCountry() => new State
        {
            Code = "ID",
            Name = "Indonesia",
            Divisions = new List<Administrative> { new Administrative { Level = 1, Name = "Provinsi" } },
            Regions = StateHelper.States.Values.OrderBy(s => s.Name).Cast<Region>().ToList()
        };

        /// <summary>
        /// The province of the code (e.g. "JB"), with its cities; null for an unknown code.
        /// </summary>
        public State GetProvince(string code) => StateHelper.States.TryGetValue((code ?? "").ToLowerInvariant(), out var state) ? state : null;

        /// <summary>
        /// The delivery shops of the agency, for the QR codes of its salesmen.
        /// </summary>
        public List<DeliveryShopResult> GetDeliveryShops(long agencyId) => DeliveryShops.Where(d => d.AgencyId == agencyId).ToList();

        /// <summary>
        /// Keeps an uploaded image (of the customer, or of a visitor who registers); gives its id, or 0 when it cannot be read.
        /// </summary>
        public long UploadImage(Customer customer, UploadFileInfo file)
        {
            return UploadImages(customer, new List<UploadFileInfo> { file })?.Single().FileResourceId ?? 0;
        }

        #endregion

        #region Registration

        /// <summary>
        /// Null when the user name is free, else why it cannot be had.
        /// </summary>
        public string CheckUserName(string userName) =>
            string.IsNullOrWhiteSpace(userName) ? "Please enter the user name." : FindCustomer(userName) != null ? "The user name is taken." : null;

        public string CheckMobile(string mobile) =>
            Customers.Any(c => c.Mobile == mobile?.Trim()) ? "The mobile number is taken." : null;

        public Customer FindCustomer(string userName) =>
            Customers.FirstOrDefault(c => string.Equals(c.UserName, userName?.Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Registers a new shop (a registration and the customer who logs in with it); gives its id, or why it cannot.
        /// </summary>
        public (long Id, string Error) Register(RegisterInfo info, DateTime now)
        {
            lock (_lock)
            {
                var error = CheckRegistration(info, now) ?? CheckUserName(info.UserName) ?? (string.IsNullOrEmpty(info.Password) ? "Please set a password." : null);
                if (error != null)
                {
                    return (0, error);
                }
                var customer = new Customer
                {
                    Id = Customers.Max(c => c.Id) + 1,
                    UserName = info.UserName.Trim(),
                    Password = info.Password,
                    AgencyIds = new List<long> { info.AgencyId }
                };
                Customers.Add(customer);
                var registration = new RegisterResult { Uid = string.IsNullOrEmpty(info.Uid) ? Guid.NewGuid().ToString("N") : info.Uid, CreateTime = now };
                Registrations.Add(registration);
                Apply(info, registration, customer);
                return (customer.Id, null);
            }
        }

        /// <summary>
        /// Registers again the shop of the registration <c>info.Uid</c>: its details anew, and the agency it names as
        /// one more that serves it.
        /// </summary>
        public (long Id, string Error) RegisterAgain(RegisterInfo info, DateTime now)
        {
            lock (_lock)
            {
                var registration = Registrations.FirstOrDefault(r => r.Uid == info.Uid);
                var error = registration == null ? "The registration does not exist." : CheckRegistration(info, now);
                if (error != null)
                {
                    return (0, error);
                }
                var customer = Customers.First(c => c.Id == registration.Id);
                if (!customer.AgencyIds.Contains(info.AgencyId))
                {
                    customer.AgencyIds.Add(info.AgencyId);
                }
                Apply(info, registration, customer);
                return (customer.Id, null);
            }
        }

        public RegisterResult GetRegistration(string uid) => Registrations.FirstOrDefault(r => r.Uid == uid);

        /// <summary>
        /// The customer of the user name with the uid of its registration (made from the customer when it has none).
        /// </summary>
        public CustomerBaseResult GetCustomerBaseAndUid(string userName)
        {
            var customer = FindCustomer(userName);
            if (customer == null)
            {
                return null;
            }
            lock (_lock)
            {
                var registration = Registrations.FirstOrDefault(r => r.Id == customer.Id);
                if (registration == null)
                {
                    var agency = GetAgency(customer);
                    registration = new RegisterResult
                    {
                        Id = customer.Id, Uid = Guid.NewGuid().ToString("N"), UserName = customer.UserName, Nick = customer.Nick, Name = customer.Name,
                        Mobile = customer.Mobile, Address = customer.Address, AgencyId = agency.Id, HeadCId = agency.HeadCId, BranchCId = agency.BranchCId,
                        CustomerType = ECustomerType.Shop, Status = ECustomerStatus.Success
                    };
                    Registrations.Add(registration);
                }
                var result = GetCustomerBase(customer);
                result.Uid = registration.Uid;
                result.HistoryAgencyId = customer.AgencyId;
                return result;
            }
        }

        private string CheckRegistration(RegisterInfo info, DateTime now)
        {
            if (info == null || string.IsNullOrWhiteSpace(info.Nick))
            {
                return "Please enter the shop name.";
            }
            if (!info.AgreeTermsConditions)
            {
                return "Please agree to the terms.";
            }
            if (!Agencies.Any(a => a.Id == info.AgencyId) || !Channels.Any(c => c.Id == info.ChannelId))
            {
                return "No agency serves this place yet.";
            }
            var imageIds = $"{info.Imgs},{info.BusinessLicenseImgs}".Split(',', StringSplitOptions.RemoveEmptyEntries);
            if (imageIds.Any(id => !long.TryParse(id, out var imageId) || !UploadedImages.Any(i => i.Id == imageId)))
            {
                return "A photo was not uploaded.";
            }
            if (!string.IsNullOrEmpty(info.MsgCode) && UseSmsCode("Register", null, info.Mobile, info.MsgCode, now) == null)
            {
                return "The verification code is wrong or has expired.";
            }
            return null;
        }

        private void Apply(RegisterInfo info, RegisterResult registration, Customer customer)
        {
            var agency = Agencies.First(a => a.Id == info.AgencyId);
            customer.Nick = info.Nick.Trim();
            customer.Name = string.IsNullOrWhiteSpace(info.Name) ? customer.Nick : info.Name.Trim();
            customer.Mobile = info.Mobile ?? customer.Mobile;
            customer.Address = string.Join(", ", new[] { info.Address, info.District, info.City, info.Province }.Where(p => !string.IsNullOrWhiteSpace(p)));
            customer.AgencyId = agency.Id;
            customer.ChannelId = info.ChannelId;

            registration.Id = customer.Id;
            registration.UserName = customer.UserName;
            registration.Nick = customer.Nick;
            registration.Name = customer.Name;
            registration.Mobile = customer.Mobile;
            registration.Sex = info.Sex;
            registration.AvatarUrl = info.AvatarUrl;
            registration.Province = info.Province;
            registration.City = info.City;
            registration.District = info.District;
            registration.Address = info.Address;
            registration.Latitude = info.Latitude;
            registration.Longitude = info.Longitude;
            registration.HeadCId = agency.HeadCId;
            registration.BranchCId = agency.BranchCId;
            registration.AgencyId = agency.Id;
            registration.AgencyName = agency.Name;
            registration.BlockId = info.BlockId;
            registration.DeliveryShopId = info.DeliveryShopId;
            registration.SalesmanId = info.SalesmanId;
            registration.ShopTypeId = info.ShopTypeId;
            registration.CustomerType = ECustomerType.Shop;
            registration.SourceType = info.SourceType;
            registration.Imgs = info.Imgs;
            registration.BusinessLicenseImgs = info.BusinessLicenseImgs;
            registration.AgreeTermsConditions = info.AgreeTermsConditions;
            registration.Status = ECustomerStatus.Success;
        }

        #endregion

        #region Passwords and SMS codes

        /// <summary>
        /// Sends a new code to register with (to any mobile number not taken); gives null, or why it cannot.
        /// </summary>
        public string SendRegisterCode(string mobile, DateTime now)
        {
            var error = string.IsNullOrWhiteSpace(mobile) ? "Please enter the mobile number." : CheckMobile(mobile);
            if (error == null)
            {
                SendSmsCode("Register", null, mobile.Trim(), now);
            }
            return error;
        }

        /// <summary>
        /// Sends a new code to reset the user's password to the user's mobile number; gives null, or why it cannot.
        /// </summary>
        public string SendResetPasswordCode(string userName, string mobile, DateTime now)
        {
            var customer = FindCustomer(userName);
            if (customer == null || customer.Mobile != mobile?.Trim())
            {
                return "The user name and mobile number do not match.";
            }
            SendSmsCode("ResetPassword", customer.UserName, customer.Mobile, now);
            return null;
        }

        /// <summary>
        /// Resets the password with the latest code sent to reset it, unused and unexpired; gives null, or why it cannot.
        /// </summary>
        public string ResetPassword(UserAccountQuery query, DateTime now)
        {
            var customer = FindCustomer(query?.Username);
            if (customer == null || customer.Mobile != query.Mobile?.Trim())
            {
                return "The user name and mobile number do not match.";
            }
            if (string.IsNullOrEmpty(query.Password))
            {
                return "Please enter the new password.";
            }
            if (UseSmsCode("ResetPassword", customer.UserName, customer.Mobile, query.VerifyCode.ToString(), now) == null)
            {
                return "The verification code is wrong or has expired.";
            }
            customer.Password = query.Password;
            return null;
        }

        public string ChangePassword(Customer customer, UserAccountSettingQuery query)
        {
            if (!string.Equals(query?.Username, customer.UserName, StringComparison.OrdinalIgnoreCase) || query.OldPassword != customer.Password)
            {
                return "The current password is wrong.";
            }
            if (string.IsNullOrEmpty(query.NewPassword))
            {
                return "Please enter the new password.";
            }
            customer.Password = query.NewPassword;
            return null;
        }

        private void SendSmsCode(string purpose, string userName, string mobile, DateTime now)
        {
            lock (_lock)
            {
                var code = CodeRandom.Next(100000, 1000000).ToString();
                var sms = new SmsMessage
                {
                    Mobile = mobile,
                    Code = code,
                    Purpose = purpose,
                    UserName = userName,
                    ExpiresAt = now + SmsCodeLifetime,
                    Text = $"Velbetro Shop: your verification code is {code}. It expires in {SmsCodeLifetime.TotalMinutes:0} minutes."
                };
                SentSms.Add(sms);
                Console.WriteLine($"SMS to {sms.Mobile}: {sms.Text}");
            }
        }

        /// <summary>
        /// Marks used and gives the latest code sent for the purpose, user and mobile number, when it is the code given
        /// and has neither been used nor expired; else null (an earlier code no longer counts).
        /// </summary>
        private SmsMessage UseSmsCode(string purpose, string userName, string mobile, string code, DateTime now)
        {
            lock (_lock)
            {
                var sms = SentSms.LastOrDefault(s => s.Purpose == purpose && s.UserName == userName && s.Mobile == mobile?.Trim());
                if (sms == null || sms.Used || sms.ExpiresAt < now || !int.TryParse(code, out var given) || given != int.Parse(sms.Code))
                {
                    return null;
                }
                sms.Used = true;
                return sms;
            }
        }

        #endregion
    }
}
