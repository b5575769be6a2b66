using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.MobileApp.Extensions;
using Velbetro.Shop.MobileApp.Request.Notice;

namespace Velbetro.Shop.MobileApp.ViewModels
{
    /// <summary>
    /// A notice to the customer (a row of the notice list and the notice's page); <see cref="IsNew"/> until it is read.
    /// </summary>
    public class NoticeDetailViewModel : AppViewModelBase
    {
        private readonly IMobileClient _client;
        private bool _isNew;

        public NoticeDetailViewModel()
        {
            _client = GetClient<AppClient>();
        }

        public long Id { get; set; }

        public string NoticeTitle { get; set; }

        public string Content { get; set; }

        public DateTime CreateTime { get; set; }

        public bool IsNew
        {
            get => _isNew;
            set => SetProperty(ref _isNew, value);
        }

        /// <summary>
        /// Marks the notice read, once, when it is new.
        /// </summary>
        public async Task ReadAsync()
        {
            if (!IsNew)
            {
                return;
            }
            await _client.TryRequestAsync(this, new ReadNoticesRequest(Id), async response =>
            {
                IsNew = false;
                await Task.CompletedTask;
            });
        }

        protected override void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
