/*
 * Disposable store that reads and upserts string values keyed by VMailSettingName.
 */
using RentaDor;
using System;

namespace RentaDor
{
    interface IVmailSettingsGateway: IDisposable
    {
        bool UpsertSettingValue(VMailSettingName settingName, string value);
        string GetSettingValue(VMailSettingName settingName);
    }
}
