/*
 * Reads and writes named application settings through VMailSettingsGateway, opening and disposing
 * a gateway for each call. It also decides whether a batch of messages is too large to download at
 * once: ShouldOpenEmailHeadersWindow adds up the message sizes and compares the sum with the
 * BatchDownloadLimitSize setting.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Security.Cryptography;
using RentaDor.DataGateway;
using RentaDor.Entity;

namespace RentaDor.Helper
{
    internal static class VMailSettingsHelper
    {
        /// <summary>
        /// Gateway exceptions propagate to the caller.
        /// </summary>
        public static string GetSettingValue(VMailSettingName settingName)
        {
            string value = string.Empty;
            using (IVmailSettingsGateway dbSettings = new VMailSettingsGateway(CommonHelper.GetLoggerInstance))
            {
                value = dbSettings.GetSettingValue(settingName);
            }
            return value;
        }

        /// <summary>
        /// The default is used only when the gateway throws; an empty value returned without an
        /// exception is passed back as is.
        /// </summary>
        public static string GetSettingValue(VMailSettingName settingName, string defaultValue)
        {
            string value = string.Empty;
            try
            {
                using (IVmailSettingsGateway dbSettings = new VMailSettingsGateway(CommonHelper.GetLoggerInstance))
                {
                    value = dbSettings.GetSettingValue(settingName);
                }
            }
            catch
            {
                value = defaultValue;
                CommonHelper.GetLoggerInstance.LogDebug("VMailSettingsHelper.GetSettingValue", string.Format("SettingName: {0} value not found. Default value:{1} returned.", settingName, value));
            }
            return value;
        }

        public static bool UpsertSettingValue(VMailSettingName settingName, string value)
        {
            bool result = false;
            using (IVmailSettingsGateway dbSettings = new VMailSettingsGateway(CommonHelper.GetLoggerInstance))
            {
                result = dbSettings.UpsertSettingValue(settingName, value);
            }
            return result;
        }

        public static bool ShouldOpenEmailHeadersWindow(List<int> messageSizeList)
        {
            bool shouldOpenEmailHeadersWindow = false;
            try
            {
                int messageSizeSum = 0;
                if (messageSizeList != null && messageSizeList.Count > 0)
                {
                    foreach (var item in messageSizeList)
                    {
                        messageSizeSum += item;
                    }
                }
                // If reading the setting throws, this "1" stays and the limit becomes 1, so any
                // batch whose sizes sum above 1 opens the window.
                string batchDownloadLimitSizeSettingValue = "1";
                try
                {
                    batchDownloadLimitSizeSettingValue = VMailSettingsHelper.GetSettingValue(VMailSettingName.BatchDownloadLimitSize);
                }
                catch
                {
                }
                // This default remains only when the setting text is not a valid int. For example,
                // with a limit of 1048576, sizes 600000 and 500000 sum to 1100000, which is over
                // the limit, so the method returns true.
                int limit = 1048576;
                try
                {
                    limit = int.Parse(batchDownloadLimitSizeSettingValue);
                    // A limit of 0 means "do not check": the comparison below is skipped.
                    if (limit == 0)
                        shouldOpenEmailHeadersWindow = false;
                }
                catch
                {
                }
                if (limit != 0 && messageSizeSum > limit)
                {
                    shouldOpenEmailHeadersWindow = true;
                }
                else
                {
                    shouldOpenEmailHeadersWindow = false;
                }
            }
            catch(Exception ex)
            {
                // Errors are logged and the method returns false.
                CommonHelper.GetLoggerInstance.LogError("VMailSettingsHelper.ShouldOpenEmailHeadersWindow", ex);
            }
            return shouldOpenEmailHeadersWindow;
        }
    }
}
