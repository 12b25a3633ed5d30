using System;
using System.Linq;
using FalconMegaSolutions.Logger;
using RentaDor.Model;

namespace RentaDor.DataGateway
{
    /// <summary>
    /// Name/value settings kept in the VMailSettings table.
    /// </summary>
    internal class VMailSettingsGateway : IVmailSettingsGateway
    {
        private ILoggerProvider logger;

        public VMailSettingsGateway(ILoggerProvider logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Inserts the row when the name is missing, else overwrites its value; a null value is
        /// stored as an empty string. On any failure it logs, when a logger was given, and returns
        /// false.
        /// </summary>
        bool IVmailSettingsGateway.UpsertSettingValue(VMailSettingName settingName, string value)
        {
            try
            {
                using (VmailDB db = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    // Rows are keyed by the enum member's name, so renaming a VMailSettingName
                    // member leaves its stored value unread.
                    string name = settingName.ToString();
                    DboVMailSetting setting = db.DboVMailSettings.FirstOrDefault(s => s.PropertyName == name);
                    if (setting == null)
                    {
                        setting = new DboVMailSetting() { PropertyName = name };
                        db.DboVMailSettings.Add(setting);
                    }
                    setting.PropertyValue = value ?? string.Empty;
                    db.SaveChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                if (logger != null)
                {
                    logger.LogError("IVmailSettingsGateway.UpsertSettingValue", ex);
                }
                return false;
            }
        }

        /// <summary>
        /// Throws when the setting has never been stored, so callers can fall back to a default.
        /// </summary>
        string IVmailSettingsGateway.GetSettingValue(VMailSettingName settingName)
        {
            using (VmailDB db = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
            {
                string name = settingName.ToString();
                return db.DboVMailSettings.Where(s => s.PropertyName == name).Select(s => s.PropertyValue).First();
            }
        }

        /// <summary>
        /// Nothing to release: each call opens and disposes its own VmailDB.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
