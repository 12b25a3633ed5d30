/*
 * Plain entity class holding one setting as a name and value string pair, keyed by SettingIndex.
 */
namespace RentaDor.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class DboVMailSetting
    {
        public long SettingIndex { get; set; }

        public string PropertyName { get; set; }

        public string PropertyValue { get; set; }
    }
}
