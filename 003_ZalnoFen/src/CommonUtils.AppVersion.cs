using System.Linq;
using Newtonsoft.Json;
using ZalnoFen.Cloud;
using ZalnoFen.Enumerations;
using ZalnoFen.Model;
using ZalnoFen.Model.AppVersion;
using ZalnoFen.offline;

namespace ZalnoFen
{
    public partial class CommonUtils
    {
        /// <summary>
        /// Reads the Android versions from the backend. When the entry for the running build (its
        /// version code) is outdated, the update status is stored and the app-update event
        /// published: a mandatory update every time, an optional one until it has been shown once.
        /// </summary>
        public async void FetchAppVersionDetails()
        {
            var response = await CloudService.GetCloud().FetchAppVersionDetails(DeviceType.android.ToString());
            if (response.status != "data")
            {
                return;
            }
            Versions current = JsonConvert.DeserializeObject<AppVersions>(response.data).Versions?.FirstOrDefault(v => v.VersionCode == AppVersionCode.ToString());
            AppUpdateStatus stored = DBService.GetDB().GetAppUpdateStatus();
            if (current == null || !current.IsOutdated || (stored != null && !stored.ShowAppUpdateAlert && !current.IsMandatoryUpgrade))
            {
                return;
            }
            DBService.GetDB().InsertOrUpdateAppUpdateStatus(new AppUpdateStatus { ShowAppUpdateAlert = current.IsMandatoryUpgrade, UpdateMandatory = current.IsMandatoryUpgrade });
            App.PublishEvent?.PublishForcedEvent(ForcedEventTypes.APP_UPDATE_EVENT, current.IsMandatoryUpgrade);
        }
    }
}
